/*
 * Plain data holders for a power supply, its capacity and overload flag, and its connected
 * components, whose names and consumptions are stored as text.
 */
using System.Collections.Generic;

namespace GalroRia {
  public  class PowerSupplyComponent {
        public string ComponentName;
        public string TotalElectricConsumption;
        public List<PowerSupplyConnectedComponent> ConnectedComponents = new List<PowerSupplyConnectedComponent>();
        public float PowerSupplyElectricCapecity;
        public bool isOverLoaded;
    }


    public class PowerSupplyConnectedComponent {
        public string ComponentName;
        public string ElectricConsumption;
    }

}
