/*
 * Collects, for one multi-cable, copies of the ports of attached components found near each
 * segment end, and keeps them sorted by X. These copies are used to check that master/slave or
 * device-number values are unique, to fill in default values, and to write the values back to, or
 * clear them from, the real ports of the owning components. The state shared between methods is
 * the port list, the cable name, the network type and the list of values already in use. A caller
 * constructs the object with the cable name, which fills and sorts the list. Edits to the copies,
 * including defaults set by GetDefaultMasterSlave, reach the document only when Update is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace GalroRia.Data
{
    /// <summary>
    /// Class For Port Conifgration Handling
    /// </summary>
    public class PortConfigration : System.ICloneable
    {
        /// <summary>
        /// Holds copies of the document's ports, not the ports themselves, so changes here stay
        /// local until Update copies them back.
        /// </summary>
        private List<Port> portList = new List<Port>();
        public List<Port> PortList
        {
            get { return portList; }
            set { portList = value; }
        }
        /// <summary>
        /// Name of the multi-cable component. It is used both to look the cable up and to match
        /// each port's CableComponentName.
        /// </summary>
        private string cableName;
        /// <summary>
        /// Assigned only when the named component is a MultiCableComponent. It selects which
        /// port-setting tab is used when defaults are assigned.
        /// </summary>
        private string networkType;

        /// <summary>
        /// Constructor
        /// </summary>
        public PortConfigration()
        {
        }

        /// <summary>
        /// Constructor to Fill Port Data Of Each CABLE
        /// </summary>
        /// <param name="CableName"></param>
        public PortConfigration(string CableName)
        {
            // FillPortData needs cableName already set, and Sort must run after the list is
            // filled.
            cableName = CableName;
            FillPortData();
            Sort();
        }

        /// <summary>
        /// Constructor to Clone Port Configration Object
        /// </summary>
        /// <param name="obj"></param>
        public PortConfigration(PortConfigration obj)
        {
            // The copy clones every port, so edits to this copy do not reach the ports of the
            // source configuration. NetworkType and the collected default values are copied too,
            // so a clone assigns defaults the same way as its source.
            cableName = obj.cableName;
            networkType = obj.networkType;
            ArrayListForDefaultValue.AddRange(obj.ArrayListForDefaultValue);
            foreach (Port p in obj.portList)
            {
                portList.Add((Port)p.Clone());
            }
            
            Sort();
        }

        /// <summary>
        /// Despite its name this is a List&lt;string&gt;. It records every MasterSlave value
        /// already taken: it is seeded from existing ports in FillPortData and grows as
        /// SetDefaultPortInformation assigns values.
        /// </summary>
        List<string> ArrayListForDefaultValue = new List<string>();
        private void FillPortData()
        {
            // If the component is not a MultiCableComponent, including when none is found, nothing
            // is added and networkType stays null.
            GalroRia.Common.IComponent comp = DocumentManager.GetInstance().GetComponent(cableName);
            if (comp is MultiCableComponent)
            {
                MultiCableComponent multiCableComp = (MultiCableComponent)comp;
                networkType = multiCableComp.NetworkType;
                CableComponent cableComp;
                // Only the X and Y of this rectangle change per segment. With X set to coordinate
                // minus 4 and a width of 7, Rectangle.Contains accepts coordinate-4 up to
                // coordinate+2: for an end at X=100 that is 96 through 102, because the right and
                // bottom edges are excluded.
                Rectangle searchRange = new Rectangle(0, 0, 7, 7);
                bool isExist = false;
                for (int k = 0; k < multiCableComp.SlaveComponents.Count; k++)
                {
                    // Reset for each segment, so every segment produces either the matching ports
                    // or one placeholder.
                    isExist = false;

                    cableComp = (CableComponent)multiCableComp.SlaveComponents[k];

                    // The first segment is probed at its start point and every segment after it at
                    // its end point, so N segments give N probe positions.
                    if (k == 0)
                    {
                        searchRange.X = cableComp.StartXCoordinate - 4;
                        searchRange.Y = cableComp.StartYCoordinate - 4;
                    }
                    else
                    {
                        searchRange.X = cableComp.EndXCoordinate - 4;
                        searchRange.Y = cableComp.EndYCoordinate - 4;
                    }


                    // A segment with no attached components skips the search and gets a
                    // placeholder port.
                    if (cableComp.AttachedComponents.Count != 0)
                    {
                        GalroRia.Common.IComponent c;
                        StandardComponent standardComp;
                        Accessory accessory;
                        OptionalUnit optionalCom;
                        foreach (string componunentName in cableComp.AttachedComponents)
                        {
                            
                            c = DocumentManager.GetInstance().GetComponent(componunentName);

                            // Names that resolve to null or to any other type are skipped by the
                            // continue.
                            if (c != null && c is StandardComponent)
                                standardComp = (StandardComponent)c;
                            else
                                if (c != null && c is Accessory)
                                    accessory = (Accessory)c;
                                else
                                    if (c != null && c is OptionalUnit)
                                        optionalCom = (OptionalUnit)c;
                                    else
                                        continue;

                            if (c is StandardComponent)
                            {
                                // Only component types listed in the network's
                                // ShowConnectedComponent setting are considered.
                                if (multiCableComp.network.NWProperty.ShowConnectedComponent.Contains(((StandardComponent)c).ComponentType))
                                {
                                    foreach (GalroRia.Common.IPort cableP in ((StandardComponent)c).Ports)
                                    {
                                        Port p = (Port)cableP;
                                        // A port is taken only if it belongs to this cable and its
                                        // moving end, truncated to integers, lies inside the probe
                                        // square. Several ports can match one segment, and each of
                                        // them is added.
                                        if (p.CableComponentName == cableName)
                                        {
                                            if (searchRange.Contains((int)p.MovingLocation.X, (int)p.MovingLocation.Y))
                                            {
                                                // A clone is stored, and any value it already has is
                                                // recorded as taken so that defaults never duplicate
                                                // it.
                                                PortList.Add((Port)p.Clone());
                                                isExist = true;
                                                if (!string.IsNullOrEmpty(p.MasterSlave))
                                                {
                                                    ArrayListForDefaultValue.Add(p.MasterSlave);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (c is Accessory)
                            {
                                // Same test as the StandardComponent branch, applied to an
                                // Accessory's ports.
                                if (multiCableComp.network.NWProperty.ShowConnectedComponent.Contains(((Accessory)c).ComponentType))
                                {
                                    foreach (GalroRia.Common.IPort cableP in ((Accessory)c).Ports)
                                    {
                                        Port p = (Port)cableP;
                                        if (p.CableComponentName == cableName)
                                        {
                                            if (searchRange.Contains((int)p.MovingLocation.X, (int)p.MovingLocation.Y))
                                            {
                                                PortList.Add((Port)p.Clone());
                                                isExist = true;
                                                if (!string.IsNullOrEmpty(p.MasterSlave))
                                                {
                                                    ArrayListForDefaultValue.Add(p.MasterSlave);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (c is OptionalUnit)
                            {
                                
                                // Same test again, applied to an OptionalUnit's ports.
                                if (multiCableComp.network.NWProperty.ShowConnectedComponent.Contains(((OptionalUnit)c).ComponentType))
                                {
                                    
                                    foreach (GalroRia.Common.IPort cableP in ((OptionalUnit)c).Ports)
                                    {
                                        Port p = (Port)cableP;
                                        if (p.CableComponentName == cableName )
                                        {
                                            
                                            if (searchRange.Contains((int)p.MovingLocation.X, (int)p.MovingLocation.Y))
                                            {
                                                PortList.Add((Port)p.Clone());
                                                isExist = true;
                                                if (!string.IsNullOrEmpty(p.MasterSlave))
                                                {
                                                    ArrayListForDefaultValue.Add(p.MasterSlave);
                                                }
                                            }
                                        }

                                    }

                                }
                            }
                        }
                    }
                    // With no match, a default port moved to the probe square's corner (end
                    // coordinate minus 4) keeps a slot for that segment end.
                    if (!isExist)
                    {
                        Port p = new Port();
                        p.UpdateToLoaction(searchRange.X, searchRange.Y);
                        PortList.Add(p);
                    }
                }
            }
        }

        /// <summary>
        /// Sort Port Data
        /// </summary>
        private void Sort()
        {
            // Bubble sort by MovingLocation.X in ascending order, for example X values 30, 10, 20
            // become 10, 20, 30. Swapping only on strictly greater keeps ports with equal X in
            // their original order. An exception leaves the list partly sorted.
            int count = portList.Count;
            try
            {
                Port tempPort;
                for (int i = 0; i < count; i++)
                {
                    for (int j = 0; j < count - 1; j++)
                    {
                        if (portList[j].MovingLocation.X > portList[j + 1].MovingLocation.X)
                        {
                            tempPort = portList[j];
                            portList[j] = portList[j + 1];
                            portList[j + 1] = tempPort;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Validation Of Master Slave Configration
        /// </summary>
        /// <param name="prt"></param>
        /// <param name="masterSlaveinfo"></param>
        /// <returns></returns>
        public bool Validate(GalroRia.Common.IPort prt,string masterSlaveinfo)
        {
            // Returns true when masterSlaveinfo is not used by any other listed port. The port at
            // the same fixed and moving location as prt is left out, so keeping its own value
            // passes. For example, with ports holding "Master" and "Slave1", checking the Slave1
            // port against "Master" gives false and against "Slave1" gives true. Matching is
            // case-sensitive, and an empty value always passes.
            ArrayList keyList = new ArrayList();
            foreach (Port p in portList)
            {
                if (!string.IsNullOrEmpty(p.MasterSlave))
                {
                    if (prt.FixedLocation != p.FixedLocation || prt.MovingLocation != p.MovingLocation)
                    {
                        keyList.Add(p.MasterSlave);
                    }
                }
            }
            return !keyList.Contains(masterSlaveinfo);
        }

        /// <summary>
        /// Functition to Update port data to to mainlist
        /// </summary>
        public void Update()
        {
            // For each listed port that has an owner, IPAddress and MasterSlave are copied to
            // every port of the owner whose cable is this one, not just the port at the matching
            // location. Ports without an owner name, and owners of any other type, are skipped.
            StandardComponent standardComp;
            Port windPort;


            OptionalUnit optionalComp;
            Accessory accessoryComp;
            foreach (Port p in PortList)
            {
                if (!string.IsNullOrEmpty(p.PrimaryComponentName))
                {
                    if (DocumentManager.GetInstance().GetComponent(p.PrimaryComponentName) is StandardComponent)
                    {
                        standardComp = (StandardComponent)DocumentManager.GetInstance().GetComponent(p.PrimaryComponentName);
                        if (standardComp != null)
                            foreach (GalroRia.Common.IPort prt in standardComp.Ports)
                            {
                                windPort = (Port)prt;
                                if (windPort.CableComponentName == cableName)
                                {
                                    windPort.IPAddress = p.IPAddress;
                                    windPort.MasterSlave = p.MasterSlave;
                                }
                            }
                    }
                    else if (DocumentManager.GetInstance().GetComponent(p.PrimaryComponentName) is OptionalUnit)
                    {
                        optionalComp = (OptionalUnit)DocumentManager.GetInstance().GetComponent(p.PrimaryComponentName);
                        if (optionalComp != null)
                            foreach (GalroRia.Common.IPort prt in optionalComp.Ports)
                            {
                                windPort = (Port)prt;
                                if (windPort.CableComponentName == cableName)
                                {
                                    windPort.IPAddress = p.IPAddress;
                                    windPort.MasterSlave = p.MasterSlave;
                                }
                            }
                    }
                    else if (DocumentManager.GetInstance().GetComponent(p.PrimaryComponentName) is Accessory)
                    {
                        accessoryComp = (Accessory)DocumentManager.GetInstance().GetComponent(p.PrimaryComponentName);
                        if (accessoryComp != null)
                            foreach (GalroRia.Common.IPort prt in accessoryComp.Ports)
                            {
                                windPort = (Port)prt;
                                if (windPort.CableComponentName == cableName)
                                {
                                    windPort.IPAddress = p.IPAddress;
                                    windPort.MasterSlave = p.MasterSlave;
                                }
                            }
                    }
                }
            }
        }

        /// <summary>
        /// To Clone Port Configration Object
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Delegates to the copy constructor.
            return new PortConfigration(this);
        }

        /// <summary>
        /// To Clear Port Information 
        /// </summary>
        public void ClearPortInformation()
        {
            Component ownerComponent;
            foreach (Port p in PortList)
            {
                if (!string.IsNullOrEmpty(p.PrimaryComponentName))
                {
                    // The owning component can be a StandardComponent, Accessory or OptionalUnit.
                    ownerComponent = (Component)DocumentManager.GetInstance().GetComponent(p.PrimaryComponentName);
                    foreach (Port prt in ownerComponent.Ports)
                    {
                        if (prt.CableComponentName == cableName)
                        {
                            prt.IPAddress = "0.0.0.0";
                            prt.MasterSlave = string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// To Set Default Value For Master/SLAVE Or Device No
        /// </summary>
        private void SetDefaultPortInformation()
        {
            // Only ports with an owner and no value are filled, in the sorted X order. Counter
            // never decreases within one call, so each new value is higher than the one assigned
            // before it.
            int Counter = 0;
            string s = GalroRia.Common.Types.NETWORK.getPortSettingTab(networkType);
            foreach (Port p in PortList)
            {
                if (!string.IsNullOrEmpty(p.PrimaryComponentName))
                {
                    if (s == "MASTERSLAVE"&& string.IsNullOrEmpty(p.MasterSlave))
                    {
                        // Slave numbers start at 1. In MASTERSLAVE mode the first empty port gets
                        // "Master" if it is free. For example, with "Master" and "Slave1" taken,
                        // two empty ports get "Slave2" and then "Slave3".
                        if (Counter == 0) Counter = 1;
                        if (!ArrayListForDefaultValue.Contains("Master"))
                        {
                            p.MasterSlave = "Master";
                            ArrayListForDefaultValue.Add("Master");
                        }
                        else
                        {
                            while (ArrayListForDefaultValue.Contains(("Slave" + Counter.ToString())))
                            {
                                Counter++;
                            }
                            p.MasterSlave = ("Slave" + Counter.ToString());
                            ArrayListForDefaultValue.Add(("Slave" + Counter.ToString()));
                        }
                    }
                    else if (s == "DEVICENO" &&string.IsNullOrEmpty(p.MasterSlave))
                    {
                        // Device numbers start at 0. For example, with "0" and "2" taken, two
                        // empty ports get "1" and then "3".
                        while (ArrayListForDefaultValue.Contains(Counter.ToString()))
                        {
                            Counter++;
                        }
                        p.MasterSlave = Counter.ToString();
                        ArrayListForDefaultValue.Add(Counter.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// To Get Default Value For Master / Slave
        /// </summary>
        /// <param name="componameName"></param>
        /// <returns></returns>
        public string GetDefaultMasterSlave( string componameName)
        {
            // Fills in defaults before the lookup. Ports that already have values keep them, so
            // repeated calls return the same result. Returns the value of the first port owned by
            // the named component, or an empty string if there is none.
            SetDefaultPortInformation();
            foreach (Port p in PortList)
            {
                if( p.PrimaryComponentName == componameName)
                {
                    return p.MasterSlave;
                }
            }
            return string.Empty;
        }
    }
}
