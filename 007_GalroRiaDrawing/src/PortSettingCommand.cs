/*
 * Assigns master and slave labels to the ports of the components joined by a multi-cable. Execute
 * picks a primary and a secondary StandardComponent from the cable's attached names. It then asks
 * ConfigurationManager for the ports available for that pairing and network type, walks the port
 * configuration, and writes MasterSlave on each matching component's first port. Labels already
 * handed out are kept in ArrayListForDefaultValue so that assigned slave labels don't repeat.
 */
using System;
using System.Collections.Generic;
using GalroRia.Common;
using GalroRia.Data;
using GalroRia.ConfigurationManagement.ConfigurationDataObjects;
using GalroRia.ConfigurationManagement;
namespace GalroRia.Drawing
{
    using ConfigurationManager = GalroRia.ConfigurationManagement.ConfigurationManager;
    using AvailablePortSettings = GalroRia.ConfigurationManagement.ConfigurationDataObjects.AvailablePortSettings;
    class PortSettingCommand : ICommand
    {
        #region private Attributes

        private MultiCableComponent cableComponent;
        private StandardComponent PrimaryComponent = null;
        private AvailablePortSettings.PortsAvailable PortList = new AvailablePortSettings.PortsAvailable();
        private MultiCableComponent cable;
        private PortConfigration portConfigration;
        private string SecondaryComponentType = string.Empty;
        private string SecondaryComponentTypeNo = string.Empty;
        /// <summary>
        /// Labels used so far in this command. It and PrimaryComponent are fields, so they carry
        /// over if Execute runs again on the same instance.
        /// </summary>
        private List<string> ArrayListForDefaultValue = new List<string>();

        #endregion       

        #region property

        public MultiCableComponent CableComponent
        {
            get { return cableComponent; }
            set { cableComponent = value; }
        }

        #endregion

        #region ICommand Members

        public void SetState(GalroRia.Common.IComponent component)
        {
            this.CableComponent = (MultiCableComponent)component;
        }
        public void SetState(IPort port)
        {
        }
        public void SetState(GalroRia.Common.DataComponents<GalroRia.Common.IComponent> components)
        {
        }

        public object GetState()
        {
            return null;
        }

        public void Undo()
        {
        }

        public void Redo()
        {
        }

        /// <summary>
        /// SetState must run first so that CableComponent is set, because Execute reads its Name
        /// right away.
        /// </summary>
        public void Execute()
        {
            this.portConfigration = new PortConfigration(CableComponent.Name);
            //No need to configure if cable is connected to only one component.
            if (CableComponent.AttachedComponentCount >= 2)
            {
                foreach (string s in CableComponent.AttachedComponents)
                {
                    if (PrimaryComponent == null)
                    {
                        // The primary is taken from the first attached name that resolves to a
                        // standard component. The loop then moves on to find a secondary.
                        PrimaryComponent = DocumentManager.GetInstance().GetComponent(s) as StandardComponent;
                        continue;
                    }
                    // The secondary is the next attached name after the primary that resolves to a
                    // standard component; if none does, both secondary fields stay empty strings.
                    StandardComponent secondaryComponent = DocumentManager.GetInstance().GetComponent(s) as StandardComponent;
                    if (null != secondaryComponent)
                    {
                        this.SecondaryComponentType = secondaryComponent.ComponentType;
                        this.SecondaryComponentTypeNo = secondaryComponent.TypeNo;
                        break;
                    }
                }

                // No attached name resolved to a standard component, so there is nothing to label.
                if (this.PrimaryComponent == null) return;

                ConfigurationManager.Default.GetAvailablePorts(this.PrimaryComponent.ComponentType,
                 this.PrimaryComponent.OptionalUnitsList, this.PrimaryComponent.AccessoryList, this.PrimaryComponent.TypeNo, this.cableComponent.NetworkType,
                 SecondaryComponentType, SecondaryComponentTypeNo, out PortList);

                if (this.PortList == null) return;

                if (this.PortList.AvailablePorts.Count <= 0) return;

                // Slave labels are the Slave text plus a counter starting at Min, or at 1 when Min
                // is empty; Min must be numeric text for Convert.ToInt32. Example: Slave "S" and
                // Min "2" give S2, then S3.
                int i = 1;
                string mColour = this.PortList.Master;
                string sColour = this.PortList.Slave;
                if (!string.IsNullOrEmpty(this.PortList.Min))
                    i = Convert.ToInt32(this.PortList.Min);

                // Only ports whose primary component is attached to this cable are handled, and
                // only when that component is a StandardComponent.
                foreach (Port port in this.portConfigration.PortList)
                {
                    if (CableComponent.AttachedComponents.Contains(port.PrimaryComponentName))
                    {
                        IComponent component = DocumentManager.GetInstance().GetComponent(port.PrimaryComponentName);
                        if (component is StandardComponent)
                        {

                            // Every branch below ends in break, so only the component's first port
                            // is examined.
                            foreach (Port primaryport in ((StandardComponent)component).Ports)
                            {
                                // Until the master label appears in the used list, a component is
                                // only tried for master. An unlabelled port whose
                                // PrimaryComponentName matches takes it; otherwise its current
                                // label is recorded as used and the port is left unchanged.
                                if (!this.ArrayListForDefaultValue.Contains(mColour))
                                {
                                    if (primaryport.PrimaryComponentName == port.PrimaryComponentName && string.IsNullOrEmpty(primaryport.MasterSlave))
                                    {
                                        primaryport.MasterSlave = mColour;
                                        this.ArrayListForDefaultValue.Add(primaryport.MasterSlave);
                                        break;
                                    }
                                    this.ArrayListForDefaultValue.Add(primaryport.MasterSlave);
                                    break;
                                }
                                // Once master is taken, an unlabelled port gets the current slave
                                // label if that label is unused.
                                if (!this.ArrayListForDefaultValue.Contains(sColour + i.ToString()) && string.IsNullOrEmpty(primaryport.MasterSlave))
                                {
                                    primaryport.MasterSlave = sColour + i.ToString();
                                    this.ArrayListForDefaultValue.Add(primaryport.MasterSlave);
                                    i++;
                                    break;

                                }
                                else
                                {
                                    // An already-labelled port, or a clash with a used slave
                                    // label, is given the next unused slave label and i advances.
                                    while (this.ArrayListForDefaultValue.Contains(sColour + i.ToString()))
                                        i++;
                                    // Example: with used labels M and S1 and i at 1, the loop
                                    // raises i to 2, the port becomes S2 and i ends at 3.
                                    primaryport.MasterSlave = sColour + i.ToString();
                                    this.ArrayListForDefaultValue.Add(primaryport.MasterSlave);
                                    i++;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        #endregion


    }
}
