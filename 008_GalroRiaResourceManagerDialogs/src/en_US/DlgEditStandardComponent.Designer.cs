namespace GalroRia.ResourceManager.Dialogs.en_US
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    public class DlgEditStandardComponent : WCFBaseForm
    {
        public ButtonX btnOK;
        public ButtonX btnCancel;
        public LabelX lblDetails;
        public ButtonX btnOtherTypeNoSearch;
        public ButtonX btnTypeNoSearch;
        private LabelX lblTypeNo;
        private LabelX lblComponentName;
        public ButtonX btnDown;
        public ButtonX btnDelete;
        private ColumnHeader clTypeNo;
        private ColumnHeader clDetails;
        private LabelX lblSetOptionalUnit;
        public ComboBoxEx OtherTypeNo;
        public ComboBoxEx TypeNo;
        public TextBoxX ComponentName;
        public ListViewEx lstOptionalUnit;
        public TextBoxX Details;
        public ButtonX btnBrowseProgramFile;
        private PanelEx pnlControl;
        public ButtonX btnUp;
        public ButtonX btnAdd;
        public LabelX lblProgramFileName;
        public ListViewEx lstAccessory;
        private ColumnHeader clAccessoryTypeNo;
        private ColumnHeader clAccessoryDetails;
        private LabelX labelX1;
        private PanelEx pnlControlAccessory;
        public ButtonX btnAddAccessory;
        public ButtonX btnUpAccessory;
        public ButtonX btnDownAccessory;
        public ButtonX btnDeleteAccessory;
        public ButtonX btnPrevious;
        public DevComponents.DotNetBar.TabControl tabControl2;
        private TabControlPanel tabControlPanel2;
        public TabItem AccessoryTab;
        public TabItem OptionalUnitTab;
        private TabControlPanel tbcComponents;
        public TabItem ComponentsTab;
        public TabControlPanel tabControlPanel1;
        public ComboBoxEx ProgramFileName;
        public ButtonX btnEditProgramFile;
        private TabControlPanel tabControlPanel3;
        public System.Windows.Forms.TextBox txtComment;
        private LabelX labelX2;
        private TabItem CommentTab;
        private IContainer components = null;
        public DlgEditStandardComponent()
        {
            this.InitializeComponent();
            this.ComponentsTab.Tag = "TXT=COMPONENT_0";
            this.OptionalUnitTab.Tag = "TXT=OPTIONAL_UNIT_0";
            this.AccessoryTab.Tag = "TXT=ACCESSORY_0";
            this.CommentTab.Tag = "TXT=COMMENT_0";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgEditStandardComponent));
            this.OtherTypeNo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnBrowseProgramFile = new DevComponents.DotNetBar.ButtonX();
            this.lblProgramFileName = new DevComponents.DotNetBar.LabelX();
            this.Details = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDetails = new DevComponents.DotNetBar.LabelX();
            this.btnOtherTypeNoSearch = new DevComponents.DotNetBar.ButtonX();
            this.btnTypeNoSearch = new DevComponents.DotNetBar.ButtonX();
            this.TypeNo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblTypeNo = new DevComponents.DotNetBar.LabelX();
            this.ComponentName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblComponentName = new DevComponents.DotNetBar.LabelX();
            this.pnlControlAccessory = new DevComponents.DotNetBar.PanelEx();
            this.btnUpAccessory = new DevComponents.DotNetBar.ButtonX();
            this.btnDownAccessory = new DevComponents.DotNetBar.ButtonX();
            this.btnDeleteAccessory = new DevComponents.DotNetBar.ButtonX();
            this.btnAddAccessory = new DevComponents.DotNetBar.ButtonX();
            this.lstAccessory = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.clAccessoryTypeNo = new System.Windows.Forms.ColumnHeader();
            this.clAccessoryDetails = new System.Windows.Forms.ColumnHeader();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.pnlControl = new DevComponents.DotNetBar.PanelEx();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.lstOptionalUnit = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.clTypeNo = new System.Windows.Forms.ColumnHeader();
            this.clDetails = new System.Windows.Forms.ColumnHeader();
            this.lblSetOptionalUnit = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnPrevious = new DevComponents.DotNetBar.ButtonX();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.CommentTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbcComponents = new DevComponents.DotNetBar.TabControlPanel();
            this.ProgramFileName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ComponentsTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.AccessoryTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.OptionalUnitTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.btnEditProgramFile = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.pnlControlAccessory.SuspendLayout();
            this.pnlControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tbcComponents.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Size = new System.Drawing.Size(404, 35);
            this.lblFormDescription.Tag = "TXT=YOU_CAN_USE_THIS_DIALOG_T_0";
            this.lblFormDescription.Text = "YOU_CAN_USE_THIS_DIALOG_T_0";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Size = new System.Drawing.Size(197, 16);
            this.lblFromTopic.Tag = "TXT=COMPONENT_PROPERTIES_FOR_0;TXT=COMPONENT_PROPERTIES_FOR_1";
            this.lblFromTopic.Text = "COMPONENT_PROPERTIES_FOR_0";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(435, 3);
            // 
            // wcfHeadPanel
            // 
            this.wcfHeadPanel.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientAngle = 90;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Radial;
            this.wcfHeadPanel.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.wcfHeadPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.wcfHeadPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderRightWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderTopWidth = 1;
            this.wcfHeadPanel.Size = new System.Drawing.Size(502, 74);
            // 
            // OtherTypeNo
            // 
            this.OtherTypeNo.DisplayMember = "Text";
            this.OtherTypeNo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.OtherTypeNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OtherTypeNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OtherTypeNo.FormattingEnabled = true;
            this.OtherTypeNo.IntegralHeight = false;
            this.OtherTypeNo.ItemHeight = 14;
            this.OtherTypeNo.Location = new System.Drawing.Point(251, 68);
            this.OtherTypeNo.Name = "OtherTypeNo";
            this.OtherTypeNo.Size = new System.Drawing.Size(175, 20);
            this.OtherTypeNo.TabIndex = 3;
            // 
            // btnBrowseProgramFile
            // 
            this.btnBrowseProgramFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseProgramFile.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnBrowseProgramFile.ForeColor = System.Drawing.Color.Black;
            this.btnBrowseProgramFile.Location = new System.Drawing.Point(463, 256);
            this.btnBrowseProgramFile.Name = "btnBrowseProgramFile";
            this.btnBrowseProgramFile.Size = new System.Drawing.Size(28, 19);
            this.btnBrowseProgramFile.TabIndex = 6;
            this.btnBrowseProgramFile.Tag = "TXT=BROWSE_0";
            this.btnBrowseProgramFile.Text = "BROWSE_0";
            // 
            // lblProgramFileName
            // 
            this.lblProgramFileName.AutoSize = true;
            this.lblProgramFileName.BackColor = System.Drawing.Color.Transparent;
            this.lblProgramFileName.ForeColor = System.Drawing.Color.Black;
            this.lblProgramFileName.Location = new System.Drawing.Point(4, 237);
            this.lblProgramFileName.Name = "lblProgramFileName";
            this.lblProgramFileName.Size = new System.Drawing.Size(139, 15);
            this.lblProgramFileName.TabIndex = 34;
            this.lblProgramFileName.Tag = "TXT=PROGRAM_FILE_NAME_1";
            this.lblProgramFileName.Text = "PROGRAM_FILE_NAME_1";
            // 
            // Details
            // 
            this.Details.BackColor = System.Drawing.SystemColors.AppWorkspace;
            // 
            // 
            // 
            this.Details.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Details.Border.BorderBottomWidth = 5;
            this.Details.Border.BorderColor = System.Drawing.SystemColors.ControlText;
            this.Details.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Details.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Details.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Details.Border.Class = "TextBoxBorder";
            this.Details.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Details.Location = new System.Drawing.Point(4, 115);
            this.Details.Multiline = true;
            this.Details.Name = "Details";
            this.Details.ReadOnly = true;
            this.Details.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Details.Size = new System.Drawing.Size(487, 113);
            this.Details.TabIndex = 33;
            this.Details.TabStop = false;
            // 
            // lblDetails
            // 
            this.lblDetails.AutoSize = true;
            this.lblDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblDetails.ForeColor = System.Drawing.Color.Black;
            this.lblDetails.Location = new System.Drawing.Point(3, 95);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(61, 15);
            this.lblDetails.TabIndex = 32;
            this.lblDetails.Tag = "TXT=DETAILS_0";
            this.lblDetails.Text = "DETAILS_0";
            // 
            // btnOtherTypeNoSearch
            // 
            this.btnOtherTypeNoSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOtherTypeNoSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOtherTypeNoSearch.ForeColor = System.Drawing.Color.Black;
            this.btnOtherTypeNoSearch.Location = new System.Drawing.Point(431, 68);
            this.btnOtherTypeNoSearch.Name = "btnOtherTypeNoSearch";
            this.btnOtherTypeNoSearch.Size = new System.Drawing.Size(60, 21);
            this.btnOtherTypeNoSearch.TabIndex = 4;
            this.btnOtherTypeNoSearch.Tag = "TXT=SEARCH_0";
            this.btnOtherTypeNoSearch.Text = "SEARCH_0";
            // 
            // btnTypeNoSearch
            // 
            this.btnTypeNoSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTypeNoSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTypeNoSearch.ForeColor = System.Drawing.Color.Black;
            this.btnTypeNoSearch.Location = new System.Drawing.Point(185, 68);
            this.btnTypeNoSearch.Name = "btnTypeNoSearch";
            this.btnTypeNoSearch.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlF);
            this.btnTypeNoSearch.Size = new System.Drawing.Size(60, 21);
            this.btnTypeNoSearch.TabIndex = 2;
            this.btnTypeNoSearch.Tag = "TXT=SEARCH_0";
            this.btnTypeNoSearch.Text = "SEARCH_0";
            // 
            // TypeNo
            // 
            this.TypeNo.DisplayMember = "Text";
            this.TypeNo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.TypeNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.TypeNo.FormattingEnabled = true;
            this.TypeNo.IntegralHeight = false;
            this.TypeNo.ItemHeight = 14;
            this.TypeNo.Location = new System.Drawing.Point(4, 68);
            this.TypeNo.Name = "TypeNo";
            this.TypeNo.Size = new System.Drawing.Size(175, 20);
            this.TypeNo.TabIndex = 1;
            // 
            // lblTypeNo
            // 
            this.lblTypeNo.AutoSize = true;
            this.lblTypeNo.BackColor = System.Drawing.Color.Transparent;
            this.lblTypeNo.ForeColor = System.Drawing.Color.Black;
            this.lblTypeNo.Location = new System.Drawing.Point(4, 49);
            this.lblTypeNo.Name = "lblTypeNo";
            this.lblTypeNo.Size = new System.Drawing.Size(66, 15);
            this.lblTypeNo.TabIndex = 28;
            this.lblTypeNo.Tag = "TXT=TYPE_NO_1";
            this.lblTypeNo.Text = "TYPE_NO_1";
            // 
            // ComponentName
            // 
            // 
            // 
            // 
            this.ComponentName.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ComponentName.Border.BorderBottomWidth = 5;
            this.ComponentName.Border.BorderColor = System.Drawing.SystemColors.ControlText;
            this.ComponentName.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ComponentName.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ComponentName.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ComponentName.Border.Class = "TextBoxBorder";
            this.ComponentName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComponentName.Location = new System.Drawing.Point(4, 23);
            this.ComponentName.MaxLength = 50;
            this.ComponentName.Name = "ComponentName";
            this.ComponentName.Size = new System.Drawing.Size(487, 24);
            this.ComponentName.TabIndex = 0;
            // 
            // lblComponentName
            // 
            this.lblComponentName.AutoSize = true;
            this.lblComponentName.BackColor = System.Drawing.Color.Transparent;
            this.lblComponentName.ForeColor = System.Drawing.Color.Black;
            this.lblComponentName.Location = new System.Drawing.Point(4, 4);
            this.lblComponentName.Name = "lblComponentName";
            this.lblComponentName.Size = new System.Drawing.Size(124, 15);
            this.lblComponentName.TabIndex = 26;
            this.lblComponentName.Tag = "TXT=COMPONENT_NAME_2";
            this.lblComponentName.Text = "COMPONENT_NAME_2";
            // 
            // pnlControlAccessory
            // 
            this.pnlControlAccessory.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlControlAccessory.Controls.Add(this.btnUpAccessory);
            this.pnlControlAccessory.Controls.Add(this.btnDownAccessory);
            this.pnlControlAccessory.Controls.Add(this.btnDeleteAccessory);
            this.pnlControlAccessory.Controls.Add(this.btnAddAccessory);
            this.pnlControlAccessory.Location = new System.Drawing.Point(375, 1);
            this.pnlControlAccessory.Name = "pnlControlAccessory";
            this.pnlControlAccessory.Size = new System.Drawing.Size(121, 31);
            this.pnlControlAccessory.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlControlAccessory.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlControlAccessory.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlControlAccessory.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlControlAccessory.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlControlAccessory.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlControlAccessory.Style.GradientAngle = 90;
            this.pnlControlAccessory.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlControlAccessory.StyleMouseDown.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.pnlControlAccessory.StyleMouseDown.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.pnlControlAccessory.StyleMouseDown.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.pnlControlAccessory.StyleMouseDown.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.pnlControlAccessory.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlControlAccessory.StyleMouseOver.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground;
            this.pnlControlAccessory.StyleMouseOver.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground2;
            this.pnlControlAccessory.StyleMouseOver.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBorder;
            this.pnlControlAccessory.StyleMouseOver.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
            this.pnlControlAccessory.TabIndex = 25;
            this.pnlControlAccessory.ThemeAware = true;
            // 
            // btnUpAccessory
            // 
            this.btnUpAccessory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpAccessory.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnUpAccessory.Image = ((System.Drawing.Image)(resources.GetObject("btnUpAccessory.Image")));
            this.btnUpAccessory.Location = new System.Drawing.Point(63, 3);
            this.btnUpAccessory.Name = "btnUpAccessory";
            this.btnUpAccessory.Size = new System.Drawing.Size(24, 24);
            this.btnUpAccessory.TabIndex = 26;
            // 
            // btnDownAccessory
            // 
            this.btnDownAccessory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownAccessory.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDownAccessory.Image = ((System.Drawing.Image)(resources.GetObject("btnDownAccessory.Image")));
            this.btnDownAccessory.Location = new System.Drawing.Point(93, 3);
            this.btnDownAccessory.Name = "btnDownAccessory";
            this.btnDownAccessory.Size = new System.Drawing.Size(24, 24);
            this.btnDownAccessory.TabIndex = 25;
            // 
            // btnDeleteAccessory
            // 
            this.btnDeleteAccessory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeleteAccessory.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDeleteAccessory.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAccessory.Image")));
            this.btnDeleteAccessory.Location = new System.Drawing.Point(33, 3);
            this.btnDeleteAccessory.Name = "btnDeleteAccessory";
            this.btnDeleteAccessory.Size = new System.Drawing.Size(24, 24);
            this.btnDeleteAccessory.TabIndex = 24;
            // 
            // btnAddAccessory
            // 
            this.btnAddAccessory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddAccessory.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnAddAccessory.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAccessory.Image")));
            this.btnAddAccessory.Location = new System.Drawing.Point(4, 3);
            this.btnAddAccessory.Name = "btnAddAccessory";
            this.btnAddAccessory.Size = new System.Drawing.Size(24, 24);
            this.btnAddAccessory.TabIndex = 21;
            // 
            // lstAccessory
            // 
            // 
            // 
            // 
            this.lstAccessory.Border.Class = "ListViewBorder";
            this.lstAccessory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clAccessoryTypeNo,
            this.clAccessoryDetails});
            this.lstAccessory.FullRowSelect = true;
            this.lstAccessory.Location = new System.Drawing.Point(4, 38);
            this.lstAccessory.MultiSelect = false;
            this.lstAccessory.Name = "lstAccessory";
            this.lstAccessory.Size = new System.Drawing.Size(492, 251);
            this.lstAccessory.TabIndex = 13;
            this.lstAccessory.Tag = "TXT=SET_OPTIONAL_UNIT_0";
            this.lstAccessory.UseCompatibleStateImageBehavior = false;
            this.lstAccessory.View = System.Windows.Forms.View.Details;
            // 
            // clAccessoryTypeNo
            // 
            this.clAccessoryTypeNo.Tag = "TXT=TYPE_NO_2";
            this.clAccessoryTypeNo.Text = "TYPE_NO_2";
            this.clAccessoryTypeNo.Width = 113;
            // 
            // clAccessoryDetails
            // 
            this.clAccessoryDetails.Tag = "TXT=DETAILS_1";
            this.clAccessoryDetails.Text = "DETAILS_1";
            this.clAccessoryDetails.Width = 137;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(4, 4);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(150, 23);
            this.labelX1.TabIndex = 12;
            this.labelX1.Tag = "TXT=SET_ACCESSORY_0";
            this.labelX1.Text = "SET_ACCESSORY_0";
            // 
            // pnlControl
            // 
            this.pnlControl.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlControl.Controls.Add(this.btnUp);
            this.pnlControl.Controls.Add(this.btnDown);
            this.pnlControl.Controls.Add(this.btnAdd);
            this.pnlControl.Controls.Add(this.btnDelete);
            this.pnlControl.Location = new System.Drawing.Point(375, 1);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(121, 31);
            this.pnlControl.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlControl.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlControl.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlControl.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlControl.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlControl.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlControl.Style.GradientAngle = 90;
            this.pnlControl.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlControl.StyleMouseDown.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.pnlControl.StyleMouseDown.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.pnlControl.StyleMouseDown.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.pnlControl.StyleMouseDown.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.pnlControl.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlControl.StyleMouseOver.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground;
            this.pnlControl.StyleMouseOver.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground2;
            this.pnlControl.StyleMouseOver.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBorder;
            this.pnlControl.StyleMouseOver.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
            this.pnlControl.TabIndex = 18;
            this.pnlControl.ThemeAware = true;
            // 
            // btnUp
            // 
            this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.Location = new System.Drawing.Point(63, 3);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(24, 24);
            this.btnUp.TabIndex = 19;
            this.btnUp.Tag = "";
            // 
            // btnDown
            // 
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.Location = new System.Drawing.Point(93, 3);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(24, 24);
            this.btnDown.TabIndex = 15;
            this.btnDown.Tag = "";
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(3, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(24, 24);
            this.btnAdd.TabIndex = 18;
            this.btnAdd.Tag = "";
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(33, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(24, 24);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Tag = "";
            // 
            // lstOptionalUnit
            // 
            // 
            // 
            // 
            this.lstOptionalUnit.Border.Class = "ListViewBorder";
            this.lstOptionalUnit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clTypeNo,
            this.clDetails});
            this.lstOptionalUnit.FullRowSelect = true;
            this.lstOptionalUnit.Location = new System.Drawing.Point(4, 38);
            this.lstOptionalUnit.MultiSelect = false;
            this.lstOptionalUnit.Name = "lstOptionalUnit";
            this.lstOptionalUnit.Size = new System.Drawing.Size(492, 251);
            this.lstOptionalUnit.TabIndex = 11;
            this.lstOptionalUnit.Tag = "TXT=SET_OPTIONAL_UNIT_0";
            this.lstOptionalUnit.UseCompatibleStateImageBehavior = false;
            this.lstOptionalUnit.View = System.Windows.Forms.View.Details;
            // 
            // clTypeNo
            // 
            this.clTypeNo.Tag = "TXT=TYPE_NO_2";
            this.clTypeNo.Text = "TYPE_NO_2";
            this.clTypeNo.Width = 120;
            // 
            // clDetails
            // 
            this.clDetails.Tag = "TXT=DETAILS_1";
            this.clDetails.Text = "DETAILS_1";
            this.clDetails.Width = 86;
            // 
            // lblSetOptionalUnit
            // 
            this.lblSetOptionalUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblSetOptionalUnit.Location = new System.Drawing.Point(4, 4);
            this.lblSetOptionalUnit.Name = "lblSetOptionalUnit";
            this.lblSetOptionalUnit.Size = new System.Drawing.Size(150, 23);
            this.lblSetOptionalUnit.TabIndex = 10;
            this.lblSetOptionalUnit.Tag = "TXT=SET_OPTIONAL_UNIT_0";
            this.lblSetOptionalUnit.Text = "SET_OPTIONAL_UNIT_0:";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(344, 404);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Tag = "TXT=OK_0";
            this.btnOK.Text = "OK_0";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(425, 404);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // btnPrevious
            // 
            this.btnPrevious.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrevious.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnPrevious.ForeColor = System.Drawing.Color.Black;
            this.btnPrevious.Location = new System.Drawing.Point(263, 404);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(75, 23);
            this.btnPrevious.TabIndex = 3;
            this.btnPrevious.Tag = "TXT=PREVIOUS_0";
            this.btnPrevious.Text = "PREVIOUS_0";
            this.btnPrevious.Visible = false;
            // 
            // tabControl2
            // 
            this.tabControl2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tabControl2.CanReorderTabs = true;
            this.tabControl2.Controls.Add(this.tbcComponents);
            this.tabControl2.Controls.Add(this.tabControlPanel3);
            this.tabControl2.Controls.Add(this.tabControlPanel2);
            this.tabControl2.Controls.Add(this.tabControlPanel1);
            this.tabControl2.Location = new System.Drawing.Point(0, 80);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl2.SelectedTabIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(500, 318);
            this.tabControl2.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabControl2.TabIndex = 4;
            this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl2.Tabs.Add(this.ComponentsTab);
            this.tabControl2.Tabs.Add(this.OptionalUnitTab);
            this.tabControl2.Tabs.Add(this.AccessoryTab);
            this.tabControl2.Tabs.Add(this.CommentTab);
            this.tabControl2.TabStop = false;
            this.tabControl2.Tag = "TXT=COMPONENT_PROPERTIES_FOR_0";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.labelX2);
            this.tabControlPanel3.Controls.Add(this.txtComment);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(500, 296);
            // 
            // 
            // 
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 4;
            this.tabControlPanel3.TabItem = this.CommentTab;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            this.labelX2.Location = new System.Drawing.Point(11, 6);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(90, 15);
            this.labelX2.TabIndex = 28;
            this.labelX2.Tag = "TXT=DESCRIPTION_0";
            this.labelX2.Text = "DESCRIPTION_0";
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(10, 27);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(481, 257);
            this.txtComment.TabIndex = 0;
            // 
            // CommentTab
            // 
            this.CommentTab.AttachedControl = this.tabControlPanel3;
            this.CommentTab.Name = "CommentTab";
            this.CommentTab.Text = "COMMENT_0";
            // 
            // tbcComponents
            // 
            this.tbcComponents.Controls.Add(this.ProgramFileName);
            this.tbcComponents.Controls.Add(this.lblComponentName);
            this.tbcComponents.Controls.Add(this.OtherTypeNo);
            this.tbcComponents.Controls.Add(this.ComponentName);
            this.tbcComponents.Controls.Add(this.btnBrowseProgramFile);
            this.tbcComponents.Controls.Add(this.lblTypeNo);
            this.tbcComponents.Controls.Add(this.lblProgramFileName);
            this.tbcComponents.Controls.Add(this.TypeNo);
            this.tbcComponents.Controls.Add(this.Details);
            this.tbcComponents.Controls.Add(this.btnTypeNoSearch);
            this.tbcComponents.Controls.Add(this.lblDetails);
            this.tbcComponents.Controls.Add(this.btnOtherTypeNoSearch);
            this.tbcComponents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcComponents.Location = new System.Drawing.Point(0, 22);
            this.tbcComponents.Name = "tbcComponents";
            this.tbcComponents.Padding = new System.Windows.Forms.Padding(1);
            this.tbcComponents.Size = new System.Drawing.Size(500, 296);
            // 
            // 
            // 
            this.tbcComponents.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tbcComponents.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tbcComponents.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbcComponents.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tbcComponents.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbcComponents.Style.GradientAngle = 90;
            this.tbcComponents.TabIndex = 0;
            this.tbcComponents.TabItem = this.ComponentsTab;
            // 
            // ProgramFileName
            // 
            this.ProgramFileName.DisplayMember = "Text";
            this.ProgramFileName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ProgramFileName.FormattingEnabled = true;
            this.ProgramFileName.ItemHeight = 14;
            this.ProgramFileName.Location = new System.Drawing.Point(3, 256);
            this.ProgramFileName.Name = "ProgramFileName";
            this.ProgramFileName.Size = new System.Drawing.Size(457, 20);
            this.ProgramFileName.TabIndex = 36;
            // 
            // ComponentsTab
            // 
            this.ComponentsTab.AttachedControl = this.tbcComponents;
            this.ComponentsTab.Name = "ComponentsTab";
            this.ComponentsTab.Text = "COMPONENT_0";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.pnlControlAccessory);
            this.tabControlPanel2.Controls.Add(this.labelX1);
            this.tabControlPanel2.Controls.Add(this.lstAccessory);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(500, 296);
            // 
            // 
            // 
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 3;
            this.tabControlPanel2.TabItem = this.AccessoryTab;
            // 
            // AccessoryTab
            // 
            this.AccessoryTab.AttachedControl = this.tabControlPanel2;
            this.AccessoryTab.Name = "AccessoryTab";
            this.AccessoryTab.Tag = "TXT=MASTERSLAVE_SETTINGS_0";
            this.AccessoryTab.Text = "ACCESSORY_0";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.pnlControl);
            this.tabControlPanel1.Controls.Add(this.lblSetOptionalUnit);
            this.tabControlPanel1.Controls.Add(this.lstOptionalUnit);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(500, 296);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 2;
            this.tabControlPanel1.TabItem = this.OptionalUnitTab;
            // 
            // OptionalUnitTab
            // 
            this.OptionalUnitTab.AttachedControl = this.tabControlPanel1;
            this.OptionalUnitTab.Name = "OptionalUnitTab";
            this.OptionalUnitTab.Text = "OPTIONAL_UNIT_0";
            // 
            // btnEditProgramFile
            // 
            this.btnEditProgramFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditProgramFile.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnEditProgramFile.Enabled = false;
            this.btnEditProgramFile.Location = new System.Drawing.Point(0, 404);
            this.btnEditProgramFile.Name = "btnEditProgramFile";
            this.btnEditProgramFile.Size = new System.Drawing.Size(179, 23);
            this.btnEditProgramFile.TabIndex = 5;
            this.btnEditProgramFile.Tag = "TXT=EDIT_PROGRAM_FILE_0";
            this.btnEditProgramFile.Text = "EDIT_PROGRAM_FILE_0";
            // 
            // DlgEditStandardComponent
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(502, 438);
            this.Controls.Add(this.btnEditProgramFile);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(510, 465);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(510, 465);
            this.Name = "DlgEditStandardComponent";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=COMPONENT_PROPERTIES_FOR_0;TXT=COMPONENT_PROPERTIES_FOR_1";
            this.Text = "COMPONENT_PROPERTIES_FOR_0";
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.wcfHeadPanel, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.tabControl2, 0);
            this.Controls.SetChildIndex(this.btnEditProgramFile, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.pnlControlAccessory.ResumeLayout(false);
            this.pnlControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.tbcComponents.ResumeLayout(false);
            this.tbcComponents.PerformLayout();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
		}
    }
}
