/*
 * Defines a dialog on top of WCFBaseForm for editing a cable component's properties on four tabs:
 * name, network and component count; serial communication settings; a master/slave grid; and a
 * comment. The controls are mostly public fields, and this class adds no code that fills the combo
 * boxes or grid or reads their values back. Captions are resource keys, and each "TXT=" tag names
 * the key for that control's text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace GalroRia.ResourceManager.Dialogs.en_US
{
    public class DlgEditCableComponent : WCFBaseForm
	{
		private IContainer components = null;
		private DevComponents.DotNetBar.TabControlPanel tbcComponents;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
		/// <summary>
		/// Set as the form's CancelButton with DialogResult.Cancel, so Esc or a click closes the
		/// dialog as cancelled.
		/// </summary>
		public DevComponents.DotNetBar.ButtonX btnCancel;
		/// <summary>
		/// Unlike btnCancel, this button is given no DialogResult here.
		/// </summary>
		public DevComponents.DotNetBar.ButtonX btnOK;
		public DevComponents.DotNetBar.LabelX lblNoOfComponents;
		private DevComponents.DotNetBar.LabelX lblNetworkImage;
		private DevComponents.DotNetBar.LabelX lblNetwork;
		private DevComponents.DotNetBar.LabelX lblComponentName;
		public System.Windows.Forms.PictureBox NetworkImage;
        public DevComponents.DotNetBar.TabControl tabControl1;
        public DevComponents.DotNetBar.TabItem ComponentTab;
        public DevComponents.DotNetBar.TabItem CommunicationSettingsTab;
        public DevComponents.DotNetBar.Controls.ComboBoxEx FlowControl;
        public DevComponents.DotNetBar.Controls.ComboBoxEx Parity;
        public DevComponents.DotNetBar.Controls.ComboBoxEx StopBits;
        public DevComponents.DotNetBar.Controls.ComboBoxEx DataBits;
        public DevComponents.DotNetBar.Controls.ComboBoxEx BaudRates;
        public ButtonX btnDefault;
        /// <summary>
        /// Minimum and starting value are both 1, so the count can never be zero.
        /// </summary>
        public NumericUpDown NoOfComponents;
        public DevComponents.DotNetBar.Controls.ComboBoxEx NetworkType;
        /// <summary>
        /// Input is capped at 50 characters by MaxLength.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX ComponentName;
        public DevComponents.DotNetBar.LabelX lblFlowControl;
        public DevComponents.DotNetBar.LabelX lblParity;
        public DevComponents.DotNetBar.LabelX lblStopBits;
        public DevComponents.DotNetBar.LabelX lblDataBits;
        public DevComponents.DotNetBar.LabelX lblBaudRate;
        private DevComponents.DotNetBar.TabControlPanel tabPanelPortSettings;
        private DevComponents.DotNetBar.LabelX lblConnectedComponents;
        /// <summary>
        /// Users cannot add or delete rows, so every row must be inserted by code.
        /// </summary>
        public DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewPortSetting;
        public DataGridViewTextBoxColumn ColComponentName;
        public DataGridViewComboBoxColumn ColMasterSlave;
        public DataGridViewComboBoxColumn ColDeviceNo;
        public DataGridViewTextBoxColumn ColIPAddress;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        public DevComponents.DotNetBar.TabItem MasterSlaveTab;
        public TextBox txtComment;
        private LabelX labelX1;
        private TabItem CommentTab;

		public DlgEditCableComponent()
			: base()
		{
			InitializeComponent();
            // Must run after InitializeComponent, which creates these tab items; these three tags
            // are not set in the designer code, unlike MasterSlaveTab's.
            this.ComponentTab.Tag = "TXT=COMPONENT_0";
            this.CommunicationSettingsTab.Tag = "TXT=COMMUNICATION_SETTINGS_0";
            this.CommentTab.Tag = "TXT=COMMENT_0";
        }

        private void NetworkImage_Click(object sender, EventArgs e)
        {

        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the tab items built with it; they are released only on explicit
			// disposal, not from a finalizer.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.CommentTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbcComponents = new DevComponents.DotNetBar.TabControlPanel();
            this.NetworkImage = new System.Windows.Forms.PictureBox();
            this.NoOfComponents = new System.Windows.Forms.NumericUpDown();
            this.lblNoOfComponents = new DevComponents.DotNetBar.LabelX();
            this.lblNetworkImage = new DevComponents.DotNetBar.LabelX();
            this.NetworkType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblNetwork = new DevComponents.DotNetBar.LabelX();
            this.ComponentName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblComponentName = new DevComponents.DotNetBar.LabelX();
            this.ComponentTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabPanelPortSettings = new DevComponents.DotNetBar.TabControlPanel();
            this.dataGridViewPortSetting = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ColComponentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColMasterSlave = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColDeviceNo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblConnectedComponents = new DevComponents.DotNetBar.LabelX();
            this.MasterSlaveTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.btnDefault = new DevComponents.DotNetBar.ButtonX();
            this.FlowControl = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblFlowControl = new DevComponents.DotNetBar.LabelX();
            this.Parity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblParity = new DevComponents.DotNetBar.LabelX();
            this.StopBits = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblStopBits = new DevComponents.DotNetBar.LabelX();
            this.DataBits = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDataBits = new DevComponents.DotNetBar.LabelX();
            this.BaudRates = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblBaudRate = new DevComponents.DotNetBar.LabelX();
            this.CommunicationSettingsTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.tbcComponents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NetworkImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoOfComponents)).BeginInit();
            this.tabPanelPortSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPortSetting)).BeginInit();
            this.tabControlPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Size = new System.Drawing.Size(346, 35);
            this.lblFormDescription.Tag = "TXT=YOU_CAN_USE_THIS_DIALOG_T_2";
            this.lblFormDescription.Text = "YOU_CAN_USE_THIS_DIALOG_T_2";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Size = new System.Drawing.Size(130, 16);
            this.lblFromTopic.Tag = "TXT=CABLE_PROPERTIES_0";
            this.lblFromTopic.Text = "CABLE_PROPERTIES_0";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(383, 3);
            // 
            // wcfHeadPanel
            // 
            this.wcfHeadPanel.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientAngle = 90;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.wcfHeadPanel.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.wcfHeadPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.wcfHeadPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderRightWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderTopWidth = 1;
            this.wcfHeadPanel.Size = new System.Drawing.Size(454, 74);
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tbcComponents);
            this.tabControl1.Controls.Add(this.tabPanelPortSettings);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Location = new System.Drawing.Point(0, 80);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(448, 294);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.ComponentTab);
            this.tabControl1.Tabs.Add(this.CommunicationSettingsTab);
            this.tabControl1.Tabs.Add(this.MasterSlaveTab);
            this.tabControl1.Tabs.Add(this.CommentTab);
            this.tabControl1.TabStop = false;
            this.tabControl1.Tag = "TXT=COMPONENT_PROPERTIES_FOR_0";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.labelX1);
            this.tabControlPanel2.Controls.Add(this.txtComment);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 23);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(448, 271);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 4;
            this.tabControlPanel2.TabItem = this.CommentTab;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Location = new System.Drawing.Point(9, 4);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(84, 16);
            this.labelX1.TabIndex = 28;
            this.labelX1.Tag = "TXT=DESCRIPTION_0";
            this.labelX1.Text = "DESCRIPTION_0";
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(8, 26);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(433, 237);
            this.txtComment.TabIndex = 2;
            // 
            // CommentTab
            // 
            this.CommentTab.AttachedControl = this.tabControlPanel2;
            this.CommentTab.Name = "CommentTab";
            this.CommentTab.Text = "COMMENT_0";
            // 
            // tbcComponents
            // 
            this.tbcComponents.Controls.Add(this.NetworkImage);
            this.tbcComponents.Controls.Add(this.NoOfComponents);
            this.tbcComponents.Controls.Add(this.lblNoOfComponents);
            this.tbcComponents.Controls.Add(this.lblNetworkImage);
            this.tbcComponents.Controls.Add(this.NetworkType);
            this.tbcComponents.Controls.Add(this.lblNetwork);
            this.tbcComponents.Controls.Add(this.ComponentName);
            this.tbcComponents.Controls.Add(this.lblComponentName);
            this.tbcComponents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcComponents.Location = new System.Drawing.Point(0, 23);
            this.tbcComponents.Name = "tbcComponents";
            this.tbcComponents.Padding = new System.Windows.Forms.Padding(1);
            this.tbcComponents.Size = new System.Drawing.Size(448, 271);
            this.tbcComponents.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tbcComponents.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tbcComponents.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tbcComponents.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tbcComponents.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbcComponents.Style.GradientAngle = 90;
            this.tbcComponents.TabIndex = 0;
            this.tbcComponents.TabItem = this.ComponentTab;
            // 
            // NetworkImage
            // 
            this.NetworkImage.BackColor = System.Drawing.Color.Transparent;
            this.NetworkImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.NetworkImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NetworkImage.Location = new System.Drawing.Point(245, 82);
            this.NetworkImage.MaximumSize = new System.Drawing.Size(190, 170);
            this.NetworkImage.Name = "NetworkImage";
            this.NetworkImage.Size = new System.Drawing.Size(190, 170);
            this.NetworkImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.NetworkImage.TabIndex = 33;
            this.NetworkImage.TabStop = false;
            this.NetworkImage.Click += new System.EventHandler(this.NetworkImage_Click);
            // 
            // NoOfComponents
            // 
            this.NoOfComponents.Location = new System.Drawing.Point(22, 130);
            this.NoOfComponents.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NoOfComponents.Name = "NoOfComponents";
            this.NoOfComponents.Size = new System.Drawing.Size(46, 21);
            this.NoOfComponents.TabIndex = 2;
            this.NoOfComponents.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblNoOfComponents
            // 
            this.lblNoOfComponents.AutoSize = true;
            this.lblNoOfComponents.BackColor = System.Drawing.Color.Transparent;
            this.lblNoOfComponents.Location = new System.Drawing.Point(22, 110);
            this.lblNoOfComponents.Name = "lblNoOfComponents";
            this.lblNoOfComponents.Size = new System.Drawing.Size(129, 16);
            this.lblNoOfComponents.TabIndex = 32;
            this.lblNoOfComponents.Tag = "TXT=NO_OF_COMPONENTS_0";
            this.lblNoOfComponents.Text = "NO_OF_COMPONENTS_0:";
            // 
            // lblNetworkImage
            // 
            this.lblNetworkImage.AutoSize = true;
            this.lblNetworkImage.BackColor = System.Drawing.Color.Transparent;
            this.lblNetworkImage.Location = new System.Drawing.Point(245, 62);
            this.lblNetworkImage.Name = "lblNetworkImage";
            this.lblNetworkImage.Size = new System.Drawing.Size(108, 16);
            this.lblNetworkImage.TabIndex = 31;
            this.lblNetworkImage.Tag = "TXT=NETWORK_IMAGE_0";
            this.lblNetworkImage.Text = "NETWORK_IMAGE_0:";
            // 
            // NetworkType
            // 
            this.NetworkType.DisplayMember = "Text";
            this.NetworkType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.NetworkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NetworkType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.NetworkType.FormattingEnabled = true;
            this.NetworkType.IntegralHeight = false;
            this.NetworkType.Location = new System.Drawing.Point(22, 83);
            this.NetworkType.Name = "NetworkType";
            this.NetworkType.Size = new System.Drawing.Size(200, 22);
            this.NetworkType.TabIndex = 1;
            // 
            // lblNetwork
            // 
            this.lblNetwork.AutoSize = true;
            this.lblNetwork.BackColor = System.Drawing.Color.Transparent;
            this.lblNetwork.Location = new System.Drawing.Point(22, 63);
            this.lblNetwork.Name = "lblNetwork";
            this.lblNetwork.Size = new System.Drawing.Size(69, 16);
            this.lblNetwork.TabIndex = 29;
            this.lblNetwork.Tag = "TXT=NETWORK_0";
            this.lblNetwork.Text = "NETWORK_0:";
            // 
            // ComponentName
            // 
            this.ComponentName.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ComponentName.Border.BorderBottomWidth = 5;
            this.ComponentName.Border.BorderColor = System.Drawing.SystemColors.ControlText;
            this.ComponentName.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ComponentName.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ComponentName.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ComponentName.Border.Class = "TextBoxBorder";
            this.ComponentName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComponentName.Location = new System.Drawing.Point(22, 36);
            this.ComponentName.MaxLength = 50;
            this.ComponentName.Name = "ComponentName";
            this.ComponentName.Size = new System.Drawing.Size(413, 25);
            this.ComponentName.TabIndex = 0;
            // 
            // lblComponentName
            // 
            this.lblComponentName.AutoSize = true;
            this.lblComponentName.BackColor = System.Drawing.Color.Transparent;
            this.lblComponentName.Location = new System.Drawing.Point(22, 16);
            this.lblComponentName.Name = "lblComponentName";
            this.lblComponentName.Size = new System.Drawing.Size(117, 16);
            this.lblComponentName.TabIndex = 27;
            this.lblComponentName.Tag = "TXT=COMPONENT_NAME_1";
            this.lblComponentName.Text = "COMPONENT_NAME_0:";
            // 
            // ComponentTab
            // 
            this.ComponentTab.AttachedControl = this.tbcComponents;
            this.ComponentTab.Name = "ComponentTab";
            this.ComponentTab.Text = "COMPONENT_0";
            // 
            // tabPanelPortSettings
            // 
            this.tabPanelPortSettings.Controls.Add(this.dataGridViewPortSetting);
            this.tabPanelPortSettings.Controls.Add(this.lblConnectedComponents);
            this.tabPanelPortSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelPortSettings.Location = new System.Drawing.Point(0, 23);
            this.tabPanelPortSettings.Name = "tabPanelPortSettings";
            this.tabPanelPortSettings.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelPortSettings.Size = new System.Drawing.Size(448, 271);
            this.tabPanelPortSettings.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabPanelPortSettings.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabPanelPortSettings.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabPanelPortSettings.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabPanelPortSettings.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabPanelPortSettings.Style.GradientAngle = 90;
            this.tabPanelPortSettings.TabIndex = 3;
            this.tabPanelPortSettings.TabItem = this.MasterSlaveTab;
            // 
            // dataGridViewPortSetting
            // 
            this.dataGridViewPortSetting.AllowUserToAddRows = false;
            this.dataGridViewPortSetting.AllowUserToDeleteRows = false;
            this.dataGridViewPortSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPortSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColComponentName,
            this.ColMasterSlave,
            this.ColDeviceNo,
            this.ColIPAddress});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPortSetting.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewPortSetting.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewPortSetting.Location = new System.Drawing.Point(4, 22);
            this.dataGridViewPortSetting.Name = "dataGridViewPortSetting";
            this.dataGridViewPortSetting.RowHeadersVisible = false;
            this.dataGridViewPortSetting.Size = new System.Drawing.Size(442, 241);
            this.dataGridViewPortSetting.TabIndex = 30;
            this.dataGridViewPortSetting.Tag = "TXT=GRID_0";
            // 
            // ColComponentName
            // 
            this.ColComponentName.HeaderText = "ComponentName";
            this.ColComponentName.Name = "ColComponentName";
            this.ColComponentName.ReadOnly = true;
            // 
            // ColMasterSlave
            // 
            this.ColMasterSlave.HeaderText = "Master Slave";
            this.ColMasterSlave.Name = "ColMasterSlave";
            // 
            // ColDeviceNo
            // 
            this.ColDeviceNo.HeaderText = "Device No";
            this.ColDeviceNo.Name = "ColDeviceNo";
            this.ColDeviceNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColDeviceNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColIPAddress
            // 
            dataGridViewCellStyle2.Format = "###.###.###.###";
            dataGridViewCellStyle2.NullValue = "1.0.0.0";
            this.ColIPAddress.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColIPAddress.HeaderText = "IP Address";
            this.ColIPAddress.Name = "ColIPAddress";
            // 
            // lblConnectedComponents
            // 
            this.lblConnectedComponents.AutoSize = true;
            this.lblConnectedComponents.BackColor = System.Drawing.Color.Transparent;
            this.lblConnectedComponents.Location = new System.Drawing.Point(4, 4);
            this.lblConnectedComponents.Name = "lblConnectedComponents";
            this.lblConnectedComponents.Size = new System.Drawing.Size(156, 16);
            this.lblConnectedComponents.TabIndex = 28;
            this.lblConnectedComponents.Tag = "TXT=CONNECTED_COMPONENTS_0";
            this.lblConnectedComponents.Text = "CONNECTED_COMPONENTS_0:";
            // 
            // MasterSlaveTab
            // 
            this.MasterSlaveTab.AttachedControl = this.tabPanelPortSettings;
            this.MasterSlaveTab.Name = "MasterSlaveTab";
            this.MasterSlaveTab.Tag = "TXT=MASTERSLAVE_SETTINGS_0";
            this.MasterSlaveTab.Text = "MASTERSLAVE_SETTINGS_0";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.btnDefault);
            this.tabControlPanel1.Controls.Add(this.FlowControl);
            this.tabControlPanel1.Controls.Add(this.lblFlowControl);
            this.tabControlPanel1.Controls.Add(this.Parity);
            this.tabControlPanel1.Controls.Add(this.lblParity);
            this.tabControlPanel1.Controls.Add(this.StopBits);
            this.tabControlPanel1.Controls.Add(this.lblStopBits);
            this.tabControlPanel1.Controls.Add(this.DataBits);
            this.tabControlPanel1.Controls.Add(this.lblDataBits);
            this.tabControlPanel1.Controls.Add(this.BaudRates);
            this.tabControlPanel1.Controls.Add(this.lblBaudRate);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 23);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(448, 271);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 2;
            this.tabControlPanel1.TabItem = this.CommunicationSettingsTab;
            // 
            // btnDefault
            // 
            this.btnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnDefault.Location = new System.Drawing.Point(185, 194);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 8;
            this.btnDefault.Tag = "TXT=DEFAULT_0";
            this.btnDefault.Text = "DEFAULT_0";
            // 
            // FlowControl
            // 
            this.FlowControl.DisplayMember = "Text";
            this.FlowControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.FlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FlowControl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.FlowControl.FormattingEnabled = true;
            this.FlowControl.IntegralHeight = false;
            this.FlowControl.Location = new System.Drawing.Point(22, 130);
            this.FlowControl.Name = "FlowControl";
            this.FlowControl.Size = new System.Drawing.Size(200, 22);
            this.FlowControl.TabIndex = 7;
            // 
            // lblFlowControl
            // 
            this.lblFlowControl.AutoSize = true;
            this.lblFlowControl.BackColor = System.Drawing.Color.Transparent;
            this.lblFlowControl.Location = new System.Drawing.Point(22, 110);
            this.lblFlowControl.Name = "lblFlowControl";
            this.lblFlowControl.Size = new System.Drawing.Size(98, 16);
            this.lblFlowControl.TabIndex = 25;
            this.lblFlowControl.Tag = "TXT=FLOW_CONTROL_0";
            this.lblFlowControl.Text = "FLOW_CONTROL_0";
            // 
            // Parity
            // 
            this.Parity.DisplayMember = "Text";
            this.Parity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Parity.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Parity.FormattingEnabled = true;
            this.Parity.IntegralHeight = false;
            this.Parity.Location = new System.Drawing.Point(22, 83);
            this.Parity.Name = "Parity";
            this.Parity.Size = new System.Drawing.Size(200, 22);
            this.Parity.TabIndex = 6;
            // 
            // lblParity
            // 
            this.lblParity.AutoSize = true;
            this.lblParity.BackColor = System.Drawing.Color.Transparent;
            this.lblParity.Location = new System.Drawing.Point(22, 63);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(51, 16);
            this.lblParity.TabIndex = 23;
            this.lblParity.Tag = "TXT=PARITY_0";
            this.lblParity.Text = "PARITY_0";
            // 
            // StopBits
            // 
            this.StopBits.DisplayMember = "Text";
            this.StopBits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StopBits.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.StopBits.FormattingEnabled = true;
            this.StopBits.IntegralHeight = false;
            this.StopBits.Location = new System.Drawing.Point(231, 36);
            this.StopBits.Name = "StopBits";
            this.StopBits.Size = new System.Drawing.Size(200, 22);
            this.StopBits.TabIndex = 5;
            // 
            // lblStopBits
            // 
            this.lblStopBits.AutoSize = true;
            this.lblStopBits.BackColor = System.Drawing.Color.Transparent;
            this.lblStopBits.Location = new System.Drawing.Point(231, 16);
            this.lblStopBits.Name = "lblStopBits";
            this.lblStopBits.Size = new System.Drawing.Size(70, 16);
            this.lblStopBits.TabIndex = 21;
            this.lblStopBits.Tag = "TXT=STOP_BITS_0";
            this.lblStopBits.Text = "STOP_BITS_0";
            // 
            // DataBits
            // 
            this.DataBits.DisplayMember = "Text";
            this.DataBits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.DataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataBits.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.DataBits.FormattingEnabled = true;
            this.DataBits.IntegralHeight = false;
            this.DataBits.Location = new System.Drawing.Point(230, 83);
            this.DataBits.Name = "DataBits";
            this.DataBits.Size = new System.Drawing.Size(200, 22);
            this.DataBits.TabIndex = 4;
            // 
            // lblDataBits
            // 
            this.lblDataBits.AutoSize = true;
            this.lblDataBits.BackColor = System.Drawing.Color.Transparent;
            this.lblDataBits.Location = new System.Drawing.Point(230, 63);
            this.lblDataBits.Name = "lblDataBits";
            this.lblDataBits.Size = new System.Drawing.Size(71, 16);
            this.lblDataBits.TabIndex = 19;
            this.lblDataBits.Tag = "TXT=DATA_BITS_0";
            this.lblDataBits.Text = "DATA_BITS_0";
            // 
            // BaudRates
            // 
            this.BaudRates.DisplayMember = "Text";
            this.BaudRates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.BaudRates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudRates.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.BaudRates.FormattingEnabled = true;
            this.BaudRates.IntegralHeight = false;
            this.BaudRates.Location = new System.Drawing.Point(22, 36);
            this.BaudRates.Name = "BaudRates";
            this.BaudRates.Size = new System.Drawing.Size(200, 22);
            this.BaudRates.TabIndex = 3;
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.BackColor = System.Drawing.Color.Transparent;
            this.lblBaudRate.Location = new System.Drawing.Point(22, 16);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(74, 16);
            this.lblBaudRate.TabIndex = 17;
            this.lblBaudRate.Tag = "TXT=BAUD_RATE_0";
            this.lblBaudRate.Text = "BAUD_RATE_0";
            // 
            // CommunicationSettingsTab
            // 
            this.CommunicationSettingsTab.AttachedControl = this.tabControlPanel1;
            this.CommunicationSettingsTab.Name = "CommunicationSettingsTab";
            this.CommunicationSettingsTab.Text = "COMMUNICATION_SETTINGS_0";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(373, 380);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOK.Location = new System.Drawing.Point(292, 380);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Tag = "TXT=OK_0";
            this.btnOK.Text = "OK_0";
            // 
            // DlgEditCableComponent
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(454, 415);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(462, 442);
            this.Name = "DlgEditCableComponent";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=COMPONENT_PROPERTIES_FOR_CONNECTION_CABLE_0";
            this.Text = "COMPONENT_PROPERTIES_FOR_CONNECTION_CABLE_0";
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.wcfHeadPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            this.tbcComponents.ResumeLayout(false);
            this.tbcComponents.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NetworkImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoOfComponents)).EndInit();
            this.tabPanelPortSettings.ResumeLayout(false);
            this.tabPanelPortSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPortSetting)).EndInit();
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
