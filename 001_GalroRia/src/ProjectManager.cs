/*
 * Builds a project-setting record for one named component of the active document: its ports, each
 * port's cable communication settings, and the devices reachable over that cable.
 * CreateProjectSetting checks the component and passes it to GetPortInformation.
 * GetPortInformation walks the component's own ports, then its optional units, then its
 * accessories. For each port it calls AddPortInformation before appending the port to PortInfo.
 * AddPortInformation resolves the port's cable, copies its settings through
 * setPortNetworkProperty, records one SlaveInformation per other attached component, and on an
 * "O/I Link" multi-cable recurses into the master component's other ports. Errors are logged and
 * rethrown, so a caller gets an exception rather than a partly filled setting.
 */
namespace GalroRia
{
    using System;
    using System.Collections;
    using System.IO;
    using GalroRia.Common;
    using GalroRia.CommunicationManager.DataObjects;
    using GalroRia.ConfigurationManagement;
    using GalroRia.Data;
using GalroRia.Common.Types;

    public class ProjectManager
    {
        /// <summary>
        /// Holds the single shared instance; it stays null until the first GetInstance call.
        /// </summary>
        private static ProjectManager Instance = null;

        /// <summary>
        /// Private, so the only way to get an instance is GetInstance.
        /// </summary>
        private ProjectManager()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static ProjectManager GetInstance()
        {
            if (ProjectManager.Instance == null)
            {
                ProjectManager.Instance = new ProjectManager();
            }
            return ProjectManager.Instance;
        }

        public ProjectSettingInformation CreateProjectSetting(string componentName)
        {
            ProjectSettingInformation projectSettingData = null;
            try
            {
                IComponent component = DocumentManager.GetInstance().GetComponent(componentName);
                // A null lookup result also fails this test, because `is` is false for null; the
                // bare Exception goes to the catch below, which logs and rethrows it.
                if (!(component is StandardComponent))
                {
                    throw new Exception();
                }
                StandardComponent stdcomponent = (StandardComponent) component;
                // A component with no program file name is rejected the same way, before any port
                // is read.
                if (string.IsNullOrEmpty(stdcomponent.ProgramFileName))
                {
                    throw new Exception();
                }
                projectSettingData = new ProjectSettingInformation(stdcomponent);
                // Any error raised while following cables also aborts the whole setting, since
                // AddPortInformation rethrows.
                this.GetPortInformation(projectSettingData, stdcomponent);
                // Path.GetExtension keeps the leading dot, so "line1.txt" gives ".txt"; a name
                // with no extension gives an empty string.
                projectSettingData.@extension = Path.GetExtension(projectSettingData.FileName);
            }
            catch (Exception exception)
            {
                // Only the message is logged; the bare throw below keeps the original exception
                // and stack trace for the caller.
                Logger.Default.Log(WCFLogLevel.ERROR, exception.Message);
                projectSettingData = null;
                throw;
            }
            return projectSettingData;
        }

        /// <summary>
        /// Fixes the order of PortInfo: the component's own ports first, then those of each
        /// optional unit, then those of each accessory, each in collection order.
        /// </summary>
        private void GetPortInformation(ProjectSettingInformation ProjectSettingData, StandardComponent stdcomponent)
        {
            MainPortInformation information;
            foreach (IPort port in stdcomponent.Ports)
            {
                // Null or unnamed ports are skipped entirely, so their cables are never followed.
                if ((port != null) && !string.IsNullOrEmpty(port.Name))
                {
                    information = new MainPortInformation();
                    information.MasterSlave = port.MasterSlave;
                    information.Protocol = port.Protocol;
                    information.DeviceNo = port.MasterSlave;
                    information.IPAddress = port.IPAddress;
                    information.Port = port.Name;
                    // Runs before the Add so the entry reaches PortInfo with its network fields
                    // and slaves already set; any ports the O/I Link recursion adds land in
                    // PortInfo ahead of this one.
                    this.AddPortInformation(ProjectSettingData, information, port.CableComponentName, stdcomponent);
                    ProjectSettingData.PortInfo.Add(information);
                }
            }
            // The foreach casts each element to Component, so an element of another type throws
            // InvalidCastException, which CreateProjectSetting logs and rethrows.
            foreach (Component component in stdcomponent.OptionalUnits)
            {
                this.GetPortInformationOptionaComponent(ProjectSettingData, component);
            }
            foreach (Component accessory in stdcomponent.Accessories)
            {
                this.GetPortInformationOptionaComponent(ProjectSettingData, accessory);
            }
        }

        /// <summary>
        /// Builds entries in the same way as GetPortInformation, but passes the unit itself as the
        /// port owner, so the unit is the one skipped among its cable's attached components.
        /// </summary>
        private void GetPortInformationOptionaComponent(ProjectSettingInformation ProjectSettingData, Component component)
        {
            MainPortInformation information;
            foreach (IPort port in component.Ports)
            {
                if ((port != null) && !string.IsNullOrEmpty(port.Name))
                {
                    information = new MainPortInformation();
                    information.MasterSlave = port.MasterSlave;
                    information.Protocol = port.Protocol;
                    information.DeviceNo = port.MasterSlave;
                    information.IPAddress = port.IPAddress;
                    information.Port = port.Name;
                    this.AddPortInformation(ProjectSettingData, information, port.CableComponentName, component);
                    ProjectSettingData.PortInfo.Add(information);
                }
            }
        }

        /// <summary>
        /// Fills portinfo's network fields and SlavesInfo from the cable named cableComponentName;
        /// component is the port's owner. A null cable name leaves portinfo untouched.
        /// </summary>
        private void AddPortInformation(ProjectSettingInformation ProjectSettingData, MainPortInformation portinfo, string cableComponentName, IComponent component)
        {
            ArrayList attachedComponents = null;
            Network network = null;
            StandardComponent primaryComponent = null;
            if (cableComponentName != null)
            {
                try
                {
                    Component cableComponent;
                    // A cable name that resolves to nothing leaves portinfo as it is; a found
                    // object that is not a Component makes the cast throw into the catch below.
                    if ((cableComponent = (Component) DocumentManager.GetInstance().ActiveDocument.GetComponent(cableComponentName)) != null)
                    {
                        // The INetwork cast must succeed for every found cable, plain or multi,
                        // even though cableNetwork is read only on the multi-cable path.
                        INetwork cableNetwork = (INetwork) cableComponent;
                        if (cableComponent is CableComponent)
                        {
                            network = ((CableComponent) cableComponent).network;
                            attachedComponents = ((CableComponent) cableComponent).AttachedComponents;
                        }
                        else if (cableComponent is MultiCableComponent)
                        {
                            network = ((MultiCableComponent) cableComponent).network;
                            attachedComponents = ((MultiCableComponent) cableComponent).AttachedComponents;
                            // Exact, case-sensitive match. Inside it, the cable's PortConfigration
                            // is rebuilt from its name on every call, replacing the earlier value.
                            if (cableNetwork.NetworkType == "O/I Link")
                            {
                                ((MultiCableComponent) cableComponent).PortConfigration = new PortConfigration(cableComponent.Name);
                                foreach (Port port in ((MultiCableComponent) cableComponent).PortConfigration.PortList)
                                {
                                    // A master whose primary is the current component is skipped,
                                    // so a component never re-collects its own ports. For example,
                                    // if A's port is on the link and the master port belongs to B,
                                    // B's other ports are gathered; if A is the master, nothing
                                    // is.
                                    if ((port.MasterSlave == "Master") && (port.PrimaryComponentName != component.Name))
                                    {
                                        IComponent masterComponent = DocumentManager.GetInstance().ActiveDocument.GetComponent(port.PrimaryComponentName);
                                        // An accessory or optional unit stands for its parent, so
                                        // the parent's ports are scanned.
                                        if (masterComponent is Accessory)
                                        {
                                            primaryComponent = (StandardComponent) ((Accessory) masterComponent).Parent;
                                        }
                                        else if (masterComponent is OptionalUnit)
                                        {
                                            primaryComponent = (StandardComponent) ((OptionalUnit) masterComponent).Parent;
                                        }
                                        else
                                        {
                                            primaryComponent = (StandardComponent) masterComponent;
                                        }
                                        foreach (IPort primaryPort in primaryComponent.Ports)
                                        {
                                            // The primary's ports on this same cable are left out,
                                            // so only its links to other cables are gathered.
                                            if (((primaryPort != null) && !string.IsNullOrEmpty(primaryPort.Name)) && (primaryPort.CableComponentName != cableComponentName))
                                            {
                                                MainPortInformation primaryPortInfo = new MainPortInformation();
                                                primaryPortInfo.MasterSlave = primaryPort.MasterSlave;
                                                primaryPortInfo.Protocol = primaryPort.Protocol;
                                                primaryPortInfo.DeviceNo = primaryPort.MasterSlave;
                                                primaryPortInfo.IPAddress = primaryPort.IPAddress;
                                                primaryPortInfo.Port = primaryPort.Name;
                                                // Recurses with the primary as owner, so each
                                                // gathered port gets its own cable's settings and
                                                // slaves before it is added.
                                                this.AddPortInformation(ProjectSettingData, primaryPortInfo, primaryPort.CableComponentName, primaryComponent);
                                                ProjectSettingData.PortInfo.Add(primaryPortInfo);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Only a CableComponent or MultiCableComponent supplies a network; for
                        // other cables the communication fields stay unset.
                        if (network != null)
                        {
                            this.setPortNetworkProperty(network, portinfo);
                        }
                        foreach (string attachedName in attachedComponents)
                        {
                            StandardComponent slaveComponent;
                            IProperty stdCompProperty = new Property();
                            ComponentProperties properties = new ComponentProperties();
                            IComponent attachedComponent = DocumentManager.GetInstance().ActiveDocument.GetComponent(attachedName);
                            // For an accessory or optional unit, the slave is its parent, and
                            // stdCompProperty is loaded from configuration by the parent's
                            // ComponentType and the unit's TypeNo. For a standard component,
                            // stdCompProperty stays the empty Property created above.
                            if (attachedComponent is Accessory)
                            {
                                slaveComponent = (StandardComponent) ((Accessory) attachedComponent).Parent;
                                GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetStandardComponentProperties(slaveComponent.ComponentType, out properties);
                                properties.GetAccessoryProperty(((Accessory) attachedComponent).TypeNo, out stdCompProperty);
                            }
                            else if (attachedComponent is OptionalUnit)
                            {
                                slaveComponent = (StandardComponent) ((OptionalUnit) attachedComponent).Parent;
                                GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetStandardComponentProperties(slaveComponent.ComponentType, out properties);
                                properties.GetOptionalUnitProperty(((OptionalUnit) attachedComponent).TypeNo, out stdCompProperty);
                            }
                            else
                            {
                                slaveComponent = (StandardComponent) attachedComponent;
                            }
                            // The port's owner is itself attached to the cable; matching by name
                            // keeps it from being listed as its own slave.
                            if (attachedComponent.Name == component.Name)
                            {
                                continue;
                            }
                            foreach (IPort slavePort in ((Component) attachedComponent).Ports)
                            {
                                // Only ports on this same cable give an entry, so a component with
                                // two ports on the cable gives two slave entries.
                                if ((slavePort != null) && (slavePort.CableComponentName == cableComponent.Name))
                                {
                                    SlaveInformation slaveInfo = new SlaveInformation();
                                    // Printers get no HostIFCode. The compare ignores case, so
                                    // "printer" matches too.
                                    if (slaveComponent.ComponentType.ToUpper() != "Printer".ToUpper())
                                    {
                                        // Three cases. An "others" type takes its code from
                                        // OtherComponentProperty. A unit matching either tested
                                        // type-number prefix whose unit properties include the
                                        // value "Communication" gets "7". Everything else reads
                                        // ComponentProperty.Code. Each cast throws if Property is
                                        // of another type.
                                        if (slaveComponent.TypeNo.ToUpper() == ApplicationConstant.OTHERS)
                                        {
                                            slaveInfo.HostIFCode = ((OtherComponentProperty) slaveComponent.Property).Code;
                                        }
                                        else if ((slaveComponent.TypeNo.ToUpper().StartsWith("FC5A-D12") || slaveComponent.TypeNo.ToUpper().StartsWith("FT1A-"))
                                            && ((attachedComponent is Accessory) || (attachedComponent is OptionalUnit))
                                            && (stdCompProperty != null) && stdCompProperty.UnitProperties.ContainsValue("Communication"))
                                        {
                                            slaveInfo.HostIFCode = "7";
                                        }
                                        else
                                        {
                                            slaveInfo.HostIFCode = ((ComponentProperty) slaveComponent.Property).Code;
                                        }
                                    }
                                    // The other-type path reports the free-text OtherTypeNo; every
                                    // other slave reports its TypeNo.
                                    if (slaveComponent.TypeNo.ToUpper() == ApplicationConstant.OTHERS)
                                    {
                                        slaveInfo.ConnectedComponent = slaveComponent.OtherTypeNo;
                                    }
                                    else
                                    {
                                        slaveInfo.ConnectedComponent = slaveComponent.TypeNo;
                                    }
                                    slaveInfo.ConnectedComponentType = slaveComponent.ComponentType;
                                    // For this unit type, the program file comes from a host
                                    // component rather than the unit itself. The host is found on
                                    // the first other port whose cable is a plain CableComponent;
                                    // multi-cables are passed over. If no such host is found, this
                                    // slaveInfo is never added to SlavesInfo, though its remaining
                                    // fields below are still filled.
                                    if ((attachedComponent is StandardComponent) && (((StandardComponent) attachedComponent).Type == "Web Server Unit(FC3A/FC4A/FC5A)"))
                                    {
                                        foreach (IPort otherPort in ((Component) attachedComponent).Ports)
                                        {
                                            if (otherPort != slavePort)
                                            {
                                                // Looks the cable up through
                                                // DocumentManager.GetComponent rather than through
                                                // ActiveDocument as the code above does.
                                                IComponent otherCable = DocumentManager.GetInstance().GetComponent(otherPort.CableComponentName);
                                                if (otherCable is CableComponent)
                                                {
                                                    foreach (string otherName in ((CableComponent) otherCable).AttachedComponents)
                                                    {
                                                        // The first attached name that is not the unit
                                                        // itself is taken as the host; an accessory or
                                                        // optional unit resolves to its parent.
                                                        if (otherName != attachedName)
                                                        {
                                                            StandardComponent hostComponent;
                                                            IComponent otherComponent = DocumentManager.GetInstance().GetComponent(otherName);
                                                            if (otherComponent is Accessory)
                                                            {
                                                                hostComponent = (StandardComponent) ((Accessory) otherComponent).Parent;
                                                            }
                                                            else if (otherComponent is OptionalUnit)
                                                            {
                                                                hostComponent = (StandardComponent) ((OptionalUnit) otherComponent).Parent;
                                                            }
                                                            else
                                                            {
                                                                hostComponent = (StandardComponent) otherComponent;
                                                            }
                                                            slaveInfo.ProgramFileName = hostComponent.ProgramFileName;
                                                            // Marks that ProgramFileName came from the host and
                                                            // not from the unit.
                                                            slaveInfo.EmptyWSUHostFileName = true;
                                                            portinfo.SlavesInfo.Add(slaveInfo);
                                                            break;
                                                        }
                                                    }
                                                    // Stops after the first plain cable even when that
                                                    // cable held no other component.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Every other slave uses its own program file name, which
                                        // for an accessory or optional unit is its parent's.
                                        slaveInfo.ProgramFileName = slaveComponent.ProgramFileName;
                                        portinfo.SlavesInfo.Add(slaveInfo);
                                    }
                                    // Name comes from slaveComponent, so an accessory or optional
                                    // unit is reported under its parent's name; IPAddress and
                                    // master/slave role come from the port on this cable.
                                    slaveInfo.Name = slaveComponent.Name;
                                    slaveInfo.IPAddress = slavePort.IPAddress;
                                    slaveInfo.MastreSlave = slavePort.MasterSlave;
                                    // Printers carry their configuration code and their TypeNo as
                                    // the manufacturer; the cast requires a ComponentProperty.
                                    if (slaveComponent.ComponentType.ToUpper() == "Printer".ToUpper())
                                    {
                                        slaveInfo.PrinterCode = ((ComponentProperty) slaveComponent.Property).Code;
                                        slaveInfo.PrinterManufacturer = slaveComponent.TypeNo;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // The failure goes on to CreateProjectSetting, so no setting is handed out
                    // without this port's network settings or slaves.
                    Logger.Default.Log(WCFLogLevel.ERROR, exception.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// Copies the cable's communication settings into the port entry, turning stop bits, baud
        /// rate and data bits into strings with ToString. NetworkType is read from NWProperty,
        /// while CableType takes the network's own NetworkType. It is only called with a non-null
        /// network.
        /// </summary>
        private void setPortNetworkProperty(Network networkcable, MainPortInformation portinfo)
        {
            portinfo.StopBits = networkcable.CommunicationSettings.StopBit.ToString();
            portinfo.Baudrate = networkcable.CommunicationSettings.BaudRate.ToString();
            portinfo.DataBits = networkcable.CommunicationSettings.DataBit.ToString();
            portinfo.FlowControl = networkcable.CommunicationSettings.FlowControl;
            portinfo.Parity = networkcable.CommunicationSettings.Parity;
            portinfo.NetworkType = networkcable.NWProperty.NetworkType;
            portinfo.CableType = networkcable.NetworkType;
        }
    }
}
