/*
 * Drives a modal dialog that edits one port of a component. The constructor finds the port's
 * primary component and builds the dialog, then shows it modally only when the configuration
 * offers at least one port, so the constructor returns only after the dialog closes. Before the
 * dialog is shown, the cable on the port is inspected to find the network type and the device at
 * the other end. These values decide which ports are offered, which station names are listed and
 * which controls are visible. Clicking OK runs a chain of checks; any failure shows a message and
 * keeps the dialog open. Only when all checks pass are the name, station, IP address, protocol and
 * initialized flag written back onto the port object passed in.
 */
namespace GalroRia.Event_Handlers
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Net;
    using System.Windows.Forms;
    using Common;
    using Common.Factory;
    using ConfigurationManagement;
    using ConfigurationManagement.ConfigurationDataObjects.AvailablePortSettings;
    using Data;
    using ResourceManager.Dialogs.en_US;

    /// <summary>
    /// Event Handler class for PortSettingDialog.
    /// </summary>
    internal class PortSettingDialogEventHandler : IEventHandler
    {
        #region Private Members
        #region Constants
        /// <summary>
        /// Compared against ComponentType of the primary or secondary device; OTHERS is compared
        /// against the upper-cased TypeNo, so matching it ignores case.
        /// </summary>
        private const String PLC = "PLC";
        private const String HG = "HG";
        private const String OTHERS = "OTHERS";
        private const String PRINTER = "Printer";
        private const String ACCESSORY = "ACCESSORY";
        private const String OPTIONALUNIT = "OPTIONALUNIT";
        /// <summary>
        /// Protocol names written onto the port in btnOk_Click, replacing the configured protocol
        /// when a printer or a slave station is involved.
        /// </summary>
        private const String USERCOMMUNICATION = "User Communication";
        private const String OILINKSLAVE = "O/I Link Slave";
        private const String IPSEPERATOR = ".";
        #endregion

        /// <summary>
        /// reference to Port settings dialog
        /// </summary>
        private DlgPortSettings PortSettings;

        /// <summary>
        /// Component for which the port needs to be set
        /// </summary>
        private IComponent component;
        /// <summary>
        /// Same object as the field. It stays null when the port's primary component is none of the
        /// three handled kinds, and then every type-specific branch is skipped and
        /// GetAvailablePorts is never called, so PortList keeps the object built by its field
        /// initializer.
        /// </summary>
        private IComponent Component
        {
            get
            {
                return this.component;
            }
        }

        /// <summary>
        /// Port info for which the settings need to be changed
        /// </summary>
        private IPort currentPort;

        /// <summary>
        /// Network Type
        /// </summary>
        private String networkType = String.Empty;

        /// <summary>
        /// Cable component object if available
        /// </summary>
        private MultiCableComponent cable;

        /// <summary>
        /// Cable component object if available
        /// </summary>
        private IComponent cableComponent;

        /// <summary>
        /// Port Config Object
        /// </summary>
        private PortConfigration portConfigObj;

        /// <summary>
        /// Current Port protocol name
        /// </summary>
        private String CurrentPortProtocol = String.Empty;

        /// <summary>
        /// Contains the device information of the 2nd device (if available).
        /// </summary>
        private String SecondaryComponentType = String.Empty;
        /// <summary>
        /// Type number of the device at the other end of the cable. Like SecondaryComponentType, it
        /// stays empty when the cable is neither a single nor a multi cable component, or when no
        /// handled device is found on it.
        /// </summary>
        private String SecondaryComponentTypeNo = String.Empty;

        /// <summary>
        /// Contains available list of ports for the device.
        /// </summary>
        private PortsAvailable PortList = new PortsAvailable();

        /// <summary>
        /// Contains List of OptionalUnits
        /// </summary>
        private List<String> OptionalUnits = new List<String>();

        /// <summary>
        /// Device Number
        /// </summary>
        private String DeviceNo = String.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="existingPort">Port whose settings needs to be changed.</param>
        public PortSettingDialogEventHandler(IPort existingPort)
        {
            // The component is looked up by the port's primary name and kept only when it is a
            // StandardComponent, Accessory or OptionalUnit; each test repeats the lookup.
            if (DocumentManager.GetInstance().GetComponent(existingPort.PrimaryComponentName) is StandardComponent)
            {
                this.component = (StandardComponent)DocumentManager.GetInstance().GetComponent(existingPort.PrimaryComponentName);
            }
            else if (DocumentManager.GetInstance().GetComponent(existingPort.PrimaryComponentName) is Accessory)
            {
                this.component = (Accessory)DocumentManager.GetInstance().GetComponent(existingPort.PrimaryComponentName);
            }
            else if (DocumentManager.GetInstance().GetComponent(existingPort.PrimaryComponentName) is OptionalUnit)
            {
                this.component = (OptionalUnit)DocumentManager.GetInstance().GetComponent(existingPort.PrimaryComponentName);
            }

            // The port is stored before Init because Init reads it while filling the controls.
            this.currentPort = existingPort;
            // Init ends in ShowDialog, so this call blocks until the user closes the dialog, and
            // by then any accepted changes are already on existingPort.
            this.Init();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// This method initializes the required data for the handler.
        /// </summary>
        private void Init()
        {
            // The factory builds whatever dialog type is set on it, so the type must be assigned
            // before CreateMLDialog is called.
            DialogFactory.Default.DialogType = Common.Factory.WCFDialogs.DlgPortSettings;
            PortSettings = (DlgPortSettings)DialogFactory.Default.CreateMLDialog();
            // If no dialog is created, nothing else is set up and the port is left unchanged.
            if (this.PortSettings != null)
            {
                // Handlers are attached before ShowDialog so the buttons work from the first
                // display.
                this.SubscribeEvents();
                ResourceManager.MultiLanguage.Default.UpdateStrings(PortSettings);
                // Localized text later placed on the station label for the two 1:N networks in
                // EnableDisableControls.
                DeviceNo = ResourceManager.MultiLanguage.Default.GetMLString("DEVICE_NO_0");
                this.PortSettings.pBoxWCFImage.Image = (Image)ResourceManager.MultiLanguage.Default.GetMLImage("IMG_PORT_SETTINGS_0");
                // Controls are filled first because EnableDisableControls relies on networkType,
                // which PopulateControls sets through FetchSecondaryComponentInfo.
                this.PopulateControls();
                this.EnableDisableControls();
                // With no ports to choose from, the dialog is never shown and the port keeps its
                // current settings.
                if (PortList.AvailablePorts.Count > 0)
                {
                    this.PortSettings.ShowDialog();
                }
            }
        }

        /// <summary>
        /// This method populates the controls of the dialog.
        /// </summary>
        private void PopulateControls()
        {
            // Any exception during lookup or filling is swallowed, so a failure leaves the
            // controls partly filled and Init still goes on to EnableDisableControls.
            try
            {
                // Must run first, because it sets networkType and the secondary device type and
                // number that GetAvailablePorts filters on.
                this.FetchSecondaryComponentInfo();
                if (this.Component is StandardComponent)
                {
                    ConfigurationManager.Default.GetAvailablePorts(((StandardComponent)this.Component).ComponentType, ((StandardComponent)this.component).OptionalUnitsList, ((StandardComponent)this.component).AccessoryList, ((StandardComponent)this.component).TypeNo, this.networkType, this.SecondaryComponentType, this.SecondaryComponentTypeNo, out this.PortList);
                }
                else if (this.Component is Accessory)
                {
                    // Accessories and optional units pass null for the optional unit and accessory
                    // lists, which only a StandardComponent carries.
                    ConfigurationManager.Default.GetAvailablePorts(((Accessory)this.Component).ComponentType, null, null, ((Accessory)this.component).TypeNo, this.networkType, this.SecondaryComponentType, this.SecondaryComponentTypeNo, out this.PortList);
                }
                else if (this.Component is OptionalUnit)
                {
                    ConfigurationManager.Default.GetAvailablePorts(((OptionalUnit)this.Component).ComponentType, null, null, ((OptionalUnit)this.component).TypeNo, this.networkType, this.SecondaryComponentType, this.SecondaryComponentTypeNo, out this.PortList);
                }

                if (PortList != null)
                {
                    // The combos are filled before SetPortInformation because that method selects
                    // entries by value, so the items must already be present.
                    if (PortList.AvailablePorts.Count != 0)
                    {
                        this.PopulatePorts(PortList);
                        this.PopulateMasterSlave(PortList);
                        this.PopulateIPAddress();
                        this.SetPortInformation(PortList);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds every configured port name to the port combo. Turning on Sorted orders the entries
        /// by their text, so the display order need not match the configuration order.
        /// </summary>
        private void PopulatePorts(PortsAvailable PortList)
        {
            for (int cnt = 0; cnt < PortList.AvailablePorts.Count; cnt++)
            {
                this.PortSettings.cmbPort.Items.Add(PortList.AvailablePorts[cnt]);
            }

            this.PortSettings.cmbPort.Sorted = true;
        }

        /// <summary>
        /// This method sets the port information for the component of current port.
        /// </summary>
        /// <param name="PortList">Valid ports for the device selected.</param>
        private void SetPortInformation(PortsAvailable PortList)
        {
            // An initialized port restores its saved name, protocol and station; a new port gets
            // defaults from the configuration instead.
            if (this.currentPort.Initialized)
            {
                this.PortSettings.cmbPort.SelectedItem = this.currentPort.Name;
                this.CurrentPortProtocol = currentPort.Protocol;
                this.PortSettings.cmbStation.SelectedItem = this.currentPort.MasterSlave;
            }
            else
            {
                // Created only for a new port; ValidatePortData later replaces it with a fresh
                // object of its own.
                this.portConfigObj = new PortConfigration(this.currentPort.CableComponentName);

                if (this.Component is StandardComponent)
                {
                    // An HG2S- panel on an O/I Link network whose far end is also an HG is preset
                    // to the localized SERIAL_1_0 port rather than the configured default.
                    if ((((StandardComponent)this.Component).TypeNo.StartsWith("HG2S-")) && (this.networkType == "O/I Link") && (this.SecondaryComponentType == HG))
                    {
                        this.PortSettings.cmbPort.SelectedItem = ResourceManager.MultiLanguage.Default.GetMLString("SERIAL_1_0");
                    }
                    else
                    {
                        this.PortSettings.cmbPort.SelectedItem = PortList.DefaultPort;
                    }
                }
                else if (this.Component is Accessory)
                {
                    this.PortSettings.cmbPort.SelectedItem = PortList.DefaultPort;
                }
                else if (this.Component is OptionalUnit)
                {
                    this.PortSettings.cmbPort.SelectedItem = PortList.DefaultPort;
                }

                // A station is preselected only when PopulateMasterSlave filled the combo. The
                // port's own value is used if it has one; otherwise the first entry, which is the
                // master name when the configuration supplies one and a slave name when it does
                // not.
                if (this.PortSettings.cmbStation.Items.Count != 0)
                {
                    if (!String.IsNullOrEmpty(this.currentPort.MasterSlave))
                    {
                        this.PortSettings.cmbStation.SelectedItem = this.currentPort.MasterSlave;
                    }
                    else if (String.IsNullOrEmpty(this.currentPort.MasterSlave))
                    {
                        this.PortSettings.cmbStation.SelectedItem = this.PortSettings.cmbStation.Items[0];
                    }
                    else
                    {
                        this.PortSettings.cmbStation.SelectedItem = portConfigObj.GetDefaultMasterSlave(this.currentPort.PrimaryComponentName);
                    }
                }

                // For a new port the protocol comes from the configured port list; btnOk_Click may
                // still override it.
                this.CurrentPortProtocol = PortList.Protocol;
            }
        }

        /// <summary>
        /// This Method populates the ip address of the device.
        /// </summary>
        private void PopulateIPAddress()
        {
            // Only a non-null stored address is copied, so a new port shows whatever the control
            // holds by default.
            if (this.currentPort.IPAddress != null)
            {
                this.PortSettings.txtIPAddress.Value = this.currentPort.IPAddress;
            }
        }

        /// <summary>
        /// This method sets the master slave information for the components.
        /// </summary>
        /// <param name="PortList">Port List object whose matser slave needs to be set.</param>
        private void PopulateMasterSlave(PortsAvailable PortList)
        {
            // With a stored station, the list holds the master name followed by slave names
            // numbered from Min to Max inclusive. For example, Min 1, Max 3 and slave name Slave
            // give Slave1, Slave2 and Slave3.
            if (!String.IsNullOrEmpty(this.currentPort.MasterSlave))
            {
                Int32 max = 0;
                Int32 min = 0;
                // When Max and Min are both null or empty, min and max stay 0, and the loop below
                // still adds one entry: the slave name followed by 0.
                if (!String.IsNullOrEmpty(PortList.Max) || !String.IsNullOrEmpty(PortList.Min))
                {
                    max = Convert.ToInt32(PortList.Max);
                    min = Convert.ToInt32(PortList.Min);
                }

                String mastername = PortList.Master;
                String slavename = PortList.Slave;

                if (this.currentPort.MasterSlave == mastername)
                {
                    this.PortSettings.cmbStation.Items.Add(this.currentPort.MasterSlave);
                }
                else
                {
                    this.PortSettings.cmbStation.Items.Add(mastername);
                }

                for (Int32 count = min; count <= max; count++)
                {
                    if (this.currentPort.MasterSlave == slavename + count)
                    {
                        this.PortSettings.cmbStation.Items.Add(this.currentPort.MasterSlave);
                    }
                    else
                    {
                        this.PortSettings.cmbStation.Items.Add(slavename + count);
                    }
                }
            }
            else
            {
                // Without a stored station, the list is built only when neither bound is the empty
                // string. The master entry is added only if a master name exists, so the first
                // entry may be a slave.
                if ((PortList.Max != String.Empty) && (PortList.Min != String.Empty))
                {
                    Int32 max = Convert.ToInt32(PortList.Max);
                    Int32 min = Convert.ToInt32(PortList.Min);
                    String mastername = PortList.Master;
                    String slavename = PortList.Slave;

                    if (!String.IsNullOrEmpty(PortList.Master))
                    {
                        this.PortSettings.cmbStation.Items.Add(mastername);
                    }

                    for (Int32 count = min; count <= max; count++)
                    {
                        this.PortSettings.cmbStation.Items.Add(slavename + count);
                    }
                }
            }
        }

        /// <summary>
        /// This Method Fetches the device information of the 2nd device if available.
        /// </summary>
        private void FetchSecondaryComponentInfo()
        {
            // The cable on the port decides how the far-end device is found. If the lookup returns
            // neither cable kind, networkType and both secondary fields keep their empty defaults.
            this.cableComponent = DocumentManager.GetInstance().GetComponent(this.currentPort.CableComponentName);
            
            //when the cable is Single Cable Component
            if (this.cableComponent is CableComponent)
            {
                ((CableComponent)this.cableComponent).GetSecondaryComponent(this.component, out this.networkType, out this.SecondaryComponentType, out this.SecondaryComponentTypeNo);
            }
            //When the cable is Multi Cable Component
            else if (this.cableComponent is MultiCableComponent)
            {
                List<IComponent> components = new List<IComponent>();
                ((MultiCableComponent)this.cableComponent).GetSecondaryComponent(this.component, out this.networkType, out this.cable, out components);
                ComponentProperties properties = new ComponentProperties();
                // Only the first component of a handled kind is used. The loop variable is local
                // and hides the field, so this.component is not changed here.
                foreach (IComponent component in components)
                {
                    if (component is StandardComponent)
                    {
                        ConfigurationManager.Default.GetStandardComponentProperties(((StandardComponent)component).ComponentType, out properties);
                        this.SecondaryComponentType = ((StandardComponent)component).ComponentType;
                        this.SecondaryComponentTypeNo = ((StandardComponent)component).TypeNo;
                        break;
                    }
                    else if (component is Accessory)
                    {
                        this.SecondaryComponentType = ((Accessory)component).ComponentType;
                        this.SecondaryComponentTypeNo = ((Accessory)component).TypeNo;
                        break;
                    }
                    else if (component is OptionalUnit)
                    {
                        this.SecondaryComponentType = ((OptionalUnit)component).ComponentType;
                        this.SecondaryComponentTypeNo = ((OptionalUnit)component).TypeNo;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This method enables disables the controls based on the device information.
        /// </summary>
        private void EnableDisableControls()
        {
            // A PLC whose type number is OTHERS, in any letter case, has its port choice locked to
            // the preselected entry.
            if ((this.component is StandardComponent) && (((StandardComponent)this.Component).ComponentType == PLC) && (((StandardComponent)this.Component).TypeNo.ToUpper() == OTHERS))
            {
                this.PortSettings.cmbPort.Enabled = false;
            }

            // The station combo is shown for an HG on O/I Link. It is also shown for a PLC on 1:N
            // Communication, Modbus Master/Slave, Data Link or 1:N Communication (Ethernet),
            // though not on plain O/I Link. In these branches lblStationNo keeps the visibility
            // the dialog was built with.
            if (((this.Component is StandardComponent) && (((StandardComponent)this.Component).ComponentType == HG) && (this.networkType == "O/I Link"))
                || ((this.Component is StandardComponent) && (((StandardComponent)this.Component).ComponentType == PLC) && ((this.networkType == "1:N Communication") || (this.networkType == "Modbus Master/Slave") || (this.networkType == "Data Link") || (this.networkType == "1:N Communication (Ethernet)"))))
            {
                this.PortSettings.cmbStation.Visible = true;
                // On the two 1:N networks the station label is relabelled with the localized
                // device number text.
                if ((this.networkType == "1:N Communication") || (this.networkType == "1:N Communication (Ethernet)"))
                {
                    this.PortSettings.lblStationNo.Text = this.DeviceNo;
                }
            }
            else if (((this.Component is Accessory) && (((Accessory)this.Component).ComponentType == ACCESSORY) && (this.networkType == "O/I Link"))
                || ((this.Component is Accessory) && (((Accessory)this.Component).ComponentType == ACCESSORY) && ((this.networkType == "1:N Communication") || (this.networkType == "Modbus Master/Slave") || (this.networkType == "Data Link") || (this.networkType == "1:N Communication (Ethernet)"))))
            {
                // Same rule for an accessory of type ACCESSORY, except that O/I Link also shows
                // the station combo.
                this.PortSettings.cmbStation.Visible = true;
                if ((this.networkType == "1:N Communication") || (this.networkType == "1:N Communication (Ethernet)"))
                {
                    this.PortSettings.lblStationNo.Text = this.DeviceNo;
                }
            }
            else if (((this.Component is OptionalUnit) && (((OptionalUnit)this.Component).ComponentType == OPTIONALUNIT) && (this.networkType == "O/I Link"))
                || ((this.Component is OptionalUnit) && (((OptionalUnit)this.Component).ComponentType == OPTIONALUNIT) && ((this.networkType == "1:N Communication") || (this.networkType == "Modbus Master/Slave") || (this.networkType == "Data Link") || (this.networkType == "1:N Communication (Ethernet)"))))
            {
                // Same rule again for an optional unit of type OPTIONALUNIT, with O/I Link
                // included.
                this.PortSettings.cmbStation.Visible = true;
                if ((this.networkType == "1:N Communication") || (this.networkType == "1:N Communication (Ethernet)"))
                {
                    this.PortSettings.lblStationNo.Text = this.DeviceNo;
                }
            }
            else
            {
                // Every other combination hides both station controls, including the case where
                // the component is null.
                this.PortSettings.lblStationNo.Visible = false;
                this.PortSettings.cmbStation.Visible = false;
            }

            // The IP address fields appear only on the two Ethernet-based networks, and
            // btnOk_Click validates the address only while they are visible.
            if ((this.networkType == "Ethernet") || (this.networkType == "1:N Communication (Ethernet)"))
            {
                this.PortSettings.lblIPAddress.Visible = true;
                this.PortSettings.txtIPAddress.Visible = true;
            }
            else
            {
                this.PortSettings.lblIPAddress.Visible = false;
                this.PortSettings.txtIPAddress.Visible = false;
            }
        }

        /// <summary>
        /// This method subscribes all the necessary events.
        /// </summary>
        private void SubscribeEvents()
        {
            // Cancel only closes the dialog; OK validates and writes back before closing.
            this.PortSettings.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.PortSettings.btnOK.Click += new EventHandler(this.btnOk_Click);
        }

        /// <summary>
        /// This Method Validates the Port Data.
        /// </summary>
        /// <returns>Returns true if the port data validation is successful; else returns false.</returns>
        private bool ValidatePortData()
        {
            // A fresh configuration object for the port's cable is built on each call.
            portConfigObj = new PortConfigration(this.currentPort.CableComponentName);

            // With no station selected there is nothing to check, so validation passes.
            if (this.PortSettings.cmbStation.SelectedItem == null)
            {
                return true;
            }

            // On success, the new station is also written onto the first port in the
            // configuration's list that has the same primary component. This happens before
            // btnOk_Click updates currentPort itself.
            if (portConfigObj.Validate(this.currentPort, this.PortSettings.cmbStation.SelectedItem.ToString()))
            {
                foreach (Port currentMasterSlavePort in portConfigObj.PortList)
                {
                    if (currentMasterSlavePort.PrimaryComponentName == this.currentPort.PrimaryComponentName && this.PortSettings.cmbStation.SelectedItem != null)
                    {
                        currentMasterSlavePort.MasterSlave = this.PortSettings.cmbStation.SelectedItem.ToString();
                        break;
                    }
                }

                return true;
            }
            else
                return false;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// This method closes the dialog
        /// </summary>
        /// <param name="sender">Sender of the Event.</param>
        /// <param name="e">Event Arguments.</param>
        private void btnCancel_Click(Object sender, EventArgs e)
        {
            // Closing without touching currentPort discards every change made in the dialog.
            this.PortSettings.Close();
        }

        /// <summary>
        /// This method sets all the port settings.
        /// </summary>
        /// <param name="sender">Sender of the Event.</param>
        /// <param name="e">Event Arguments.</param>
        private void btnOk_Click(Object sender, EventArgs e)
        {
            // Checks run in a fixed order. Each failure shows its message and returns with the
            // dialog still open, and the port is written only after all checks pass.
            try
            {  
                if (this.PortSettings.txtIPAddress.Visible)
                {
                    // The all-zero address is rejected explicitly before parsing, because
                    // IPAddress.TryParse accepts it.
                    if (this.PortSettings.txtIPAddress.Value == "0.0.0.0")
                    {
                        WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("PLEASE_SPECIFY_A_VALUE_BETWEEN_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.ERROR);
                        // Focus goes back to the address field so the user can correct it without
                        // leaving the dialog.
                        this.PortSettings.txtIPAddress.Focus();
                        return;
                    }

                    IPAddress ip;
                    if (!IPAddress.TryParse(this.PortSettings.txtIPAddress.Value, out ip))
                    {
                        WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("PLEASE_SPECIFY_A_VALUE_BETWEEN_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.ERROR);
                        this.PortSettings.txtIPAddress.Focus();
                        return;
                    }
                }

                // A false result means the selected station failed the configuration's Validate
                // call, so nothing on the port is changed.
                if (!this.ValidatePortData())
                {
                    WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("SAME_MASTERSLAVE_NO_OR_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.ERROR);
                    return;
                }

                if (this.Component is OptionalUnit)
                {
                    // SelectedItem is assumed to be set here. If it is null, this throws, and the
                    // catch below keeps the dialog open with a message.
                    if (!WCFManager.GetInstance().ValidatePortSequence((Data.Component)this.Component, this.PortSettings.cmbPort.SelectedItem.ToString(), this.PortList.AvailablePorts))
                    {
                        WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("PORT_NO_STARTS_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.ERROR);
                        return;
                    }
                }

                // Runs for every component kind. A false result rejects the selected port name,
                // and a null port selection throws into the catch below.
                if (!WCFManager.GetInstance().CheckIfPortExistsForComponent((Data.Component)this.Component, this.PortSettings.cmbPort.SelectedItem.ToString(), this.currentPort))
                {
                    WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("SAME_PORT_IS_SET_TO_THIS_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.ERROR);
                    return;
                }

                // From here on the port counts as configured, so reopening the dialog restores
                // these values through SetPortInformation.
                this.currentPort.Initialized = true;
                if (this.PortSettings.cmbPort.SelectedItem != null)
                {
                    this.currentPort.Name = this.PortSettings.cmbPort.SelectedItem.ToString();
                }

                if (this.PortSettings.cmbStation.SelectedItem != null)
                {
                    this.currentPort.MasterSlave = this.PortSettings.cmbStation.SelectedItem.ToString();
                }
                
                // The address is stored even when the IP fields are hidden, so the port keeps
                // whatever the control held.
                this.currentPort.IPAddress = this.PortSettings.txtIPAddress.Value.ToString();
                // The HG2G- check applies only to a StandardComponent. Other kinds with a printer
                // as the secondary device fall through to the checks below.
                if ((this.SecondaryComponentType == PRINTER) && (this.Component is StandardComponent) && (((StandardComponent)this.Component).TypeNo.StartsWith("HG2G-")))
                {
                    this.currentPort.Protocol = USERCOMMUNICATION;
                }
                else if ((this.currentPort.MasterSlave != null) && this.currentPort.MasterSlave.StartsWith("Slave"))
                {
                    // Reached when the station, already updated above, starts with Slave, for
                    // example Slave1 from a slave name of Slave in PopulateMasterSlave.
                    this.currentPort.Protocol = OILINKSLAVE;
                }
                else
                {
                    // Otherwise the protocol restored from the port, or taken from the
                    // configuration, in SetPortInformation is kept.
                    this.currentPort.Protocol = this.CurrentPortProtocol;
                }

                // Closing only after every value is written means the caller sees a fully updated
                // port once the modal dialog returns.
                this.PortSettings.Close();
            }
            catch
            {
                // A failure, such as no port selected, keeps the dialog open and says so.
                WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("INVALID_CONFIGRATION_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.ERROR);
            }
        }

        /// <summary>
        /// This method applies the background image.
        /// </summary>
        public void SetBackgroudImage()
        {
            // The path is the application's startup folder, then ConfigurationData, then the
            // WINDOW_BACKGROUND_IMAGE value of the RESOURCE section in the profile named by a
            // localized string. The Bitmap constructor throws if that file cannot be loaded, and
            // PortSettings must already have been created by Init.
            Image image = new Bitmap
                (
                String.Format
                (@"{0}\ConfigurationData\{1}",
                Application.StartupPath,
                GalroRia.ConfigurationManager.Configuration.Default.Profiles[ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue
                ("RESOURCE", "WINDOW_BACKGROUND_IMAGE", String.Empty)
                )
                );

            this.PortSettings.BackgroundImage = (Image)image;
            // Stretch scales the image to fill the dialog instead of tiling it.
            this.PortSettings.BackgroundImageLayout = ImageLayout.Stretch;
        }
        #endregion
    }
}
