/*
 * Opens a modal dialog from its constructor that edits a cable or multi-cable component, filling
 * it from the component, its network and the catalogue's network and cable properties.
 * PopulateControls loads every control once before the dialog shows. btnOK_Click checks the name
 * and the port roles, then writes everything back. btnDefault_Click resets the communication
 * choices to the network type's defaults. The port grid keeps each Port in its row's Tag, and
 * portConfigration is created only when the port tab is shown, which is how btnOK_Click knows
 * whether there are ports to save.
 */
namespace GalroRia.EventHandlers
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using GalroRia.Common;
    using GalroRia.Common.Factory;
    using GalroRia.Common.Types;
    using GalroRia.ConfigurationManagement;
    using GalroRia.ConfigurationManager;
    using GalroRia.Data;
    using GalroRia.ResourceManager;
    using GalroRia.ResourceManager.Dialogs.en_US;

    /// <summary>
    /// Edits a cable or multi-cable in place: name, comment, communication settings and, for
    /// master/slave and device-number networks, the role of each connected port, and its network
    /// type, chosen from the catalogue's. The number of components is shown but changed elsewhere.
    /// </summary>
    public class EditCableComponentDialogEventHandler : IEventHandler
    {
        /// <summary>
        /// Compared with the upper-cased ShowCommunicationSettings, so a catalogue value in any
        /// letter case, such as "Visible", matches.
        /// </summary>
        private const string VISIBLE = "VISIBLE";
        private DlgEditCableComponent cableDialog;
        private IComponent component;
        private INetwork network;
        /// <summary>
        /// Properties of the network type being edited; loaded before PopulateControls, which needs
        /// them, and replaced in btnOK_Click when the type changes.
        /// </summary>
        private NetworkProperty networkProperty;
        /// <summary>
        /// Stays null unless the port settings tab is shown, and that happens only for a
        /// multi-cable.
        /// </summary>
        private PortConfigration portConfigration;
        /// <summary>
        /// Name of the port settings tab for the network type, or empty when the port grid is
        /// hidden.
        /// </summary>
        private string portSettingTab = string.Empty;

        public EditCableComponentDialogEventHandler(IComponent component)
        {
            this.component = component;
            // The component must also be an INetwork; this cast runs outside the try, so a failure
            // here is not logged.
            this.network = (INetwork)component;
            try
            {
                // The factory builds the dialog of the type set just before, so the type must be
                // set first.
                DialogFactory.Default.DialogType = WCFDialogs.ComponentProperties_Cable;
                cableDialog = (DlgEditCableComponent)DialogFactory.Default.CreateMLDialog();
                cableDialog.btnOK.Click += new EventHandler(btnOK_Click);
                cableDialog.btnDefault.Click += new EventHandler(btnDefault_Click);
                MultiLanguage.Default.UpdateStrings(cableDialog);
                cableDialog.pBoxWCFImage.Image = MultiLanguage.Default.GetMLImage("IMG_EDIT_0");
                // Must run before PopulateControls, which reads networkProperty to decide which
                // tabs to show.
                GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetNetworkProperty(network.NetworkType, out networkProperty);
                PopulateControls();
                // Blocks until the dialog closes, so the constructor returns only once editing is
                // over.
                cableDialog.ShowDialog();
            }
            catch (DialogNotFoundException e)
            {
                // Only a missing dialog is caught and logged; any other exception leaves the
                // constructor.
                Logger.Default.Log(WCFLogLevel.FATAL, e.ToString());
            }
        }

        private void PopulateControls()
        {
            cableDialog.ComponentName.Text = component.Name;
            cableDialog.txtComment.Text = ((Component)component).Comment;
            CableComponentProperties cableProperties;
            // The network types a cable may take come from the catalogue entry for cables, not
            // from the current network.
            GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetCableComponentProperties("CABLE", out cableProperties);
            cableDialog.NetworkType.Items.AddRange(cableProperties.NetworkTypes.ToArray());
            // If the current type is not in the catalogue list, nothing is selected, and
            // btnOK_Click then leaves the type unchanged.
            cableDialog.NetworkType.SelectedItem = network.NetworkType;
            // Minimum and Maximum both equal the current count and are set before Value, so Value
            // is always in range; with 4 components the control can only show 4.
            cableDialog.NoOfComponents.Minimum = cableDialog.NoOfComponents.Maximum = network.NoOfComponents;
            cableDialog.NoOfComponents.Value = network.NoOfComponents;
            cableDialog.NoOfComponents.Enabled = false;

            // Communication settings are shown only when the network property exists, asks for
            // them, and the network has settings to edit.
            bool showSettings = networkProperty != null && networkProperty.ShowCommunicationSettings.ToUpper() == VISIBLE && network.CommunicationSettings != null;
            cableDialog.CommunicationSettingsTab.Visible = showSettings;
            if (showSettings)
            {
                CommunicationSettingProperty choices = networkProperty.NetworkCommunicationSettings;
                // Values are compared as strings, so a baud rate of 9600 is selected only if the
                // list holds "9600".
                Fill(cableDialog.BaudRates, choices.BaudRates, choices.ShowBaudRate, network.CommunicationSettings.BaudRate.ToString());
                Fill(cableDialog.DataBits, choices.DataBits, choices.ShowDataBit, network.CommunicationSettings.DataBit.ToString());
                Fill(cableDialog.StopBits, choices.StopBits, choices.ShowStopBit, network.CommunicationSettings.StopBit.ToString());
                Fill(cableDialog.Parity, choices.Parities, choices.ShowParity, network.CommunicationSettings.Parity);
                Fill(cableDialog.FlowControl, choices.FlowControls, choices.ShowFlowControl, network.CommunicationSettings.FlowControl);
            }

            if (component is MultiCableComponent && networkProperty != null)
            {
                // Only a multi-cable with known network properties can have a port settings tab;
                // any other component keeps it empty.
                portSettingTab = NETWORK.getPortSettingTab(network.NetworkType);
            }
            cableDialog.MasterSlaveTab.Visible = portSettingTab != string.Empty;
            if (portSettingTab == string.Empty)
            {
                // Returning here leaves portConfigration null, so btnOK_Click skips the port grid.
                return;
            }

            portConfigration = new PortConfigration(component.Name);
            // Only one role column is visible: master/slave roles for master/slave networks,
            // device numbers for device-number networks.
            cableDialog.ColMasterSlave.Visible = portSettingTab == NETWORK.MASTERSLAVETAB;
            cableDialog.ColDeviceNo.Visible = portSettingTab == NETWORK.DEVICENOTAB;
            cableDialog.ColIPAddress.Visible = network.NetworkType == NETWORK.ONEISTONCOMMUNICATIONETHERNET;
            cableDialog.ColMasterSlave.Items.Add("Master");
            // Slave IDs run from MinSlaveID to MaxSlaveID inclusive; with 1 and 3, the
            // master/slave column offers Master, Slave1, Slave2 and Slave3, and the device column
            // offers 1, 2 and 3.
            for (int id = networkProperty.MinSlaveID; id <= networkProperty.MaxSlaveID; id++)
            {
                cableDialog.ColMasterSlave.Items.Add("Slave" + id);
                cableDialog.ColDeviceNo.Items.Add(id.ToString());
            }
            foreach (Port port in portConfigration.PortList)
            {
                // A port with no primary component gets no row, so btnOK_Click does not change it.
                if (!string.IsNullOrEmpty(port.PrimaryComponentName))
                {
                    string role = portConfigration.GetDefaultMasterSlave(port.PrimaryComponentName);
                    DataGridViewComboBoxColumn column = portSettingTab == NETWORK.MASTERSLAVETAB ? cableDialog.ColMasterSlave : cableDialog.ColDeviceNo;
                    // A grid combo cell whose value is not among its column's items raises a data
                    // error, so a default role outside the generated range is added to the list
                    // first.
                    if (!column.Items.Contains(role))
                    {
                        column.Items.Add(role);
                    }
                    int row = cableDialog.dataGridViewPortSetting.Rows.Add();
                    cableDialog.dataGridViewPortSetting.Rows[row].Cells[cableDialog.ColComponentName.Index].Value = port.PrimaryComponentName;
                    cableDialog.dataGridViewPortSetting.Rows[row].Cells[column.Index].Value = role;
                    cableDialog.dataGridViewPortSetting.Rows[row].Cells[cableDialog.ColIPAddress.Index].Value = port.IPAddress;
                    // The row keeps its Port so btnOK_Click can write the edited role and IP
                    // address back to it.
                    cableDialog.dataGridViewPortSetting.Rows[row].Tag = port;
                }
            }
        }

        /// <summary>
        /// A setting the network fixes has no list of choices, only its one value, which is
        /// shown and cannot be changed.
        /// </summary>
        private static void Fill(ComboBox combo, List<string> choices, string fixedValue, string current)
        {
            // With choices "1" and "2", the box lists both and can be changed; with no choices, it
            // holds only fixedValue and is disabled.
            combo.Items.AddRange(choices.Count > 0 ? choices.ToArray() : new string[] { fixedValue });
            combo.Enabled = choices.Count > 0;
            // A current value that is not in the list leaves the box unselected, and btnOK_Click
            // then keeps the existing setting through its null fallback.
            combo.SelectedItem = current;
        }

        /// <summary>
        /// Selects the defaults of the network's current type, not of the type chosen in the combo
        /// box; a default missing from a box's list leaves that box's selection as it was.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            ConnectionProperty connectionProperty;
            GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetConnectionProperty(network.NetworkType, out connectionProperty);
            cableDialog.BaudRates.SelectedItem = connectionProperty.CommunicationDefaultSetting.BaudRate.ToString();
            cableDialog.DataBits.SelectedItem = connectionProperty.CommunicationDefaultSetting.DataBit.ToString();
            cableDialog.StopBits.SelectedItem = connectionProperty.CommunicationDefaultSetting.StopBit.ToString();
            cableDialog.Parity.SelectedItem = connectionProperty.CommunicationDefaultSetting.Parity.ToString();
            cableDialog.FlowControl.SelectedItem = connectionProperty.CommunicationDefaultSetting.FlowControl.ToString();
        }

        /// <summary>
        /// A blank name, a name another component has, or a role given twice keeps the dialog
        /// open; nothing is written to the component until all checks pass.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are dropped, so "  Cable1 " is stored as "Cable1", and a name
            // made only of spaces counts as blank.
            string name = cableDialog.ComponentName.Text.Trim();
            string message = null;
            // Keeping the current name skips the duplicate lookup; only a changed name must be
            // free of other components in the document.
            if (name == string.Empty)
            {
                message = MultiLanguage.Default.GetMLString("BLANK_COMPONENT_NAME_0");
            }
            else if (name != component.Name && DocumentManager.GetInstance().GetComponent(name) != null)
            {
                message = MultiLanguage.Default.GetMLString("COMPONENT_NAME_ALREADY_0");
            }
            if (message != null)
            {
                WCFMessageBox.Show(message, WCFMessageBox.BUTTON.OK);
                cableDialog.ComponentName.Focus();
                // Returning without Close keeps the dialog open, with the name focused for
                // correction.
                return;
            }

            // Non-null only for a multi-cable with a port tab, so the later cast to
            // MultiCableComponent holds.
            if (portConfigration != null)
            {
                // Roles are read from whichever column PopulateControls showed; the hidden
                // column's cells are empty.
                int roleColumn = portSettingTab == NETWORK.MASTERSLAVETAB ? cableDialog.ColMasterSlave.Index : cableDialog.ColDeviceNo.Index;
                // Every row's values are copied into its Port before any port is validated, so
                // each check sees all the edited roles; an empty cell becomes an empty string.
                foreach (DataGridViewRow row in cableDialog.dataGridViewPortSetting.Rows)
                {
                    ((Port)row.Tag).MasterSlave = Convert.ToString(row.Cells[roleColumn].Value);
                    ((Port)row.Tag).IPAddress = Convert.ToString(row.Cells[cableDialog.ColIPAddress.Index].Value);
                }
                foreach (DataGridViewRow row in cableDialog.dataGridViewPortSetting.Rows)
                {
                    // The first port that fails stops saving: a message shows, the dialog stays
                    // open, and the configuration is neither updated nor attached.
                    if (!portConfigration.Validate((Port)row.Tag, ((Port)row.Tag).MasterSlave))
                    {
                        WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_FOU_1"), WCFMessageBox.BUTTON.OK);
                        return;
                    }
                }
                // Update runs only after every port has passed validation; the configuration is
                // then attached to the multi-cable.
                portConfigration.Update();
                ((MultiCableComponent)component).PortConfigration = portConfigration;
            }

            // Visibility was set in PopulateControls, so settings are written only when they were
            // shown.
            if (cableDialog.CommunicationSettingsTab.Visible)
            {
                // An empty selection falls back to the current value, so a box left unselected
                // keeps its setting; a selected "19200" becomes 19200.
                network.CommunicationSettings.BaudRate = Convert.ToInt64(cableDialog.BaudRates.SelectedItem ?? network.CommunicationSettings.BaudRate);
                network.CommunicationSettings.DataBit = Convert.ToUInt16(cableDialog.DataBits.SelectedItem ?? network.CommunicationSettings.DataBit);
                network.CommunicationSettings.StopBit = Convert.ToUInt16(cableDialog.StopBits.SelectedItem ?? network.CommunicationSettings.StopBit);
                network.CommunicationSettings.Parity = Convert.ToString(cableDialog.Parity.SelectedItem ?? network.CommunicationSettings.Parity);
                network.CommunicationSettings.FlowControl = Convert.ToString(cableDialog.FlowControl.SelectedItem ?? network.CommunicationSettings.FlowControl);
            }
            // With nothing selected this is an empty string, and the network type stays as it was.
            string networkType = Convert.ToString(cableDialog.NetworkType.SelectedItem);
            if (networkType != string.Empty && networkType != network.NetworkType)
            {
                // the drawing manager redraws the cable for its new network when the component is updated
                GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetNetworkProperty(networkType, out networkProperty);
                // The network data object is held by either component class, so the concrete type
                // decides where it is read from.
                Network data = component is MultiCableComponent ? ((MultiCableComponent)component).network : ((CableComponent)component).network;
                data.NWProperty = networkProperty;
                // The data's name and the network's type both become the new type name.
                data.Name = network.NetworkType = networkType;
            }
            // Name, comment and the modified flag are written only after every check above has
            // passed.
            component.Name = name;
            ((Component)component).Comment = cableDialog.txtComment.Text;
            ((Component)component).IsModified = true;
            cableDialog.Close();
        }

        public void SetBackgroudImage()
        {
            // The image file is named in the profile's RESOURCE section under
            // WINDOW_BACKGROUND_IMAGE and looked up in ConfigurationData under the startup folder.
            cableDialog.BackgroundImage = new Bitmap(string.Format("{0}\\ConfigurationData\\{1}", Application.StartupPath, Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty)));
            cableDialog.BackgroundImageLayout = ImageLayout.Stretch;
        }
    }
}
