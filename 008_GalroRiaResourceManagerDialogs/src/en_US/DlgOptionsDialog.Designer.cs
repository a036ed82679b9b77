namespace GalroRia.ResourceManager.Dialogs.en_US
{
    partial class DlgOptionsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgOptionsDialog));
            this.chartTypes = new DevComponents.DotNetBar.ItemPanel();
            this.btnGeneral = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.btnPrefrences = new DevComponents.DotNetBar.ButtonItem();
            this.labelSepPreferences = new DevComponents.DotNetBar.LabelItem();
            this.btnResources = new DevComponents.DotNetBar.ButtonItem();
            this.tbcMain = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.GeneralPanel = new DevComponents.DotNetBar.ItemPanel();
            this.lblSystemRecoverySetting = new DevComponents.DotNetBar.LabelX();
            this.lblMinutes = new DevComponents.DotNetBar.LabelX();
            this.autoSaveInterval = new DevComponents.Editors.IntegerInput();
            this.chkAutomaticFileSave = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtDefaultPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDefaultPath = new DevComponents.DotNetBar.ButtonX();
            this.lblDefaultPath = new DevComponents.DotNetBar.LabelX();
            this.tabGeneral = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
            this.ResourcesPanel = new DevComponents.DotNetBar.ItemPanel();
            this.btnCheckForUpdates = new DevComponents.DotNetBar.ButtonX();
            this.btnGoOnline = new DevComponents.DotNetBar.ButtonX();
            this.btnAbout = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer35 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer36 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem27 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem28 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem29 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem31 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.lblVersion = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tabResources = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelPreferences = new DevComponents.DotNetBar.TabControlPanel();
            this.itemPanelPreferences = new DevComponents.DotNetBar.ItemPanel();
            this.labelTagCommnetEditor = new DevComponents.DotNetBar.LabelItem();
            this.labelSepPreferences1 = new DevComponents.DotNetBar.LabelItem();
            this.chkHideTag = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkHideCommnet = new DevComponents.DotNetBar.CheckBoxItem();
            this.tabPreferences = new DevComponents.DotNetBar.TabItem(this.components);
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer34 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer41 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem18 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer38 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer39 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer40 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem17 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer37 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem16 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblResourcesMain = new DevComponents.DotNetBar.LabelItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbcMain)).BeginInit();
            this.tbcMain.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.GeneralPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoSaveInterval)).BeginInit();
            this.tabControlPanel6.SuspendLayout();
            this.ResourcesPanel.SuspendLayout();
            this.tabControlPanelPreferences.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Tag = "TXT=THIS_DIALOG_DISPLAYS_WCF_0";
            this.lblFormDescription.Text = "THIS_DIALOG_DISPLAYS_WCF_0";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Size = new System.Drawing.Size(176, 16);
            this.lblFromTopic.Tag = "TXT=GALRORIA_OPTIONS_0";
            this.lblFromTopic.Text = "GALRORIA_OPTIONS_0";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(543, 3);
            // 
            // wcfHeadPanel
            // 
            this.wcfHeadPanel.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientAngle = 90;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Radial;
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
            this.wcfHeadPanel.Size = new System.Drawing.Size(612, 74);
            // 
            // chartTypes
            // 
            this.chartTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chartTypes.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.chartTypes.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.chartTypes.BackgroundStyle.BorderBottomWidth = 1;
            this.chartTypes.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.chartTypes.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.chartTypes.BackgroundStyle.BorderLeftWidth = 1;
            this.chartTypes.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.chartTypes.BackgroundStyle.BorderRightWidth = 1;
            this.chartTypes.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.chartTypes.BackgroundStyle.BorderTopWidth = 1;
            this.chartTypes.BackgroundStyle.PaddingBottom = 1;
            this.chartTypes.BackgroundStyle.PaddingLeft = 1;
            this.chartTypes.BackgroundStyle.PaddingRight = 1;
            this.chartTypes.BackgroundStyle.PaddingTop = 1;
            this.chartTypes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartTypes.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnGeneral,
            this.labelItem5,
            this.btnResources,
            this.labelSepPreferences,
            this.btnPrefrences});
            this.chartTypes.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.chartTypes.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.chartTypes.Location = new System.Drawing.Point(1, 80);
            this.chartTypes.Name = "chartTypes";
            this.chartTypes.Size = new System.Drawing.Size(118, 385);
            this.chartTypes.TabIndex = 2;
            this.chartTypes.Tag = "TEXT";
            this.chartTypes.Text = "Customize";
            // 
            // btnGeneral
            // 
            this.btnGeneral.Checked = true;
            this.btnGeneral.ImagePaddingHorizontal = 6;
            this.btnGeneral.Name = "btnGeneral";
            this.btnGeneral.OptionGroup = "charts";
            this.btnGeneral.Tag = "TXT=GENERAL_0";
            this.btnGeneral.Text = "GENERAL_0";
            // 
            // labelItem5
            // 
            this.labelItem5.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem5.DividerStyle = true;
            this.labelItem5.Name = "labelItem5";
            // 
            // btnPrefrences
            // 
            this.btnPrefrences.ImagePaddingHorizontal = 8;
            this.btnPrefrences.Name = "btnPrefrences";
            this.btnPrefrences.Tag = "TXT=PREFERENCES_0";
            this.btnPrefrences.Text = "PREFERENCES_0";
            this.btnPrefrences.Visible = false;
            // 
            // labelSepPreferences
            // 
            this.labelSepPreferences.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelSepPreferences.DividerStyle = true;
            this.labelSepPreferences.Name = "labelSepPreferences";
            // 
            // btnResources
            // 
            this.btnResources.ImagePaddingHorizontal = 8;
            this.btnResources.Name = "btnResources";
            this.btnResources.Tag = "TXT=RESOURCES_0";
            this.btnResources.Text = "RESOURCES_0";
            // 
            // tbcMain
            // 
            this.tbcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.tbcMain.CanReorderTabs = false;
            this.tbcMain.Controls.Add(this.tabControlPanelPreferences);
            this.tbcMain.Controls.Add(this.tabControlPanel1);
            this.tbcMain.Controls.Add(this.tabControlPanel6);
            this.tbcMain.Location = new System.Drawing.Point(124, 80);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tbcMain.SelectedTabIndex = 6;
            this.tbcMain.Size = new System.Drawing.Size(488, 385);
            this.tbcMain.Style = DevComponents.DotNetBar.eTabStripStyle.Metro;
            this.tbcMain.TabIndex = 7;
            this.tbcMain.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tbcMain.Tabs.Add(this.tabGeneral);
            this.tbcMain.Tabs.Add(this.tabResources);
            this.tbcMain.Tabs.Add(this.tabPreferences);
            this.tbcMain.TabsVisible = false;
            this.tbcMain.Tag = "TEXT";
            this.tbcMain.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.GeneralPanel);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 23);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(488, 362);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabGeneral;
            this.tabControlPanel1.Tag = "text";
            // 
            // GeneralPanel
            // 
            this.GeneralPanel.AutoScroll = true;
            this.GeneralPanel.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.GeneralPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GeneralPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.GeneralPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.GeneralPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GeneralPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.GeneralPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GeneralPanel.BackgroundStyle.BorderRightWidth = 1;
            this.GeneralPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GeneralPanel.BackgroundStyle.BorderTopWidth = 1;
            this.GeneralPanel.BackgroundStyle.PaddingBottom = 1;
            this.GeneralPanel.BackgroundStyle.PaddingLeft = 1;
            this.GeneralPanel.BackgroundStyle.PaddingRight = 1;
            this.GeneralPanel.BackgroundStyle.PaddingTop = 1;
            this.GeneralPanel.Controls.Add(this.lblSystemRecoverySetting);
            this.GeneralPanel.Controls.Add(this.lblMinutes);
            this.GeneralPanel.Controls.Add(this.autoSaveInterval);
            this.GeneralPanel.Controls.Add(this.chkAutomaticFileSave);
            this.GeneralPanel.Controls.Add(this.txtDefaultPath);
            this.GeneralPanel.Controls.Add(this.btnDefaultPath);
            this.GeneralPanel.Controls.Add(this.lblDefaultPath);
            this.GeneralPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GeneralPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GeneralPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.GeneralPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.GeneralPanel.Location = new System.Drawing.Point(1, 1);
            this.GeneralPanel.Name = "GeneralPanel";
            this.GeneralPanel.Size = new System.Drawing.Size(486, 360);
            this.GeneralPanel.TabIndex = 4;
            this.GeneralPanel.Text = "itemPanel2";
            // 
            // lblSystemRecoverySetting
            // 
            this.lblSystemRecoverySetting.AutoSize = true;
            this.lblSystemRecoverySetting.BackColor = System.Drawing.Color.Transparent;
            this.lblSystemRecoverySetting.Location = new System.Drawing.Point(10, 80);
            this.lblSystemRecoverySetting.Name = "lblSystemRecoverySetting";
            this.lblSystemRecoverySetting.Size = new System.Drawing.Size(170, 16);
            this.lblSystemRecoverySetting.TabIndex = 12;
            this.lblSystemRecoverySetting.Tag = "TXT=SYSTEM_RECOVERY_SETTINGS_0";
            this.lblSystemRecoverySetting.Text = "SYSTEM_RECOVERY_SETTINGS_0";
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.BackColor = System.Drawing.Color.Transparent;
            this.lblMinutes.Location = new System.Drawing.Point(411, 100);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(60, 16);
            this.lblMinutes.TabIndex = 11;
            this.lblMinutes.Tag = "TXT=MINUTES_0";
            this.lblMinutes.Text = "MINUTES_0";
            // 
            // autoSaveInterval
            // 
            this.autoSaveInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.autoSaveInterval.Location = new System.Drawing.Point(346, 100);
            this.autoSaveInterval.Name = "autoSaveInterval";
            this.autoSaveInterval.ShowUpDown = true;
            this.autoSaveInterval.Size = new System.Drawing.Size(57, 21);
            this.autoSaveInterval.TabIndex = 10;
            // 
            // chkAutomaticFileSave
            // 
            this.chkAutomaticFileSave.AutoSize = true;
            this.chkAutomaticFileSave.BackColor = System.Drawing.Color.Transparent;
            this.chkAutomaticFileSave.Location = new System.Drawing.Point(10, 102);
            this.chkAutomaticFileSave.Name = "chkAutomaticFileSave";
            this.chkAutomaticFileSave.Size = new System.Drawing.Size(192, 16);
            this.chkAutomaticFileSave.TabIndex = 9;
            this.chkAutomaticFileSave.Tag = "TXT=AUTOMATIC_SAVE_FILE_EVERY_0";
            this.chkAutomaticFileSave.Text = "AUTOMATIC_SAVE_FILE_EVERY_0";
            // 
            // txtDefaultPath
            // 
            this.txtDefaultPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtDefaultPath.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            this.txtDefaultPath.Border.Class = "TextBoxBorder";
            this.txtDefaultPath.Location = new System.Drawing.Point(10, 43);
            this.txtDefaultPath.Name = "txtDefaultPath";
            this.txtDefaultPath.ReadOnly = true;
            this.txtDefaultPath.Size = new System.Drawing.Size(350, 21);
            this.txtDefaultPath.TabIndex = 4;
            // 
            // btnDefaultPath
            // 
            this.btnDefaultPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDefaultPath.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDefaultPath.Location = new System.Drawing.Point(373, 43);
            this.btnDefaultPath.Name = "btnDefaultPath";
            this.btnDefaultPath.Size = new System.Drawing.Size(30, 23);
            this.btnDefaultPath.TabIndex = 5;
            this.btnDefaultPath.Text = "...";
            // 
            // lblDefaultPath
            // 
            this.lblDefaultPath.BackColor = System.Drawing.Color.Transparent;
            this.lblDefaultPath.Location = new System.Drawing.Point(10, 14);
            this.lblDefaultPath.Name = "lblDefaultPath";
            this.lblDefaultPath.Size = new System.Drawing.Size(114, 23);
            this.lblDefaultPath.TabIndex = 1;
            this.lblDefaultPath.Tag = "TXT=DEFAULT_PATH_0";
            this.lblDefaultPath.Text = "DEFAULT_PATH_0:";
            // 
            // tabGeneral
            // 
            this.tabGeneral.AttachedControl = this.tabControlPanel1;
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Text = "GENERAL_0";
            // 
            // tabControlPanel6
            // 
            this.tabControlPanel6.Controls.Add(this.ResourcesPanel);
            this.tabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel6.Location = new System.Drawing.Point(0, 23);
            this.tabControlPanel6.Name = "tabControlPanel6";
            this.tabControlPanel6.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel6.Size = new System.Drawing.Size(488, 362);
            this.tabControlPanel6.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel6.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel6.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel6.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel6.Style.GradientAngle = 90;
            this.tabControlPanel6.TabIndex = 6;
            this.tabControlPanel6.TabItem = this.tabResources;
            this.tabControlPanel6.Tag = "text";
            // 
            // ResourcesPanel
            // 
            this.ResourcesPanel.AutoScroll = true;
            this.ResourcesPanel.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.ResourcesPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ResourcesPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.ResourcesPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.ResourcesPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ResourcesPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.ResourcesPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ResourcesPanel.BackgroundStyle.BorderRightWidth = 1;
            this.ResourcesPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ResourcesPanel.BackgroundStyle.BorderTopWidth = 1;
            this.ResourcesPanel.BackgroundStyle.PaddingBottom = 1;
            this.ResourcesPanel.BackgroundStyle.PaddingLeft = 1;
            this.ResourcesPanel.BackgroundStyle.PaddingRight = 1;
            this.ResourcesPanel.BackgroundStyle.PaddingTop = 1;
            this.ResourcesPanel.Controls.Add(this.btnCheckForUpdates);
            this.ResourcesPanel.Controls.Add(this.btnGoOnline);
            this.ResourcesPanel.Controls.Add(this.btnAbout);
            this.ResourcesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResourcesPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResourcesPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer35,
            this.labelItem27,
            this.itemContainer1,
            this.labelItem29,
            this.itemContainer2,
            this.labelItem31,
            this.itemContainer5});
            this.ResourcesPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.ResourcesPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ResourcesPanel.Location = new System.Drawing.Point(1, 1);
            this.ResourcesPanel.Name = "ResourcesPanel";
            this.ResourcesPanel.Size = new System.Drawing.Size(486, 360);
            this.ResourcesPanel.TabIndex = 7;
            this.ResourcesPanel.Text = "itemPanel6";
            // 
            // btnCheckForUpdates
            // 
            this.btnCheckForUpdates.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCheckForUpdates.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCheckForUpdates.Location = new System.Drawing.Point(374, 100);
            this.btnCheckForUpdates.Name = "btnCheckForUpdates";
            this.btnCheckForUpdates.Size = new System.Drawing.Size(108, 25);
            this.btnCheckForUpdates.TabIndex = 1;
            this.btnCheckForUpdates.Tag = "TXT=CHECK_FOR_UPDATES_0";
            this.btnCheckForUpdates.Text = "CHECK_FOR_UPDATES_0";
            // 
            // btnGoOnline
            // 
            this.btnGoOnline.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGoOnline.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGoOnline.Location = new System.Drawing.Point(374, 167);
            this.btnGoOnline.Name = "btnGoOnline";
            this.btnGoOnline.Size = new System.Drawing.Size(108, 25);
            this.btnGoOnline.TabIndex = 10;
            this.btnGoOnline.Tag = "TXT=GO_ONLINE_0";
            this.btnGoOnline.Text = "GO_ONLINE_0";
            // 
            // btnAbout
            // 
            this.btnAbout.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAbout.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAbout.Location = new System.Drawing.Point(374, 234);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(108, 25);
            this.btnAbout.TabIndex = 3;
            this.btnAbout.Tag = "TXT=ABOUT_DIALOG_BOX_0";
            this.btnAbout.Text = "ABOUT_DIALOG_BOX_0";
            // 
            // itemContainer35
            // 
            this.itemContainer35.MinimumSize = new System.Drawing.Size(0, 56);
            this.itemContainer35.Name = "itemContainer35";
            this.itemContainer35.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer36,
            this.labelItem3});
            // 
            // itemContainer36
            // 
            this.itemContainer36.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer36.MinimumSize = new System.Drawing.Size(0, 64);
            this.itemContainer36.Name = "itemContainer36";
            this.itemContainer36.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // labelItem3
            // 
            this.labelItem3.Icon = ((System.Drawing.Icon)(resources.GetObject("labelItem3.Icon")));
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.PaddingLeft = 8;
            // 
            // labelItem27
            // 
            this.labelItem27.BackColor = System.Drawing.Color.White;
            this.labelItem27.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem27.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem27.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem27.Name = "labelItem27";
            this.labelItem27.PaddingLeft = 8;
            this.labelItem27.PaddingTop = 16;
            this.labelItem27.Tag = "TXT=GET_UPDATES_0";
            this.labelItem27.Text = "<b>GET_UPDATES_0</b>";
            // 
            // itemContainer1
            // 
            this.itemContainer1.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainer1.ItemSpacing = 20;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem28,
            this.controlContainerItem1});
            // 
            // labelItem28
            // 
            this.labelItem28.Name = "labelItem28";
            this.labelItem28.Tag = "TXT=GET_THE_LATEST_UPDATES_0";
            this.labelItem28.Text = "GET_THE_LATEST_UPDATES_0";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.btnCheckForUpdates;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // labelItem29
            // 
            this.labelItem29.BackColor = System.Drawing.Color.White;
            this.labelItem29.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem29.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem29.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem29.Name = "labelItem29";
            this.labelItem29.PaddingLeft = 8;
            this.labelItem29.PaddingTop = 16;
            this.labelItem29.Tag = "TXT=GO_TO_TALVINIA_0";
            this.labelItem29.Text = "<b>GO_TO_TALVINIA_0</b>";
            // 
            // itemContainer2
            // 
            this.itemContainer2.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainer2.ItemSpacing = 20;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem4,
            this.controlContainerItem2});
            // 
            // labelItem4
            // 
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.Tag = "TXT=GET_FREE_PRODUCTS_0";
            this.labelItem4.Text = "GET_FREE_PRODUCTS_0";
            this.labelItem4.Width = 256;
            this.labelItem4.WordWrap = true;
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.Control = this.btnGoOnline;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // labelItem31
            // 
            this.labelItem31.BackColor = System.Drawing.Color.White;
            this.labelItem31.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem31.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem31.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem31.Name = "labelItem31";
            this.labelItem31.PaddingLeft = 8;
            this.labelItem31.PaddingTop = 16;
            this.labelItem31.Tag = "TXT=ABOUT_GALRORIA_0";
            this.labelItem31.Text = "<b>ABOUT_GALRORIA_0</b>";
            // 
            // itemContainer5
            // 
            this.itemContainer5.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainer5.ItemSpacing = 20;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblVersion,
            this.controlContainerItem3});
            // 
            // lblVersion
            // 
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "version";
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = false;
            this.controlContainerItem3.Control = this.btnAbout;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            // 
            // tabResources
            // 
            this.tabResources.AttachedControl = this.tabControlPanel6;
            this.tabResources.Name = "tabResources";
            this.tabResources.Text = "RESOURCES_0";
            // 
            // tabControlPanelPreferences
            // 
            this.tabControlPanelPreferences.Controls.Add(this.itemPanelPreferences);
            this.tabControlPanelPreferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelPreferences.Location = new System.Drawing.Point(0, 23);
            this.tabControlPanelPreferences.Name = "tabControlPanelPreferences";
            this.tabControlPanelPreferences.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelPreferences.Size = new System.Drawing.Size(488, 362);
            this.tabControlPanelPreferences.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanelPreferences.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanelPreferences.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelPreferences.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanelPreferences.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelPreferences.Style.GradientAngle = 90;
            this.tabControlPanelPreferences.TabIndex = 7;
            this.tabControlPanelPreferences.TabItem = this.tabPreferences;
            // 
            // itemPanelPreferences
            // 
            this.itemPanelPreferences.AutoScroll = true;
            this.itemPanelPreferences.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanelPreferences.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelPreferences.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanelPreferences.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanelPreferences.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelPreferences.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanelPreferences.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelPreferences.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanelPreferences.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelPreferences.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanelPreferences.BackgroundStyle.PaddingBottom = 1;
            this.itemPanelPreferences.BackgroundStyle.PaddingLeft = 1;
            this.itemPanelPreferences.BackgroundStyle.PaddingRight = 1;
            this.itemPanelPreferences.BackgroundStyle.PaddingTop = 1;
            this.itemPanelPreferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanelPreferences.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemPanelPreferences.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelTagCommnetEditor,
            this.labelSepPreferences1,
            this.chkHideTag,
            this.chkHideCommnet});
            this.itemPanelPreferences.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelPreferences.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanelPreferences.Location = new System.Drawing.Point(1, 1);
            this.itemPanelPreferences.Name = "itemPanelPreferences";
            this.itemPanelPreferences.Size = new System.Drawing.Size(486, 360);
            this.itemPanelPreferences.TabIndex = 8;
            this.itemPanelPreferences.Tag = "TXT=";
            this.itemPanelPreferences.Text = "itemPanel2";
            // 
            // labelTagCommnetEditor
            // 
            this.labelTagCommnetEditor.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.labelTagCommnetEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTagCommnetEditor.Name = "labelTagCommnetEditor";
            this.labelTagCommnetEditor.PaddingBottom = 10;
            this.labelTagCommnetEditor.PaddingTop = 8;
            this.labelTagCommnetEditor.Tag = "TXT=TAG_COMMENT_EDITOR_0";
            this.labelTagCommnetEditor.Text = "TAG_COMMENT_EDITOR_0";
            // 
            // labelSepPreferences1
            // 
            this.labelSepPreferences1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelSepPreferences1.DividerStyle = true;
            this.labelSepPreferences1.Name = "labelSepPreferences1";
            // 
            // chkHideTag
            // 
            this.chkHideTag.Name = "chkHideTag";
            this.chkHideTag.Tag = "TXT=HIDE_TAG_COLUMN_0";
            this.chkHideTag.Text = "HIDE_TAG_COLUMN_0";
            // 
            // chkHideCommnet
            // 
            this.chkHideCommnet.Name = "chkHideCommnet";
            this.chkHideCommnet.Tag = "TXT=HIDE_COMMNET_COLUMN_0";
            this.chkHideCommnet.Text = "HIDE_COMMNET_COLUMN_0";
            // 
            // tabPreferences
            // 
            this.tabPreferences.AttachedControl = this.tabControlPanelPreferences;
            this.tabPreferences.Name = "tabPreferences";
            this.tabPreferences.Text = "PREFERENCES_0";
            this.tabPreferences.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(536, 470);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(455, 470);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Tag = "TXT=OK_0";
            this.btnOK.Text = "OK_0";
            // 
            // itemContainer34
            // 
            this.itemContainer34.Name = "itemContainer34";
            // 
            // itemContainer41
            // 
            this.itemContainer41.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainer41.ItemSpacing = 20;
            this.itemContainer41.Name = "itemContainer41";
            this.itemContainer41.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem18});
            // 
            // controlContainerItem18
            // 
            this.controlContainerItem18.AllowItemResize = false;
            this.controlContainerItem18.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem18.Name = "controlContainerItem18";
            // 
            // itemContainer38
            // 
            this.itemContainer38.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainer38.ItemSpacing = 20;
            this.itemContainer38.Name = "itemContainer38";
            this.itemContainer38.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer39,
            this.itemContainer40});
            // 
            // itemContainer39
            // 
            this.itemContainer39.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer39.Name = "itemContainer39";
            // 
            // itemContainer40
            // 
            this.itemContainer40.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer40.Name = "itemContainer40";
            this.itemContainer40.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem17});
            // 
            // controlContainerItem17
            // 
            this.controlContainerItem17.AllowItemResize = false;
            this.controlContainerItem17.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem17.Name = "controlContainerItem17";
            // 
            // itemContainer37
            // 
            this.itemContainer37.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainer37.ItemSpacing = 20;
            this.itemContainer37.Name = "itemContainer37";
            this.itemContainer37.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem16});
            // 
            // controlContainerItem16
            // 
            this.controlContainerItem16.AllowItemResize = false;
            this.controlContainerItem16.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem16.Name = "controlContainerItem16";
            // 
            // lblResourcesMain
            // 
            this.lblResourcesMain.Icon = ((System.Drawing.Icon)(resources.GetObject("lblResourcesMain.Icon")));
            this.lblResourcesMain.Name = "lblResourcesMain";
            this.lblResourcesMain.PaddingLeft = 8;
            // 
            // labelItem1
            // 
            this.labelItem1.Icon = ((System.Drawing.Icon)(resources.GetObject("labelItem1.Icon")));
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.PaddingLeft = 8;
            // 
            // labelItem2
            // 
            this.labelItem2.Icon = ((System.Drawing.Icon)(resources.GetObject("labelItem2.Icon")));
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.PaddingLeft = 8;
            // 
            // DlgOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 496);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tbcMain);
            this.Controls.Add(this.chartTypes);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(620, 530);
            this.Name = "DlgOptionsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=GALRORIA_OPTIONS_0";
            this.Text = "GALRORIA_OPTIONS_0";
            this.Controls.SetChildIndex(this.chartTypes, 0);
            this.Controls.SetChildIndex(this.tbcMain, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.wcfHeadPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbcMain)).EndInit();
            this.tbcMain.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.GeneralPanel.ResumeLayout(false);
            this.GeneralPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoSaveInterval)).EndInit();
            this.tabControlPanel6.ResumeLayout(false);
            this.ResourcesPanel.ResumeLayout(false);
            this.tabControlPanelPreferences.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ItemPanel chartTypes;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.ItemPanel GeneralPanel;
        private DevComponents.DotNetBar.TabItem tabGeneral;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel6;
        private DevComponents.DotNetBar.TabItem tabResources;
        private DevComponents.DotNetBar.LabelX lblDefaultPath;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDefaultPath;
        public DevComponents.DotNetBar.ButtonX btnDefaultPath;
        public DevComponents.DotNetBar.ButtonItem btnGeneral;
        public DevComponents.DotNetBar.ButtonItem btnResources;
        public DevComponents.DotNetBar.TabControl tbcMain;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ItemContainer itemContainer34;
        private DevComponents.DotNetBar.ItemContainer itemContainer41;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem18;
        private DevComponents.DotNetBar.ItemContainer itemContainer38;
        private DevComponents.DotNetBar.ItemContainer itemContainer39;
        private DevComponents.DotNetBar.ItemContainer itemContainer40;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem17;
        private DevComponents.DotNetBar.ItemContainer itemContainer37;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem16;
        private DevComponents.DotNetBar.LabelItem lblResourcesMain;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ItemPanel ResourcesPanel;
        public DevComponents.DotNetBar.ButtonX btnCheckForUpdates;
        public DevComponents.DotNetBar.ButtonX btnGoOnline;
        public DevComponents.DotNetBar.ButtonX btnAbout;
        private DevComponents.DotNetBar.ItemContainer itemContainer35;
        private DevComponents.DotNetBar.ItemContainer itemContainer36;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.LabelItem labelItem27;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.LabelItem labelItem28;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.LabelItem labelItem29;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.LabelItem labelItem31;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        public DevComponents.DotNetBar.LabelItem lblVersion;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        private DevComponents.DotNetBar.LabelX lblMinutes;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAutomaticFileSave;
        public DevComponents.Editors.IntegerInput autoSaveInterval;
        private DevComponents.DotNetBar.LabelX lblSystemRecoverySetting;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelPreferences;
        private DevComponents.DotNetBar.TabItem tabPreferences;
        public DevComponents.DotNetBar.ButtonItem btnPrefrences;
        private DevComponents.DotNetBar.LabelItem labelSepPreferences;
        private DevComponents.DotNetBar.ItemPanel itemPanelPreferences;
        private DevComponents.DotNetBar.LabelItem labelTagCommnetEditor;
        private DevComponents.DotNetBar.LabelItem labelSepPreferences1;
        public DevComponents.DotNetBar.CheckBoxItem chkHideTag;
        public DevComponents.DotNetBar.CheckBoxItem chkHideCommnet;
    }
}
