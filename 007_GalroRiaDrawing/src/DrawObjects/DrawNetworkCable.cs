using System.Drawing;
using GalroRia.Data;
using GalroRia.Drawing.UI;
using IComponent = GalroRia.Common.IComponent;

namespace GalroRia.Drawing.DrawObjects
{
    /// <summary>
    /// A multi-cable of a network (Ethernet, O/I Link, Modbus, Data Link). Besides the slaves'
    /// branches it has the extra vertical lines its network asks for: none on Ethernet, one on
    /// the others.
    /// </summary>
    public class DrawNetworkCable : DrawMultiCable
    {
        private string networkType;

        public DrawNetworkCable()
        {
            type = "NETWORKCABLE";
        }

        public DrawNetworkCable(Point location, int noOfComponents, string networkType, DrawingPanel site)
            : base(location, noOfComponents, site)
        {
            type = "NETWORKCABLE";
            this.networkType = networkType;
            // The base constructor ran before the network was known; this adds its extra lines.
            NoofComponents = noOfComponents;
        }

        protected override int ExtraBranches
        {
            get { return networkType == null ? 0 : Network.GetExtraVerticalLine(networkType); }
        }

        public override void SetViewState(IComponent component)
        {
            networkType = ((MultiCableComponent)component).NetworkType;
            base.SetViewState(component);
        }
    }
}
