using System;
using System.Reflection;
using System.Windows.Forms;

namespace GalroRia
{
    partial class frmWCFMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWCFMain));
            this.wcfBarManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.wcfErrorListDockSite = new DevComponents.DotNetBar.DockSite();
            this.ErrorListBar = new DevComponents.DotNetBar.Bar();
            this.pnlinfoWindowDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
            this.errorListView = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.infoWindowDockContainer = new DevComponents.DotNetBar.DockContainerItem();
            this.ElectricityConsumptionWindow = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer1 = new DevComponents.DotNetBar.PanelDockContainer();
            this.treeElectricityConsumption = new DevComponents.AdvTree.AdvTree();
            this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.ElectricDockContainerItem = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.wcfSystemConfigurationBar = new DevComponents.DotNetBar.Bar();
            this.pnlSystemConfigurationDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
            this.hScrollBarAdv1 = new DevComponents.DotNetBar.ScrollBar.HScrollBarAdv();
            this.vScrollBarAdv1 = new DevComponents.DotNetBar.VScrollBarAdv();
            this.pnlSysConfig = new DevComponents.DotNetBar.PanelEx();
            this.drawPanelSystemConfiguration = new GalroRia.Drawing.UI.DrawingPanel();
            this.wcfSystemConfigurationContainerItem = new DevComponents.DotNetBar.DockContainerItem();
            this.trvImageList = new System.Windows.Forms.ImageList(this.components);
            this.wcfProgramManagerDockSite = new DevComponents.DotNetBar.DockSite();
            this.wcfProgramManagerBar = new DevComponents.DotNetBar.Bar();
            this.pnlProgramManagerDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
            this.trvProgramManager = new System.Windows.Forms.TreeView();
            this.wcfProgramManagerContainerItem = new DevComponents.DotNetBar.DockContainerItem();
            this.wcfTCEListBar = new DevComponents.DotNetBar.Bar();
            this.pnlTCEDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
            this.TCEContainer = new TCE.Controls.TCEContainer();
            this.wcfTCEDockContainerItem = new DevComponents.DotNetBar.DockContainerItem();
            this.CrwBar = new DevComponents.DotNetBar.Bar();
            this.panelCRWDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
            this.crwdockContainerItem = new DevComponents.DotNetBar.DockContainerItem();
            this.wcfComponentListDocksite = new DevComponents.DotNetBar.DockSite();
            this.wcfComponentListBar = new DevComponents.DotNetBar.Bar();
            this.pnlComponentListDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
            this.sideBarComponentList = new DevComponents.DotNetBar.SideBar();
            this.mnuComponent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuLargeIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuSmallIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.sideBarComponentListPanel = new DevComponents.DotNetBar.SideBarPanelItem();
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.imageListMedium = new System.Windows.Forms.ImageList(this.components);
            this.sideBarCableListPanel = new DevComponents.DotNetBar.SideBarPanelItem();
            this.wcfComponentListContainerItem = new DevComponents.DotNetBar.DockContainerItem();
            this.wcfStatusBarDockSite = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.wcfRibbonMenuDockSite = new DevComponents.DotNetBar.DockSite();
            this.columnHeader3 = new DevComponents.AdvTree.ColumnHeader();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.wcfMenuToolbarDockSite = new DevComponents.DotNetBar.DockSite();
            this.wcfStatusBarDockContainer = new DevComponents.DotNetBar.DockContainerItem();
            this.wcfStstusBarContainerItem = new DevComponents.DotNetBar.DockContainerItem();
            this.wcfRibbonBar = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer23 = new DevComponents.DotNetBar.ItemContainer();
            this.mnuSysBtnShowConnectionDiagram = new DevComponents.DotNetBar.ButtonItem();
            this.mnuSysBtnShowBOM = new DevComponents.DotNetBar.ButtonItem();
            this.btnPreview = new DevComponents.DotNetBar.ButtonItem();
            this.btnExport = new DevComponents.DotNetBar.ButtonItem();
            this.mnuBtnTool = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer19 = new DevComponents.DotNetBar.ItemContainer();
            this.mnuViewBtnZoom = new DevComponents.DotNetBar.ButtonItem();
            this.btnZoom50 = new DevComponents.DotNetBar.ButtonItem();
            this.btnZoom75 = new DevComponents.DotNetBar.ButtonItem();
            this.btnZoom100 = new DevComponents.DotNetBar.ButtonItem();
            this.btnZoom150 = new DevComponents.DotNetBar.ButtonItem();
            this.btnZoom200 = new DevComponents.DotNetBar.ButtonItem();
            this.mnuBtnSystem = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer26 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer24 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer27 = new DevComponents.DotNetBar.ItemContainer();
            this.chkViewSysCfgComponentName = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkViewSysCfgProgramFileName = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkViewSysCfgTypeNo = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer28 = new DevComponents.DotNetBar.ItemContainer();
            this.chkViewBtnGrid = new DevComponents.DotNetBar.CheckBoxItem();
            this.mnuBtnView = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer22 = new DevComponents.DotNetBar.ItemContainer();
            this.mnuViewWindowBtnComponentListWindow = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.btnShowCRWWindow = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.mnuViewWindowBtnTagCommentWindow = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
            this.mnuViewWindowBtnProgMgrWindow = new DevComponents.DotNetBar.ButtonItem();
            this.mnuViewWindowBtnSysCfgWindow = new DevComponents.DotNetBar.ButtonItem();
            this.btnInfoWindow = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.mnuBtnEdit = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer14 = new DevComponents.DotNetBar.ItemContainer();
            this.mnuSysBtnEditComponent = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer21 = new DevComponents.DotNetBar.ItemContainer();
            this.mnuSysBtnEditProgramFile = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer12 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this.mnuEditBtnDelete = new DevComponents.DotNetBar.ButtonItem();
            this.btnUndo = new DevComponents.DotNetBar.ButtonItem();
            this.btnRedo = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this.mnuEditBtnClearSysConfig = new DevComponents.DotNetBar.ButtonItem();
            this.btnErrCheck = new DevComponents.DotNetBar.ButtonItem();
            this.btnPowerCheck = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonClipBoard = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer16 = new DevComponents.DotNetBar.ItemContainer();
            this.mnuEditBtnPaste = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer17 = new DevComponents.DotNetBar.ItemContainer();
            this.mnuEditBtnCut = new DevComponents.DotNetBar.ButtonItem();
            this.mnuEditBtnCopy = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonTabItemHome = new DevComponents.DotNetBar.RibbonTabItem();
            this.mnuHelpBtnHelp = new DevComponents.DotNetBar.ButtonItem();
            this.btnHelp = new DevComponents.DotNetBar.ButtonItem();
            this.btnReadme = new DevComponents.DotNetBar.ButtonItem();
            this.btnRevHist = new DevComponents.DotNetBar.ButtonItem();
            this.btnVerInfo = new DevComponents.DotNetBar.ButtonItem();
            this.btnSoftReg = new DevComponents.DotNetBar.ButtonItem();
            this.btnDownloadCenter = new DevComponents.DotNetBar.ButtonItem();
            this.btnContactUS = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpdateSetting = new DevComponents.DotNetBar.ButtonItem();
            this.btnCheckForUpdates = new DevComponents.DotNetBar.ButtonItem();
            this.btnAbout = new DevComponents.DotNetBar.ButtonItem();
            this.buttonChangeStyle = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleOffice2007Blue = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleOffice2007Black = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleOffice2007Silver = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleCustom = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.office2007StartButton1 = new DevComponents.DotNetBar.Office2007StartButton();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.mnuFileBtnNew = new DevComponents.DotNetBar.ButtonItem();
            this.newSystemConfigurationContainer = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.mnuFileNewBtnSysConfig0 = new DevComponents.DotNetBar.ButtonItem();
            this.mnuFileNewBtnSysConfig1 = new DevComponents.DotNetBar.ButtonItem();
            this.mnuFileNewBtnSysConfig2 = new DevComponents.DotNetBar.ButtonItem();
            this.mnuFileBtnOpen = new DevComponents.DotNetBar.ButtonItem();
            this.mnuFileBtnSave = new DevComponents.DotNetBar.ButtonItem();
            this.mnuFileBtnSaveAs = new DevComponents.DotNetBar.ButtonItem();
            this.mnuFileBtnProperties = new DevComponents.DotNetBar.ButtonItem();
            this.mnuFileBtnPrint = new DevComponents.DotNetBar.ButtonItem();
            this.mnuFileBtnClose = new DevComponents.DotNetBar.ButtonItem();
            this.mnuFileBtnExit = new DevComponents.DotNetBar.ButtonItem();
            this.mruFileContainer = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.btnConfigOptions = new DevComponents.DotNetBar.ButtonItem();
            this.btnExit = new DevComponents.DotNetBar.ButtonItem();
            this.qatCustomizeItem1 = new DevComponents.DotNetBar.QatCustomizeItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.wcfStatusBar = new DevComponents.DotNetBar.Bar();
            this.lblStatusBar = new DevComponents.DotNetBar.LabelItem();
            this.btnGridSettings = new DevComponents.DotNetBar.ButtonItem();
            this.zoomSlider = new DevComponents.DotNetBar.SliderItem();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.wcfBarManager)).BeginInit();
            this.wcfErrorListDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorListBar)).BeginInit();
            this.ErrorListBar.SuspendLayout();
            this.pnlinfoWindowDockContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ElectricityConsumptionWindow)).BeginInit();
            this.ElectricityConsumptionWindow.SuspendLayout();
            this.panelDockContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeElectricityConsumption)).BeginInit();
            this.dockSite1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wcfSystemConfigurationBar)).BeginInit();
            this.wcfSystemConfigurationBar.SuspendLayout();
            this.pnlSystemConfigurationDockContainer.SuspendLayout();
            this.pnlSysConfig.SuspendLayout();
            this.wcfProgramManagerDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wcfProgramManagerBar)).BeginInit();
            this.wcfProgramManagerBar.SuspendLayout();
            this.pnlProgramManagerDockContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wcfTCEListBar)).BeginInit();
            this.wcfTCEListBar.SuspendLayout();
            this.pnlTCEDockContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CrwBar)).BeginInit();
            this.CrwBar.SuspendLayout();
            this.wcfComponentListDocksite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wcfComponentListBar)).BeginInit();
            this.wcfComponentListBar.SuspendLayout();
            this.pnlComponentListDockContainer.SuspendLayout();
            this.mnuComponent.SuspendLayout();
            this.wcfRibbonBar.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wcfStatusBar)).BeginInit();
            this.SuspendLayout();
            // 
            // wcfBarManager
            // 
            this.wcfBarManager.AutoDispatchShortcuts.AddRange(new DevComponents.DotNetBar.eShortcut[] {
            DevComponents.DotNetBar.eShortcut.F1,
            DevComponents.DotNetBar.eShortcut.CtrlC,
            DevComponents.DotNetBar.eShortcut.CtrlA,
            DevComponents.DotNetBar.eShortcut.CtrlV,
            DevComponents.DotNetBar.eShortcut.CtrlX,
            DevComponents.DotNetBar.eShortcut.CtrlZ,
            DevComponents.DotNetBar.eShortcut.CtrlY,
            DevComponents.DotNetBar.eShortcut.Del,
            DevComponents.DotNetBar.eShortcut.Ins});
            this.wcfBarManager.BottomDockSite = this.wcfErrorListDockSite;
            this.wcfBarManager.EnableFullSizeDock = false;
            this.wcfBarManager.FillDockSite = this.dockSite1;
            this.wcfBarManager.Images = this.trvImageList;
            this.wcfBarManager.LeftDockSite = this.wcfProgramManagerDockSite;
            this.wcfBarManager.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.wcfBarManager.MenuDropShadow = DevComponents.DotNetBar.eMenuDropShadow.ManagerControlled;
            this.wcfBarManager.ParentForm = this;
            this.wcfBarManager.RightDockSite = this.wcfComponentListDocksite;
            this.wcfBarManager.ShowShortcutKeysInToolTips = true;
            this.wcfBarManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wcfBarManager.ToolbarBottomDockSite = this.wcfStatusBarDockSite;
            this.wcfBarManager.ToolbarLeftDockSite = this.dockSite5;
            this.wcfBarManager.ToolbarRightDockSite = this.dockSite6;
            this.wcfBarManager.TopDockSite = this.wcfRibbonMenuDockSite;
            this.wcfBarManager.UseGlobalColorScheme = true;
            // 
            // wcfErrorListDockSite
            // 
            this.wcfErrorListDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.wcfErrorListDockSite.Controls.Add(this.ErrorListBar);
            this.wcfErrorListDockSite.Controls.Add(this.ElectricityConsumptionWindow);
            this.wcfErrorListDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wcfErrorListDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.ErrorListBar, 666, 109),
            new DevComponents.DotNetBar.DocumentBarContainer(this.ElectricityConsumptionWindow, 666, 115)}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.wcfErrorListDockSite.Location = new System.Drawing.Point(249, 283);
            this.wcfErrorListDockSite.Name = "wcfErrorListDockSite";
            this.wcfErrorListDockSite.Size = new System.Drawing.Size(666, 230);
            this.wcfErrorListDockSite.TabIndex = 3;
            this.wcfErrorListDockSite.TabStop = false;
            // 
            // ErrorListBar
            // 
            this.ErrorListBar.AccessibleDescription = "DotNetBar Bar (ErrorListBar)";
            this.ErrorListBar.AccessibleName = "DotNetBar Bar";
            this.ErrorListBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.ErrorListBar.AutoSyncBarCaption = true;
            this.ErrorListBar.CanCustomize = false;
            this.ErrorListBar.CanHide = true;
            this.ErrorListBar.CloseSingleTab = true;
            this.ErrorListBar.Controls.Add(this.pnlinfoWindowDockContainer);
            this.ErrorListBar.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ErrorListBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.ErrorListBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.infoWindowDockContainer});
            this.ErrorListBar.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.ErrorListBar.Location = new System.Drawing.Point(0, 3);
            this.ErrorListBar.Name = "ErrorListBar";
            this.ErrorListBar.Size = new System.Drawing.Size(666, 109);
            this.ErrorListBar.Stretch = true;
            this.ErrorListBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ErrorListBar.TabIndex = 0;
            this.ErrorListBar.TabStop = false;
            this.ErrorListBar.Tag = "TXT=INFO_WINDOW_0";
            this.ErrorListBar.Text = "INFO_WINDOW_0";
            // 
            // pnlinfoWindowDockContainer
            // 
            this.pnlinfoWindowDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlinfoWindowDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlinfoWindowDockContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlinfoWindowDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlinfoWindowDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlinfoWindowDockContainer.Style.GradientAngle = 90;
            this.pnlinfoWindowDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlinfoWindowDockContainer.Controls.Add(this.errorListView);
            this.pnlinfoWindowDockContainer.Location = new System.Drawing.Point(3, 23);
            this.pnlinfoWindowDockContainer.Name = "pnlinfoWindowDockContainer";
            this.pnlinfoWindowDockContainer.Size = new System.Drawing.Size(660, 83);
            this.pnlinfoWindowDockContainer.TabIndex = 0;
            this.pnlinfoWindowDockContainer.Tag = "";
            // 
            // errorListView
            // 
            this.errorListView.Border.Class = "ListViewBorder";
            this.errorListView.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.errorListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.errorListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorListView.FullRowSelect = true;
            this.errorListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.errorListView.HideSelection = false;
            this.errorListView.Location = new System.Drawing.Point(0, 0);
            this.errorListView.MultiSelect = false;
            this.errorListView.Name = "errorListView";
            this.errorListView.Size = new System.Drawing.Size(660, 83);
            this.errorListView.TabIndex = 0;
            this.errorListView.UseCompatibleStateImageBehavior = false;
            this.errorListView.View = System.Windows.Forms.View.Details;
            this.errorListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.errorListView_MouseClick);
            this.errorListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.errorListView_MouseDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 1500;
            // 
            // infoWindowDockContainer
            // 
            this.infoWindowDockContainer.Control = this.pnlinfoWindowDockContainer;
            this.infoWindowDockContainer.Name = "infoWindowDockContainer";
            this.infoWindowDockContainer.Tag = "TXT=INFO_WINDOW_0";
            this.infoWindowDockContainer.Text = "INFO_WINDOW_0";
            this.infoWindowDockContainer.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // ElectricityConsumptionWindow
            // 
            this.ElectricityConsumptionWindow.AccessibleDescription = "DotNetBar Bar (ElectricityConsumptionWindow)";
            this.ElectricityConsumptionWindow.AccessibleName = "DotNetBar Bar";
            this.ElectricityConsumptionWindow.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.ElectricityConsumptionWindow.AutoSyncBarCaption = true;
            this.ElectricityConsumptionWindow.CanCustomize = false;
            this.ElectricityConsumptionWindow.CanHide = true;
            this.ElectricityConsumptionWindow.CloseSingleTab = true;
            this.ElectricityConsumptionWindow.Controls.Add(this.panelDockContainer1);
            this.ElectricityConsumptionWindow.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ElectricityConsumptionWindow.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.ElectricityConsumptionWindow.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ElectricDockContainerItem});
            this.ElectricityConsumptionWindow.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.ElectricityConsumptionWindow.Location = new System.Drawing.Point(0, 115);
            this.ElectricityConsumptionWindow.Name = "ElectricityConsumptionWindow";
            this.ElectricityConsumptionWindow.Size = new System.Drawing.Size(666, 115);
            this.ElectricityConsumptionWindow.Stretch = true;
            this.ElectricityConsumptionWindow.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ElectricityConsumptionWindow.TabIndex = 1;
            this.ElectricityConsumptionWindow.TabStop = false;
            this.ElectricityConsumptionWindow.Tag = "TXT=ELECTRICITY_CONSUMPTION_WINDOW";
            this.ElectricityConsumptionWindow.Text = "ELECTRICITY_CONSUMPTION_WINDOW";
            // 
            // panelDockContainer1
            // 
            this.panelDockContainer1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer1.Style.GradientAngle = 90;
            this.panelDockContainer1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer1.Controls.Add(this.treeElectricityConsumption);
            this.panelDockContainer1.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer1.Name = "panelDockContainer1";
            this.panelDockContainer1.Size = new System.Drawing.Size(660, 89);
            this.panelDockContainer1.TabIndex = 0;
            // 
            // treeElectricityConsumption
            // 
            this.treeElectricityConsumption.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.treeElectricityConsumption.AllowDrop = true;
            this.treeElectricityConsumption.BackColor = System.Drawing.SystemColors.Window;
            this.treeElectricityConsumption.BackgroundStyle.Class = "TreeBorderKey";
            this.treeElectricityConsumption.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeElectricityConsumption.Columns.Add(this.columnHeader2);
            this.treeElectricityConsumption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeElectricityConsumption.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.treeElectricityConsumption.GridColumnLines = false;
            this.treeElectricityConsumption.GridRowLines = true;
            this.treeElectricityConsumption.GroupNodeStyle = this.elementStyle2;
            this.treeElectricityConsumption.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.treeElectricityConsumption.Location = new System.Drawing.Point(0, 0);
            this.treeElectricityConsumption.Name = "treeElectricityConsumption";
            this.treeElectricityConsumption.NodeStyle = this.elementStyle1;
            this.treeElectricityConsumption.NodeStyleSelected = this.elementStyle3;
            this.treeElectricityConsumption.PathSeparator = ";";
            this.treeElectricityConsumption.Size = new System.Drawing.Size(660, 89);
            this.treeElectricityConsumption.Styles.Add(this.elementStyle1);
            this.treeElectricityConsumption.Styles.Add(this.elementStyle2);
            this.treeElectricityConsumption.Styles.Add(this.elementStyle3);
            this.treeElectricityConsumption.TabIndex = 1;
            this.treeElectricityConsumption.Text = "advTree1";
            this.treeElectricityConsumption.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.treeElectricityConsumption_NodeClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Text = "Column";
            this.columnHeader2.Width.Absolute = 150;
            //
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderBottomWidth = 1;
            this.elementStyle2.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle2.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderLeftWidth = 1;
            this.elementStyle2.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderRightWidth = 1;
            this.elementStyle2.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderTopWidth = 1;
            this.elementStyle2.CornerDiameter = 4;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Description = "Blue";
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 1;
            this.elementStyle2.PaddingLeft = 1;
            this.elementStyle2.PaddingRight = 1;
            this.elementStyle2.PaddingTop = 1;
            this.elementStyle2.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle3
            // 
            this.elementStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(236)))), ((int)(((byte)(243)))));
            this.elementStyle3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(187)))), ((int)(((byte)(210)))));
            this.elementStyle3.BackColorGradientAngle = 90;
            this.elementStyle3.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderBottomWidth = 1;
            this.elementStyle3.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle3.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderLeftWidth = 1;
            this.elementStyle3.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderRightWidth = 1;
            this.elementStyle3.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderTopWidth = 1;
            this.elementStyle3.CornerDiameter = 4;
            this.elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle3.Description = "Cyan";
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.PaddingBottom = 1;
            this.elementStyle3.PaddingLeft = 1;
            this.elementStyle3.PaddingRight = 1;
            this.elementStyle3.PaddingTop = 1;
            this.elementStyle3.TextColor = System.Drawing.Color.Black;
            // 
            // ElectricDockContainerItem
            // 
            this.ElectricDockContainerItem.Control = this.panelDockContainer1;
            this.ElectricDockContainerItem.Name = "ElectricDockContainerItem";
            this.ElectricDockContainerItem.Tag = "TXT=ELECTRICITY_CONSUMPTION_WINDOW";
            this.ElectricDockContainerItem.Text = "ELECTRICITY_CONSUMPTION_WINDOW";
            this.ElectricDockContainerItem.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Controls.Add(this.wcfSystemConfigurationBar);
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.wcfSystemConfigurationBar, 666, 124)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dockSite1.Location = new System.Drawing.Point(249, 159);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(666, 124);
            this.dockSite1.TabIndex = 8;
            this.dockSite1.TabStop = false;
            // 
            // wcfSystemConfigurationBar
            // 
            this.wcfSystemConfigurationBar.AccessibleDescription = "DotNetBar Bar (wcfSystemConfigurationBar)";
            this.wcfSystemConfigurationBar.AccessibleName = "DotNetBar Bar";
            this.wcfSystemConfigurationBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.wcfSystemConfigurationBar.AlwaysDisplayDockTab = true;
            this.wcfSystemConfigurationBar.AutoSyncBarCaption = true;
            this.wcfSystemConfigurationBar.CanCustomize = false;
            this.wcfSystemConfigurationBar.CanDockBottom = false;
            this.wcfSystemConfigurationBar.CanDockDocument = true;
            this.wcfSystemConfigurationBar.CanDockLeft = false;
            this.wcfSystemConfigurationBar.CanDockRight = false;
            this.wcfSystemConfigurationBar.CanDockTab = false;
            this.wcfSystemConfigurationBar.CanDockTop = false;
            this.wcfSystemConfigurationBar.CanHide = true;
            this.wcfSystemConfigurationBar.CanUndock = false;
            this.wcfSystemConfigurationBar.CloseSingleTab = true;
            this.wcfSystemConfigurationBar.Controls.Add(this.pnlSystemConfigurationDockContainer);
            this.wcfSystemConfigurationBar.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.wcfSystemConfigurationBar.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.wcfSystemConfigurationBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wcfSystemConfigurationContainerItem});
            this.wcfSystemConfigurationBar.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.wcfSystemConfigurationBar.Location = new System.Drawing.Point(0, 0);
            this.wcfSystemConfigurationBar.Name = "wcfSystemConfigurationBar";
            this.wcfSystemConfigurationBar.SelectedDockTab = 0;
            this.wcfSystemConfigurationBar.Size = new System.Drawing.Size(666, 124);
            this.wcfSystemConfigurationBar.Stretch = true;
            this.wcfSystemConfigurationBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wcfSystemConfigurationBar.TabIndex = 0;
            this.wcfSystemConfigurationBar.TabStop = false;
            this.wcfSystemConfigurationBar.Tag = "TXT=SYSTEM_CONFIGURATION_0";
            this.wcfSystemConfigurationBar.Text = "SYSTEM_CONFIGURATION_1";
            this.wcfSystemConfigurationBar.Closing += new DevComponents.DotNetBar.DotNetBarManager.BarClosingEventHandler(this.wcfSystemConfigurationBar_Closing);
            this.wcfSystemConfigurationBar.Click += new System.EventHandler(this.wcfSystemConfigurationBar_Click);
            this.wcfSystemConfigurationBar.Enter += new System.EventHandler(this.wcfSystemConfigurationBar_Click);
            this.wcfSystemConfigurationBar.GotFocus += new System.EventHandler(this.wcfSystemConfigurationBar_Click);
            // 
            // pnlSystemConfigurationDockContainer
            // 
            this.pnlSystemConfigurationDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSystemConfigurationDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlSystemConfigurationDockContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlSystemConfigurationDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSystemConfigurationDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSystemConfigurationDockContainer.Style.GradientAngle = 90;
            this.pnlSystemConfigurationDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlSystemConfigurationDockContainer.Controls.Add(this.hScrollBarAdv1);
            this.pnlSystemConfigurationDockContainer.Controls.Add(this.vScrollBarAdv1);
            this.pnlSystemConfigurationDockContainer.Controls.Add(this.pnlSysConfig);
            this.pnlSystemConfigurationDockContainer.Location = new System.Drawing.Point(3, 28);
            this.pnlSystemConfigurationDockContainer.Name = "pnlSystemConfigurationDockContainer";
            this.pnlSystemConfigurationDockContainer.Size = new System.Drawing.Size(660, 93);
            this.pnlSystemConfigurationDockContainer.TabIndex = 0;
            // 
            // hScrollBarAdv1
            // 
            this.hScrollBarAdv1.BackgroundStyle.Class = "";
            this.hScrollBarAdv1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBarAdv1.Location = new System.Drawing.Point(0, 76);
            this.hScrollBarAdv1.Name = "hScrollBarAdv1";
            this.hScrollBarAdv1.Size = new System.Drawing.Size(642, 17);
            this.hScrollBarAdv1.SmallChange = 5;
            this.hScrollBarAdv1.TabIndex = 1;
            this.hScrollBarAdv1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarAdv1_Scroll);
            // 
            // vScrollBarAdv1
            // 
            this.vScrollBarAdv1.BackgroundStyle.Class = "";
            this.vScrollBarAdv1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBarAdv1.Location = new System.Drawing.Point(642, 0);
            this.vScrollBarAdv1.Maximum = 109;
            this.vScrollBarAdv1.Name = "vScrollBarAdv1";
            this.vScrollBarAdv1.Size = new System.Drawing.Size(18, 93);
            this.vScrollBarAdv1.SmallChange = 5;
            this.vScrollBarAdv1.TabIndex = 2;
            this.vScrollBarAdv1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarAdv1_Scroll);
            // 
            // pnlSysConfig
            // 
            this.pnlSysConfig.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSysConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlSysConfig.Controls.Add(this.drawPanelSystemConfiguration);
            this.pnlSysConfig.Location = new System.Drawing.Point(0, 0);
            this.pnlSysConfig.Name = "pnlSysConfig";
            this.pnlSysConfig.Size = new System.Drawing.Size(2000, 1846);
            this.pnlSysConfig.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSysConfig.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.pnlSysConfig.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.pnlSysConfig.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlSysConfig.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.pnlSysConfig.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.pnlSysConfig.Style.GradientAngle = 90;
            this.pnlSysConfig.TabIndex = 3;
            this.pnlSysConfig.Text = "panelEx1";
            // 
            // drawPanelSystemConfiguration
            // 
            this.drawPanelSystemConfiguration.AllowDrop = true;
            this.drawPanelSystemConfiguration.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.drawPanelSystemConfiguration.GridColor = System.Drawing.Color.Black;
            this.drawPanelSystemConfiguration.GridSize = new System.Drawing.Size(10, 10);
            this.drawPanelSystemConfiguration.GridType = GalroRia.Drawing.DrawingEnum.GridTypes.Dot;
            this.drawPanelSystemConfiguration.Location = new System.Drawing.Point(0, 0);
            this.drawPanelSystemConfiguration.Name = "drawPanelSystemConfiguration";
            this.drawPanelSystemConfiguration.ScaleZoom = 1F;
            this.drawPanelSystemConfiguration.ScreenRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.drawPanelSystemConfiguration.ScrollRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.drawPanelSystemConfiguration.ShowGrid = true;
            this.drawPanelSystemConfiguration.ShowName = true;
            this.drawPanelSystemConfiguration.ShowProgramFileName = true;
            this.drawPanelSystemConfiguration.ShowType = true;
            this.drawPanelSystemConfiguration.Size = new System.Drawing.Size(2000, 1846);
            this.drawPanelSystemConfiguration.TabIndex = 0;
            this.drawPanelSystemConfiguration.DragEnter += new System.Windows.Forms.DragEventHandler(this.drawPanelSystemConfiguration_DragEnter);
            this.drawPanelSystemConfiguration.Enter += new System.EventHandler(this.wcfSystemConfigurationBar_Click);
            this.drawPanelSystemConfiguration.GotFocus += new System.EventHandler(this.wcfSystemConfigurationBar_Click);
            this.drawPanelSystemConfiguration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.drawPanelSystemConfiguration_KeyDown);
            this.drawPanelSystemConfiguration.MouseEnter += new System.EventHandler(this.drawPanelSystemConfiguration_MouseEnter);
            this.drawPanelSystemConfiguration.MouseLeave += new System.EventHandler(this.drawPanelSystemConfiguration_MouseLeave);
            // 
            // wcfSystemConfigurationContainerItem
            // 
            this.wcfSystemConfigurationContainerItem.Control = this.pnlSystemConfigurationDockContainer;
            this.wcfSystemConfigurationContainerItem.Name = "wcfSystemConfigurationContainerItem";
            this.wcfSystemConfigurationContainerItem.Tag = "TXT=SYSTEM_CONFIGURATION_1";
            this.wcfSystemConfigurationContainerItem.Text = "SYSTEM_CONFIGURATION_1";
            this.wcfSystemConfigurationContainerItem.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // trvImageList
            // 
            this.trvImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("trvImageList.ImageStream")));
            this.trvImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.trvImageList.Images.SetKeyName(0, "Configuration.ico");
            this.trvImageList.Images.SetKeyName(1, "Folderclose.ico");
            this.trvImageList.Images.SetKeyName(2, "FolderOpen.ico");
            this.trvImageList.Images.SetKeyName(3, "Sytem Configuration.ICO");
            // 
            // wcfProgramManagerDockSite
            // 
            this.wcfProgramManagerDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.wcfProgramManagerDockSite.Controls.Add(this.wcfProgramManagerBar);
            this.wcfProgramManagerDockSite.Controls.Add(this.wcfTCEListBar);
            this.wcfProgramManagerDockSite.Controls.Add(this.CrwBar);
            this.wcfProgramManagerDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.wcfProgramManagerDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.wcfProgramManagerBar, 241, 128),
            new DevComponents.DotNetBar.DocumentBarContainer(this.wcfTCEListBar, 241, 106),
            new DevComponents.DotNetBar.DocumentBarContainer(this.CrwBar, 241, 114)}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.wcfProgramManagerDockSite.Location = new System.Drawing.Point(5, 159);
            this.wcfProgramManagerDockSite.Name = "wcfProgramManagerDockSite";
            this.wcfProgramManagerDockSite.Size = new System.Drawing.Size(244, 354);
            this.wcfProgramManagerDockSite.TabIndex = 0;
            this.wcfProgramManagerDockSite.TabStop = false;
            // 
            // wcfProgramManagerBar
            // 
            this.wcfProgramManagerBar.AccessibleDescription = "DotNetBar Bar (wcfProgramManagerBar)";
            this.wcfProgramManagerBar.AccessibleName = "DotNetBar Bar";
            this.wcfProgramManagerBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.wcfProgramManagerBar.AutoSyncBarCaption = true;
            this.wcfProgramManagerBar.CanCustomize = false;
            this.wcfProgramManagerBar.CanHide = true;
            this.wcfProgramManagerBar.CloseSingleTab = true;
            this.wcfProgramManagerBar.Controls.Add(this.pnlProgramManagerDockContainer);
            this.wcfProgramManagerBar.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.wcfProgramManagerBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.wcfProgramManagerBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wcfProgramManagerContainerItem});
            this.wcfProgramManagerBar.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.wcfProgramManagerBar.Location = new System.Drawing.Point(0, 0);
            this.wcfProgramManagerBar.Name = "wcfProgramManagerBar";
            this.wcfProgramManagerBar.Size = new System.Drawing.Size(241, 128);
            this.wcfProgramManagerBar.Stretch = true;
            this.wcfProgramManagerBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wcfProgramManagerBar.TabIndex = 2;
            this.wcfProgramManagerBar.TabStop = false;
            this.wcfProgramManagerBar.Tag = "TXT=PROGRAM_MANAGER_0";
            this.wcfProgramManagerBar.Text = "PROGRAM_MANAGER_0";
            this.wcfProgramManagerBar.AutoHideDisplay += new DevComponents.DotNetBar.DotNetBarManager.AutoHideDisplayEventHandler(this.wcfProgramManagerBar_AutoHideDisplay);
            this.wcfProgramManagerBar.Click += new System.EventHandler(this.wcfProgramManagerBar_Click_1);
            this.wcfProgramManagerBar.Enter += new System.EventHandler(this.wcfProgramManagerBar_Enter);
            // 
            // pnlProgramManagerDockContainer
            // 
            this.pnlProgramManagerDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlProgramManagerDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlProgramManagerDockContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlProgramManagerDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlProgramManagerDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlProgramManagerDockContainer.Style.GradientAngle = 90;
            this.pnlProgramManagerDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlProgramManagerDockContainer.Controls.Add(this.trvProgramManager);
            this.pnlProgramManagerDockContainer.Location = new System.Drawing.Point(3, 23);
            this.pnlProgramManagerDockContainer.Name = "pnlProgramManagerDockContainer";
            this.pnlProgramManagerDockContainer.Size = new System.Drawing.Size(235, 102);
            this.pnlProgramManagerDockContainer.TabIndex = 0;
            // 
            // trvProgramManager
            // 
            this.trvProgramManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvProgramManager.ImageIndex = 1;
            this.trvProgramManager.ImageList = this.trvImageList;
            this.trvProgramManager.Location = new System.Drawing.Point(0, 0);
            this.trvProgramManager.Name = "trvProgramManager";
            this.trvProgramManager.SelectedImageIndex = 0;
            this.trvProgramManager.Size = new System.Drawing.Size(235, 102);
            this.trvProgramManager.TabIndex = 1;
            this.trvProgramManager.Click += new System.EventHandler(this.trvProgramManager_Click);
            this.trvProgramManager.Enter += new System.EventHandler(this.wcfProgramManagerBar_Click);
            // 
            // wcfProgramManagerContainerItem
            // 
            this.wcfProgramManagerContainerItem.Control = this.pnlProgramManagerDockContainer;
            this.wcfProgramManagerContainerItem.Name = "wcfProgramManagerContainerItem";
            this.wcfProgramManagerContainerItem.Tag = "TXT=PROGRAM_MANAGER_0";
            this.wcfProgramManagerContainerItem.Text = "PROGRAM_MANAGER_0";
            this.wcfProgramManagerContainerItem.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // wcfTCEListBar
            // 
            this.wcfTCEListBar.AccessibleDescription = "DotNetBar Bar (wcfTCEListBar)";
            this.wcfTCEListBar.AccessibleName = "DotNetBar Bar";
            this.wcfTCEListBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.wcfTCEListBar.AutoSyncBarCaption = true;
            this.wcfTCEListBar.CanCustomize = false;
            this.wcfTCEListBar.CanHide = true;
            this.wcfTCEListBar.CloseSingleTab = true;
            this.wcfTCEListBar.Controls.Add(this.pnlTCEDockContainer);
            this.wcfTCEListBar.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.wcfTCEListBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.wcfTCEListBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wcfTCEDockContainerItem});
            this.wcfTCEListBar.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.wcfTCEListBar.Location = new System.Drawing.Point(0, 131);
            this.wcfTCEListBar.Name = "wcfTCEListBar";
            this.wcfTCEListBar.Size = new System.Drawing.Size(241, 106);
            this.wcfTCEListBar.Stretch = true;
            this.wcfTCEListBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wcfTCEListBar.TabIndex = 1;
            this.wcfTCEListBar.TabNavigation = true;
            this.wcfTCEListBar.TabStop = false;
            this.wcfTCEListBar.Tag = "TXT=TAG_COMMENT_LIST_0";
            this.wcfTCEListBar.Text = "TAG_COMMENT_LIST_0";
            this.wcfTCEListBar.Click += new System.EventHandler(this.wcfTagCommentEditorBar_Click);
            this.wcfTCEListBar.Enter += new System.EventHandler(this.wcfTCEListBar_Enter);
            this.wcfTCEListBar.GotFocus += new System.EventHandler(this.wcfTagCommentEditorBar_Click);
            this.wcfTCEListBar.Leave += new System.EventHandler(this.wcfTCEListBar_Leave);
            // 
            // pnlTCEDockContainer
            // 
            this.pnlTCEDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlTCEDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlTCEDockContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlTCEDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlTCEDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlTCEDockContainer.Style.GradientAngle = 90;
            this.pnlTCEDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlTCEDockContainer.Controls.Add(this.TCEContainer);
            this.pnlTCEDockContainer.Location = new System.Drawing.Point(3, 23);
            this.pnlTCEDockContainer.Name = "pnlTCEDockContainer";
            this.pnlTCEDockContainer.Size = new System.Drawing.Size(235, 80);
            this.pnlTCEDockContainer.TabIndex = 2;
            // 
            // TCEContainer
            // 
            this.TCEContainer.BackColor = System.Drawing.Color.LightBlue;
            this.TCEContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TCEContainer.Location = new System.Drawing.Point(0, 0);
            this.TCEContainer.Name = "TCEContainer";
            this.TCEContainer.Size = new System.Drawing.Size(235, 80);
            this.TCEContainer.TabIndex = 0;
            // 
            // wcfTCEDockContainerItem
            // 
            this.wcfTCEDockContainerItem.Control = this.pnlTCEDockContainer;
            this.wcfTCEDockContainerItem.Name = "wcfTCEDockContainerItem";
            this.wcfTCEDockContainerItem.Tag = "TXT=TAG_COMMENT_LIST_0";
            this.wcfTCEDockContainerItem.Text = "TAG_COMMENT_LIST_0";
            this.wcfTCEDockContainerItem.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // CrwBar
            // 
            this.CrwBar.AccessibleDescription = "DotNetBar Bar (CrwBar)";
            this.CrwBar.AccessibleName = "DotNetBar Bar";
            this.CrwBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.CrwBar.AutoHide = true;
            this.CrwBar.AutoSyncBarCaption = true;
            this.CrwBar.CanCustomize = false;
            this.CrwBar.CanHide = true;
            this.CrwBar.CloseSingleTab = true;
            this.CrwBar.Controls.Add(this.panelCRWDockContainer);
            this.CrwBar.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CrwBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.CrwBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.crwdockContainerItem});
            this.CrwBar.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.CrwBar.Location = new System.Drawing.Point(0, 240);
            this.CrwBar.Name = "CrwBar";
            this.CrwBar.Size = new System.Drawing.Size(241, 114);
            this.CrwBar.Stretch = true;
            this.CrwBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.CrwBar.TabIndex = 3;
            this.CrwBar.TabStop = false;
            this.CrwBar.Tag = "TXT=CROSS_REFERENCE_0";
            this.CrwBar.Text = "CROSS_REFERENCE_0";
            this.CrwBar.Visible = false;
            // 
            // panelCRWDockContainer
            // 
            this.panelCRWDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelCRWDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelCRWDockContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelCRWDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelCRWDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelCRWDockContainer.Style.GradientAngle = 90;
            this.panelCRWDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelCRWDockContainer.Location = new System.Drawing.Point(3, 23);
            this.panelCRWDockContainer.Name = "panelCRWDockContainer";
            this.panelCRWDockContainer.Size = new System.Drawing.Size(235, 88);
            this.panelCRWDockContainer.TabIndex = 0;
            // 
            // crwdockContainerItem
            // 
            this.crwdockContainerItem.Control = this.panelCRWDockContainer;
            this.crwdockContainerItem.Name = "crwdockContainerItem";
            this.crwdockContainerItem.Tag = "TXT=CROSS_REFERENCE_0";
            this.crwdockContainerItem.Text = "CROSS_REFERENCE_0";
            this.crwdockContainerItem.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // wcfComponentListDocksite
            // 
            this.wcfComponentListDocksite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.wcfComponentListDocksite.Controls.Add(this.wcfComponentListBar);
            this.wcfComponentListDocksite.Dock = System.Windows.Forms.DockStyle.Right;
            this.wcfComponentListDocksite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.wcfComponentListBar, 225, 354)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.wcfComponentListDocksite.Location = new System.Drawing.Point(915, 159);
            this.wcfComponentListDocksite.Name = "wcfComponentListDocksite";
            this.wcfComponentListDocksite.Size = new System.Drawing.Size(228, 354);
            this.wcfComponentListDocksite.TabIndex = 1;
            this.wcfComponentListDocksite.TabStop = false;
            // 
            // wcfComponentListBar
            // 
            this.wcfComponentListBar.AccessibleDescription = "DotNetBar Bar (wcfComponentListBar)";
            this.wcfComponentListBar.AccessibleName = "DotNetBar Bar";
            this.wcfComponentListBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.wcfComponentListBar.AutoSyncBarCaption = true;
            this.wcfComponentListBar.CanCustomize = false;
            this.wcfComponentListBar.CanHide = true;
            this.wcfComponentListBar.CloseSingleTab = true;
            this.wcfComponentListBar.Controls.Add(this.pnlComponentListDockContainer);
            this.wcfComponentListBar.Enabled = false;
            this.wcfComponentListBar.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.wcfComponentListBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.wcfComponentListBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wcfComponentListContainerItem});
            this.wcfComponentListBar.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.wcfComponentListBar.Location = new System.Drawing.Point(3, 0);
            this.wcfComponentListBar.Name = "wcfComponentListBar";
            this.wcfComponentListBar.Size = new System.Drawing.Size(225, 354);
            this.wcfComponentListBar.Stretch = true;
            this.wcfComponentListBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wcfComponentListBar.TabIndex = 0;
            this.wcfComponentListBar.TabStop = false;
            this.wcfComponentListBar.Tag = "TXT=COMPONENT_LIST_0";
            this.wcfComponentListBar.Text = "COMPONENT_LIST_0";
            this.wcfComponentListBar.ItemClick += new System.EventHandler(this.wcfComponentListBar_ItemClick);
            this.wcfComponentListBar.AutoHideDisplay += new DevComponents.DotNetBar.DotNetBarManager.AutoHideDisplayEventHandler(this.wcfComponentListBar_AutoHideDisplay);
            this.wcfComponentListBar.Click += new System.EventHandler(this.wcfComponentListBar_Click);
            this.wcfComponentListBar.Enter += new System.EventHandler(this.wcfComponentListBar_Click);
            this.wcfComponentListBar.GotFocus += new System.EventHandler(this.wcfComponentListBar_Click);
            // 
            // pnlComponentListDockContainer
            // 
            this.pnlComponentListDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlComponentListDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlComponentListDockContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlComponentListDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlComponentListDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlComponentListDockContainer.Style.GradientAngle = 90;
            this.pnlComponentListDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlComponentListDockContainer.Controls.Add(this.sideBarComponentList);
            this.pnlComponentListDockContainer.Location = new System.Drawing.Point(3, 23);
            this.pnlComponentListDockContainer.Name = "pnlComponentListDockContainer";
            this.pnlComponentListDockContainer.Size = new System.Drawing.Size(219, 328);
            this.pnlComponentListDockContainer.TabIndex = 0;
            // 
            // sideBarComponentList
            // 
            this.sideBarComponentList.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.sideBarComponentList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.sideBarComponentList.BorderStyle = DevComponents.DotNetBar.eBorderType.None;
            this.sideBarComponentList.ContextMenuStrip = this.mnuComponent;
            this.sideBarComponentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideBarComponentList.ExpandedPanel = this.sideBarComponentListPanel;
            this.sideBarComponentList.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.sideBarComponentList.Images = this.imageListSmall;
            this.sideBarComponentList.ImagesMedium = this.imageListMedium;
            this.sideBarComponentList.Location = new System.Drawing.Point(0, 0);
            this.sideBarComponentList.Name = "sideBarComponentList";
            this.sideBarComponentList.Panels.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.sideBarComponentListPanel,
            this.sideBarCableListPanel});
            this.sideBarComponentList.Size = new System.Drawing.Size(219, 328);
            this.sideBarComponentList.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.sideBarComponentList.TabIndex = 1;
            this.sideBarComponentList.Tag = "TXT=COMPONENTS_1";
            this.sideBarComponentList.Text = "COMPONENTS_1";
            this.sideBarComponentList.UseNativeDragDrop = true;
            this.sideBarComponentList.Click += new System.EventHandler(this.sideBarComponentList_Click);
            // 
            // mnuComponent
            // 
            this.mnuComponent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuLargeIcons,
            this.cMenuSmallIcons});
            this.mnuComponent.Name = "mnuComponent";
            this.mnuComponent.Size = new System.Drawing.Size(162, 48);
            this.mnuComponent.Tag = "";
            // 
            // cMenuLargeIcons
            // 
            this.cMenuLargeIcons.Name = "cMenuLargeIcons";
            this.cMenuLargeIcons.Size = new System.Drawing.Size(161, 22);
            this.cMenuLargeIcons.Tag = "TXT=LARGE_ICONS_0";
            this.cMenuLargeIcons.Text = "LARGE_ICONS_0";
            this.cMenuLargeIcons.Click += new System.EventHandler(this.cMenuLargeIcons_Click);
            // 
            // cMenuSmallIcons
            // 
            this.cMenuSmallIcons.Name = "cMenuSmallIcons";
            this.cMenuSmallIcons.Size = new System.Drawing.Size(161, 22);
            this.cMenuSmallIcons.Tag = "TXT=SMALL_ICONS_0";
            this.cMenuSmallIcons.Text = "SMALL_ICONS_0";
            this.cMenuSmallIcons.Click += new System.EventHandler(this.cMenuSmallIcons_Click);
            // 
            // sideBarComponentListPanel
            // 
            this.sideBarComponentListPanel.FontBold = true;
            this.sideBarComponentListPanel.ItemImageSize = DevComponents.DotNetBar.eBarImageSize.Large;
            this.sideBarComponentListPanel.Name = "sideBarComponentListPanel";
            this.sideBarComponentListPanel.Tag = "TXT=COMPONENTS_1";
            this.sideBarComponentListPanel.Text = "COMPONENTS_1";
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "PLC.bmp");
            this.imageListSmall.Images.SetKeyName(1, "Operator Interface.bmp");
            this.imageListSmall.Images.SetKeyName(2, "Bar Code.bmp");
            // 
            // imageListMedium
            // 
            this.imageListMedium.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMedium.ImageStream")));
            this.imageListMedium.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMedium.Images.SetKeyName(0, "PLC.bmp");
            this.imageListMedium.Images.SetKeyName(1, "Operator Interface.bmp");
            this.imageListMedium.Images.SetKeyName(2, "Bar Code.bmp");
            // 
            // sideBarCableListPanel
            // 
            this.sideBarCableListPanel.FontBold = true;
            this.sideBarCableListPanel.ItemImageSize = DevComponents.DotNetBar.eBarImageSize.Large;
            this.sideBarCableListPanel.Name = "sideBarCableListPanel";
            this.sideBarCableListPanel.Tag = "TXT=OTHERS_0";
            this.sideBarCableListPanel.Text = "OTHERS_0";
            // 
            // wcfComponentListContainerItem
            // 
            this.wcfComponentListContainerItem.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.wcfComponentListContainerItem.Control = this.pnlComponentListDockContainer;
            this.wcfComponentListContainerItem.Name = "wcfComponentListContainerItem";
            this.wcfComponentListContainerItem.Tag = "TXT=COMPONENT_LIST_0";
            this.wcfComponentListContainerItem.Text = "COMPONENT_LIST_0";
            this.wcfComponentListContainerItem.VisibleChanged += new System.EventHandler(this.DockContainerItem_VisibleChanged);
            // 
            // wcfStatusBarDockSite
            // 
            this.wcfStatusBarDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.wcfStatusBarDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wcfStatusBarDockSite.Location = new System.Drawing.Point(5, 513);
            this.wcfStatusBarDockSite.Name = "wcfStatusBarDockSite";
            this.wcfStatusBarDockSite.Size = new System.Drawing.Size(1138, 0);
            this.wcfStatusBarDockSite.TabIndex = 7;
            this.wcfStatusBarDockSite.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.Location = new System.Drawing.Point(249, 159);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 354);
            this.dockSite5.TabIndex = 4;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point(915, 159);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 354);
            this.dockSite6.TabIndex = 5;
            this.dockSite6.TabStop = false;
            // 
            // wcfRibbonMenuDockSite
            // 
            this.wcfRibbonMenuDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.wcfRibbonMenuDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.wcfRibbonMenuDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.wcfRibbonMenuDockSite.Location = new System.Drawing.Point(249, 159);
            this.wcfRibbonMenuDockSite.Name = "wcfRibbonMenuDockSite";
            this.wcfRibbonMenuDockSite.Size = new System.Drawing.Size(666, 0);
            this.wcfRibbonMenuDockSite.TabIndex = 2;
            this.wcfRibbonMenuDockSite.TabStop = false;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Text = "Column";
            this.columnHeader3.Width.Absolute = 150;
            // 
            // elementStyle4
            // 
            this.elementStyle4.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle4.Name = "elementStyle4";
            this.elementStyle4.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // wcfMenuToolbarDockSite
            // 
            this.wcfMenuToolbarDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.wcfMenuToolbarDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.wcfMenuToolbarDockSite.Location = new System.Drawing.Point(249, 159);
            this.wcfMenuToolbarDockSite.Name = "wcfMenuToolbarDockSite";
            this.wcfMenuToolbarDockSite.Size = new System.Drawing.Size(666, 0);
            this.wcfMenuToolbarDockSite.TabIndex = 6;
            this.wcfMenuToolbarDockSite.TabStop = false;
            // 
            // wcfStatusBarDockContainer
            // 
            this.wcfStatusBarDockContainer.Name = "wcfStatusBarDockContainer";
            // 
            // wcfStstusBarContainerItem
            // 
            this.wcfStstusBarContainerItem.Name = "wcfStstusBarContainerItem";
            this.wcfStstusBarContainerItem.Text = "Status Bar";
            // 
            // wcfRibbonBar
            // 
            this.wcfRibbonBar.AutoSize = true;
            this.wcfRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wcfRibbonBar.CaptionVisible = true;
            this.wcfRibbonBar.Controls.Add(this.ribbonPanel1);
            this.wcfRibbonBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.wcfRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabItemHome,
            this.mnuHelpBtnHelp,
            this.buttonChangeStyle});
            this.wcfRibbonBar.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.wcfRibbonBar.Location = new System.Drawing.Point(5, 1);
            this.wcfRibbonBar.Name = "wcfRibbonBar";
            this.wcfRibbonBar.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.wcfRibbonBar.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.office2007StartButton1,
            this.qatCustomizeItem1});
            this.wcfRibbonBar.Size = new System.Drawing.Size(1138, 158);
            this.wcfRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.wcfRibbonBar.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.wcfRibbonBar.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.wcfRibbonBar.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.wcfRibbonBar.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.wcfRibbonBar.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.wcfRibbonBar.SystemText.QatDialogAddButton = "&Add >>";
            this.wcfRibbonBar.SystemText.QatDialogCancelButton = "Cancel";
            this.wcfRibbonBar.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.wcfRibbonBar.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.wcfRibbonBar.SystemText.QatDialogOkButton = "OK";
            this.wcfRibbonBar.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.wcfRibbonBar.SystemText.QatDialogRemoveButton = "&Remove";
            this.wcfRibbonBar.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.wcfRibbonBar.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.wcfRibbonBar.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.wcfRibbonBar.TabGroupHeight = 14;
            this.wcfRibbonBar.TabIndex = 18;
            this.wcfRibbonBar.Tag = "TXT=";
            this.wcfRibbonBar.BeforeCustomizeMenuPopup += new DevComponents.DotNetBar.CustomizeMenuPopupEventHandler(this.wcfRibbonBar_BeforeCustomizeMenuPopup);
            this.wcfRibbonBar.BeforeQatCustomizeDialog += new DevComponents.DotNetBar.QatCustomizeDialogEventHandler(this.wcfRibbonBar_BeforeQatCustomizeDialog);
            this.wcfRibbonBar.Click += new System.EventHandler(this.wcfRibbonBar_Click);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPanel1.Controls.Add(this.ribbonBar2);
            this.ribbonPanel1.Controls.Add(this.mnuBtnTool);
            this.ribbonPanel1.Controls.Add(this.mnuBtnSystem);
            this.ribbonPanel1.Controls.Add(this.mnuBtnView);
            this.ribbonPanel1.Controls.Add(this.mnuBtnEdit);
            this.ribbonPanel1.Controls.Add(this.ribbonClipBoard);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(1138, 100);
            this.ribbonPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.ribbonPanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.ribbonPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.ribbonPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.ribbonPanel1.Style.BorderBottomColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.ribbonPanel1.Style.BorderBottomWidth = 1;
            this.ribbonPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.ribbonPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.ribbonPanel1.Style.BorderLeftColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.ribbonPanel1.Style.BorderLeftWidth = 1;
            this.ribbonPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.ribbonPanel1.Style.BorderRightColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.ribbonPanel1.Style.BorderRightWidth = 1;
            this.ribbonPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.ribbonPanel1.Style.BorderTopColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.ribbonPanel1.Style.BorderTopWidth = 1;
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.AutoOverflowEnabled = true;
            this.ribbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.ContainerControlProcessDialogKey = true;
            this.ribbonBar2.DialogLauncherVisible = true;
            this.ribbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer23});
            this.ribbonBar2.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ribbonBar2.Location = new System.Drawing.Point(1045, 0);
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Size = new System.Drawing.Size(218, 97);
            this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar2.TabIndex = 6;
            this.ribbonBar2.Tag = "TXT=OUTPUT_0";
            this.ribbonBar2.Text = "OUTPUT_0";
            this.ribbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer23
            // 
            this.itemContainer23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer23.ItemSpacing = 10;
            this.itemContainer23.Name = "itemContainer23";
            this.itemContainer23.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuSysBtnShowConnectionDiagram,
            this.mnuSysBtnShowBOM});
            // 
            // mnuSysBtnShowConnectionDiagram
            // 
            this.mnuSysBtnShowConnectionDiagram.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuSysBtnShowConnectionDiagram.Enabled = false;
            this.mnuSysBtnShowConnectionDiagram.Image = ((System.Drawing.Image)(resources.GetObject("mnuSysBtnShowConnectionDiagram.Image")));
            this.mnuSysBtnShowConnectionDiagram.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.mnuSysBtnShowConnectionDiagram.Name = "mnuSysBtnShowConnectionDiagram";
            this.mnuSysBtnShowConnectionDiagram.Tag = "TXT=SHOW_CONNECTION_DIAGRAM_0;SBT=SHOW_THE_CONNECTION_DIAGR_0;TTP=SHOW_CONNECTION_DIAGRAM_1";
            this.mnuSysBtnShowConnectionDiagram.Text = "CONNECTION_DIAGRAM_0";
            this.mnuSysBtnShowConnectionDiagram.Click += new System.EventHandler(this.mnuSysBtnShowConnectionDiagram_Click);
            // 
            // mnuSysBtnShowBOM
            // 
            this.mnuSysBtnShowBOM.AutoExpandOnClick = true;
            this.mnuSysBtnShowBOM.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuSysBtnShowBOM.Image = ((System.Drawing.Image)(resources.GetObject("mnuSysBtnShowBOM.Image")));
            this.mnuSysBtnShowBOM.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.mnuSysBtnShowBOM.Name = "mnuSysBtnShowBOM";
            this.mnuSysBtnShowBOM.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPreview,
            this.btnExport});
            this.mnuSysBtnShowBOM.Tag = "TXT=BOM_0;SBT=SHOW_BOM_OF_THE_EDITING_S_0;TTP=SHOW_BOM_1";
            this.mnuSysBtnShowBOM.Text = "BOM_0";
            // 
            // btnPreview
            // 
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Tag = "TXT=PREVIEW_0;SBT=SHOW_BOM_IN_HTML_0;TTP=SHOW_BOM_IN_HTML_0";
            this.btnPreview.Text = "PREVIEW_0";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnExport
            // 
            this.btnExport.Name = "btnExport";
            this.btnExport.Tag = "TXT=EXPORT_0;SBT=SHOW_BOM_IN_CSV_0;TTP=SHOW_BOM_IN_CSV_0";
            this.btnExport.Text = "EXPORT_0";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // mnuBtnTool
            // 
            this.mnuBtnTool.AutoOverflowEnabled = true;
            this.mnuBtnTool.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mnuBtnTool.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mnuBtnTool.ContainerControlProcessDialogKey = true;
            this.mnuBtnTool.DialogLauncherVisible = true;
            this.mnuBtnTool.Dock = System.Windows.Forms.DockStyle.Left;
            this.mnuBtnTool.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer19});
            this.mnuBtnTool.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.mnuBtnTool.Location = new System.Drawing.Point(966, 0);
            this.mnuBtnTool.Name = "mnuBtnTool";
            this.mnuBtnTool.ShowShortcutKeysInToolTips = true;
            this.mnuBtnTool.Size = new System.Drawing.Size(79, 97);
            this.mnuBtnTool.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.mnuBtnTool.TabIndex = 4;
            this.mnuBtnTool.Tag = "TXT=ZOOM_0";
            this.mnuBtnTool.Text = "ZOOM_0";
            this.mnuBtnTool.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mnuBtnTool.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer19
            // 
            this.itemContainer19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer19.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer19.Name = "itemContainer19";
            this.itemContainer19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuViewBtnZoom});
            // 
            // mnuViewBtnZoom
            // 
            this.mnuViewBtnZoom.AutoExpandOnClick = true;
            this.mnuViewBtnZoom.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuViewBtnZoom.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewBtnZoom.Image")));
            this.mnuViewBtnZoom.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.mnuViewBtnZoom.Name = "mnuViewBtnZoom";
            this.mnuViewBtnZoom.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnZoom50,
            this.btnZoom75,
            this.btnZoom100,
            this.btnZoom150,
            this.btnZoom200});
            this.mnuViewBtnZoom.Tag = "TXT=ZOOM_0;SBT=ZOOM_1;TTP=ZOOM_1";
            this.mnuViewBtnZoom.Text = "ZOOM_0";
            // 
            // btnZoom50
            // 
            this.btnZoom50.Name = "btnZoom50";
            this.btnZoom50.OptionGroup = "ZoomChecked";
            this.btnZoom50.Tag = "TXT=ZOOM_50_0;SBT=ZOOM_THE_SYSTEM_CONFIGURA_0;TTP=ZOOM_50_1";
            this.btnZoom50.Text = "ZOOM_50_0";
            this.btnZoom50.Click += new System.EventHandler(this.btnZoom50_Click);
            // 
            // btnZoom75
            // 
            this.btnZoom75.Name = "btnZoom75";
            this.btnZoom75.OptionGroup = "ZoomChecked";
            this.btnZoom75.Tag = "TXT=ZOOM_75_0;SBT=ZOOM_THE_SYSTEM_CONFIGURA_1;TTP=ZOOM_75_1";
            this.btnZoom75.Text = "ZOOM_75_0";
            this.btnZoom75.Click += new System.EventHandler(this.btnZoom75_Click);
            // 
            // btnZoom100
            // 
            this.btnZoom100.Name = "btnZoom100";
            this.btnZoom100.OptionGroup = "ZoomChecked";
            this.btnZoom100.Tag = "TXT=ZOOM_100_0;SBT=ZOOM_THE_SYSTEM_CONFIGURA_2;;TTP=ZOOM_100_1";
            this.btnZoom100.Text = "ZOOM_100_0";
            this.btnZoom100.Click += new System.EventHandler(this.btnZoom100_Click);
            // 
            // btnZoom150
            // 
            this.btnZoom150.Name = "btnZoom150";
            this.btnZoom150.OptionGroup = "ZoomChecked";
            this.btnZoom150.Tag = "TXT=ZOOM_150_0;SBT=ZOOM_THE_SYSTEM_CONFIGURA_3;TTP=ZOOM_150_1";
            this.btnZoom150.Text = "ZOOM_150_0";
            this.btnZoom150.Click += new System.EventHandler(this.btnZoom150_Click);
            // 
            // btnZoom200
            // 
            this.btnZoom200.Name = "btnZoom200";
            this.btnZoom200.OptionGroup = "ZoomChecked";
            this.btnZoom200.Tag = "TXT=ZOOM_200_0;SBT=ZOOM_THE_SYSTEM_CONFIGURA_4;TTP=ZOOM_200_1";
            this.btnZoom200.Text = "ZOOM_200_0";
            this.btnZoom200.Click += new System.EventHandler(this.btnZoom200_Click);
            // 
            // mnuBtnSystem
            // 
            this.mnuBtnSystem.AutoOverflowEnabled = true;
            this.mnuBtnSystem.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mnuBtnSystem.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mnuBtnSystem.ContainerControlProcessDialogKey = true;
            this.mnuBtnSystem.DialogLauncherVisible = true;
            this.mnuBtnSystem.Dock = System.Windows.Forms.DockStyle.Left;
            this.mnuBtnSystem.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer26});
            this.mnuBtnSystem.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.mnuBtnSystem.Location = new System.Drawing.Point(859, 0);
            this.mnuBtnSystem.Name = "mnuBtnSystem";
            this.mnuBtnSystem.ShowShortcutKeysInToolTips = true;
            this.mnuBtnSystem.Size = new System.Drawing.Size(107, 97);
            this.mnuBtnSystem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.mnuBtnSystem.TabIndex = 3;
            this.mnuBtnSystem.Tag = "TXT=SHOW_HIDE_0";
            this.mnuBtnSystem.Text = "SHOW_HIDE_0";
            this.mnuBtnSystem.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mnuBtnSystem.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer26
            // 
            this.itemContainer26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer26.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer26.Name = "itemContainer26";
            this.itemContainer26.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer24});
            // 
            // itemContainer24
            // 
            this.itemContainer24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer24.Name = "itemContainer24";
            this.itemContainer24.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer27,
            this.itemContainer28});
            // 
            // itemContainer27
            // 
            this.itemContainer27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer27.ItemSpacing = 2;
            this.itemContainer27.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer27.Name = "itemContainer27";
            this.itemContainer27.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkViewSysCfgComponentName,
            this.chkViewSysCfgProgramFileName,
            this.chkViewSysCfgTypeNo});
            this.itemContainer27.Tag = "TXT=COMPONENT_NAME_0;SBT=SHOW_OR_HIDE_THE_COMPONEN_1";
            this.itemContainer27.Text = "COMPONENT_NAME_0";
            // 
            // chkViewSysCfgComponentName
            // 
            this.chkViewSysCfgComponentName.Name = "chkViewSysCfgComponentName";
            this.chkViewSysCfgComponentName.Tag = "TXT=COMPONENT_NAME_0;SBT=SHOW_OR_HIDE_THE_COMPONEN_1;TTP=SHOW_OR_HIDE_THE_COMPONEN_1";
            this.chkViewSysCfgComponentName.Text = "COMPONENT_NAME_0";
            this.chkViewSysCfgComponentName.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkViewSysCfgComponentName_CheckedChanged);
            // 
            // chkViewSysCfgProgramFileName
            // 
            this.chkViewSysCfgProgramFileName.Name = "chkViewSysCfgProgramFileName";
            this.chkViewSysCfgProgramFileName.Tag = "TXT=PROGRAM_FILE_NAME_0;SBT=SHOW_OR_HIDE_THE_PROGRAM_1;TTP=SHOW_OR_HIDE_THE_PROGRAM_1";
            this.chkViewSysCfgProgramFileName.Text = "PROGRAM_FILE_NAME_0";
            this.chkViewSysCfgProgramFileName.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkViewSysCfgProgramFileName_CheckedChanged);
            // 
            // chkViewSysCfgTypeNo
            // 
            this.chkViewSysCfgTypeNo.Name = "chkViewSysCfgTypeNo";
            this.chkViewSysCfgTypeNo.Tag = "TXT=TYPE_NO_0;SBT=SHOW_OR_HIDE_THE_TYPE_NO_0;TTP=SHOW_OR_HIDE_THE_TYPE_NO_0";
            this.chkViewSysCfgTypeNo.Text = "TYPE_NO_0";
            this.chkViewSysCfgTypeNo.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkViewSysCfgTypeNo_CheckedChanged);
            // 
            // itemContainer28
            // 
            this.itemContainer28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer28.ItemSpacing = 10;
            this.itemContainer28.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer28.Name = "itemContainer28";
            this.itemContainer28.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkViewBtnGrid});
            // 
            // chkViewBtnGrid
            // 
            this.chkViewBtnGrid.Name = "chkViewBtnGrid";
            this.chkViewBtnGrid.Tag = "TXT=GRID_0;SBT=SHOW_OR_HIDE_THE_GRID_0;TTP=SHOW_OR_HIDE_THE_GRID_0";
            this.chkViewBtnGrid.Text = "GRID_0";
            this.chkViewBtnGrid.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkViewBtnGrid_CheckedChanged);
            // 
            // mnuBtnView
            // 
            this.mnuBtnView.AutoOverflowEnabled = true;
            this.mnuBtnView.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mnuBtnView.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mnuBtnView.ContainerControlProcessDialogKey = true;
            this.mnuBtnView.DialogLauncherVisible = true;
            this.mnuBtnView.Dock = System.Windows.Forms.DockStyle.Left;
            this.mnuBtnView.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer22,
            this.itemContainer9,
            this.itemContainer8,
            this.itemContainer15,
            this.itemContainer7});
            this.mnuBtnView.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.mnuBtnView.Location = new System.Drawing.Point(494, 0);
            this.mnuBtnView.Name = "mnuBtnView";
            this.mnuBtnView.ShowShortcutKeysInToolTips = true;
            this.mnuBtnView.ShowToolTips = false;
            this.mnuBtnView.Size = new System.Drawing.Size(365, 97);
            this.mnuBtnView.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.mnuBtnView.TabIndex = 2;
            this.mnuBtnView.Tag = "TXT=WORKSPACE_0";
            this.mnuBtnView.Text = "WORKSPACE_0";
            this.mnuBtnView.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mnuBtnView.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer22
            // 
            this.itemContainer22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer22.ItemSpacing = 10;
            this.itemContainer22.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer22.Name = "itemContainer22";
            this.itemContainer22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuViewWindowBtnComponentListWindow});
            // 
            // mnuViewWindowBtnComponentListWindow
            // 
            this.mnuViewWindowBtnComponentListWindow.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuViewWindowBtnComponentListWindow.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewWindowBtnComponentListWindow.Image")));
            this.mnuViewWindowBtnComponentListWindow.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.mnuViewWindowBtnComponentListWindow.Name = "mnuViewWindowBtnComponentListWindow";
            this.mnuViewWindowBtnComponentListWindow.Tag = "TXT=COMPONENT_LIST_WINDOW_0;SBT=SHOW_OR_HIDE_THE_COMPONEN_0;TTP=SHOW_OR_HIDE_THE_COMPONEN_0";
            this.mnuViewWindowBtnComponentListWindow.Text = "COMPONENT LIST";
            this.mnuViewWindowBtnComponentListWindow.Click += new System.EventHandler(this.mnuViewWindowBtnComponentListWindow_Click);
            // 
            // itemContainer9
            // 
            this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.ItemSpacing = 10;
            this.itemContainer9.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnShowCRWWindow});
            // 
            // btnShowCRWWindow
            // 
            this.btnShowCRWWindow.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnShowCRWWindow.Image = ((System.Drawing.Image)(resources.GetObject("btnShowCRWWindow.Image")));
            this.btnShowCRWWindow.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnShowCRWWindow.Name = "btnShowCRWWindow";
            this.btnShowCRWWindow.Tag = "TXT=CROSS_REFERENCE_0;SBT=SHOW_OR_HIDE_THE_CROSS_REFERENCE_0;TTP=SHOW_OR_HIDE_THE_CROSS_REFERENCE_0";
            this.btnShowCRWWindow.Text = "CROSS_REFERENCE_0";
            this.btnShowCRWWindow.Click += new System.EventHandler(this.btnShowCRWWindow_Click);
            // 
            // itemContainer8
            // 
            this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer8.ItemSpacing = 10;
            this.itemContainer8.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer8.Name = "itemContainer8";
            this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuViewWindowBtnTagCommentWindow});
            // 
            // mnuViewWindowBtnTagCommentWindow
            // 
            this.mnuViewWindowBtnTagCommentWindow.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuViewWindowBtnTagCommentWindow.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewWindowBtnTagCommentWindow.Image")));
            this.mnuViewWindowBtnTagCommentWindow.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.mnuViewWindowBtnTagCommentWindow.Name = "mnuViewWindowBtnTagCommentWindow";
            this.mnuViewWindowBtnTagCommentWindow.Tag = "TXT=TAG_COMMENT_LIST_WINDOW_0;SBT=SHOW_OR_HIDE_THE_TAG_MANAGER_0;TTP=SHOW_OR_HIDE_THE_TAG_MANAGER_0";
            this.mnuViewWindowBtnTagCommentWindow.Text = "TAG COMMENT LIST";
            this.mnuViewWindowBtnTagCommentWindow.Click += new System.EventHandler(this.mnuViewWindowBtnTagCommentWindow_Click);
            // 
            // itemContainer15
            // 
            this.itemContainer15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer15.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer15.Name = "itemContainer15";
            this.itemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuViewWindowBtnProgMgrWindow,
            this.mnuViewWindowBtnSysCfgWindow,
            this.btnInfoWindow});
            // 
            // mnuViewWindowBtnProgMgrWindow
            // 
            this.mnuViewWindowBtnProgMgrWindow.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuViewWindowBtnProgMgrWindow.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewWindowBtnProgMgrWindow.Image")));
            this.mnuViewWindowBtnProgMgrWindow.Name = "mnuViewWindowBtnProgMgrWindow";
            this.mnuViewWindowBtnProgMgrWindow.Tag = "TXT=SYSTEM_MANAGER_WINDOW_0;SBT=SHOW_OR_HIDE_THE_PROGRAM_0;TTP=SHOW_OR_HIDE_THE_PROGRAM_0";
            this.mnuViewWindowBtnProgMgrWindow.Text = "SYSTEM MANAGER";
            this.mnuViewWindowBtnProgMgrWindow.Click += new System.EventHandler(this.mnuViewWindowBtnProgMgrWindow_Click);
            // 
            // mnuViewWindowBtnSysCfgWindow
            // 
            this.mnuViewWindowBtnSysCfgWindow.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuViewWindowBtnSysCfgWindow.Image = ((System.Drawing.Image)(resources.GetObject("mnuViewWindowBtnSysCfgWindow.Image")));
            this.mnuViewWindowBtnSysCfgWindow.Name = "mnuViewWindowBtnSysCfgWindow";
            this.mnuViewWindowBtnSysCfgWindow.Tag = "TXT=SYSTEM_CONFIGURATION_WIND_1;SBT=SHOW_OR_HIDE_THE_SYSTEM_C_0;TTP=SHOW_OR_HIDE_THE_SYSTEM_C_0";
            this.mnuViewWindowBtnSysCfgWindow.Text = "SYSTEM CONFIG";
            this.mnuViewWindowBtnSysCfgWindow.Click += new System.EventHandler(this.mnuViewWindowBtnSysCfgWindow_Click);
            // 
            // btnInfoWindow
            // 
            this.btnInfoWindow.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInfoWindow.Image = ((System.Drawing.Image)(resources.GetObject("btnInfoWindow.Image")));
            this.btnInfoWindow.Name = "btnInfoWindow";
            this.btnInfoWindow.Tag = "TXT=INFO_WINDOW_0;TTP=INFO_WINDOW_1;SBT=INFO_WINDOW_1";
            this.btnInfoWindow.Text = "INFO WINDOW";
            this.btnInfoWindow.Click += new System.EventHandler(this.btnInfoWindow_Click);
            // 
            // itemContainer7
            // 
            this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer7.Name = "itemContainer7";
            // 
            // mnuBtnEdit
            // 
            this.mnuBtnEdit.AutoOverflowEnabled = true;
            this.mnuBtnEdit.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mnuBtnEdit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mnuBtnEdit.ContainerControlProcessDialogKey = true;
            this.mnuBtnEdit.DialogLauncherVisible = true;
            this.mnuBtnEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.mnuBtnEdit.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer13});
            this.mnuBtnEdit.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.mnuBtnEdit.Location = new System.Drawing.Point(96, 0);
            this.mnuBtnEdit.Name = "mnuBtnEdit";
            this.mnuBtnEdit.ShowShortcutKeysInToolTips = true;
            this.mnuBtnEdit.Size = new System.Drawing.Size(398, 97);
            this.mnuBtnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.mnuBtnEdit.TabIndex = 1;
            this.mnuBtnEdit.Tag = "TXT=EDITING_0";
            this.mnuBtnEdit.Text = "EDITING_0";
            this.mnuBtnEdit.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mnuBtnEdit.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer13
            // 
            this.itemContainer13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer13.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer13.Name = "itemContainer13";
            this.itemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer14});
            // 
            // itemContainer14
            // 
            this.itemContainer14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer14.ItemSpacing = 2;
            this.itemContainer14.Name = "itemContainer14";
            this.itemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuSysBtnEditComponent,
            this.itemContainer21,
            this.itemContainer12,
            this.itemContainer11});
            // 
            // mnuSysBtnEditComponent
            // 
            this.mnuSysBtnEditComponent.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuSysBtnEditComponent.Image = ((System.Drawing.Image)(resources.GetObject("mnuSysBtnEditComponent.Image")));
            this.mnuSysBtnEditComponent.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.mnuSysBtnEditComponent.Name = "mnuSysBtnEditComponent";
            this.mnuSysBtnEditComponent.Tag = "TXT=COMPONENT_0;SBT=EDIT_THE_PROPERTIES_OF_TH_0;TTP=EDIT_THE_PROPERTIES_OF_TH_0";
            this.mnuSysBtnEditComponent.Text = "COMPONENT_0";
            this.mnuSysBtnEditComponent.Click += new System.EventHandler(this.mnuSysBtnEditComponent_Click);
            // 
            // itemContainer21
            // 
            this.itemContainer21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer21.ItemSpacing = 10;
            this.itemContainer21.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer21.Name = "itemContainer21";
            this.itemContainer21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuSysBtnEditProgramFile});
            // 
            // mnuSysBtnEditProgramFile
            // 
            this.mnuSysBtnEditProgramFile.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuSysBtnEditProgramFile.Image = ((System.Drawing.Image)(resources.GetObject("mnuSysBtnEditProgramFile.Image")));
            this.mnuSysBtnEditProgramFile.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.mnuSysBtnEditProgramFile.Name = "mnuSysBtnEditProgramFile";
            this.mnuSysBtnEditProgramFile.Tag = "TXT=PROGRAM_0;SBT=EDIT_THE_PROGRAM_FILE_OF_0;TTP=EDIT_THE_PROGRAM_FILE_OF_0";
            this.mnuSysBtnEditProgramFile.Text = "PROGRAM_0";
            this.mnuSysBtnEditProgramFile.Click += new System.EventHandler(this.mnuSysBtnEditProgramFile_Click);
            // 
            // itemContainer12
            // 
            this.itemContainer12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer12.ItemSpacing = 0;
            this.itemContainer12.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer12.Name = "itemContainer12";
            this.itemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer10});
            // 
            // itemContainer10
            // 
            this.itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer10.ItemSpacing = 0;
            this.itemContainer10.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuEditBtnDelete,
            this.btnUndo,
            this.btnRedo});
            // 
            // mnuEditBtnDelete
            // 
            this.mnuEditBtnDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuEditBtnDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuEditBtnDelete.Icon")));
            this.mnuEditBtnDelete.Name = "mnuEditBtnDelete";
            this.mnuEditBtnDelete.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlD);
            this.mnuEditBtnDelete.Tag = "TXT=DELETE_0;SBT=DELETE_THE_SELECTION_0;TTP=DELETE_0";
            this.mnuEditBtnDelete.Text = "DELETE_0";
            this.mnuEditBtnDelete.Click += new System.EventHandler(this.mnuEditBtnDelete_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.btnUndo.Tag = "TXT=UNDO_0;SBT=UNDO_THE_LAST_ACTION_0;TTP=UNDO_0";
            this.btnUndo.Text = "UNDO_0";
            this.btnUndo.Click += new System.EventHandler(this.mnuEditBtnUndo_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRedo.Image = ((System.Drawing.Image)(resources.GetObject("btnRedo.Image")));
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.btnRedo.Tag = "TXT=REDO_0;SBT=REDO_THE_LAST_UNDO_ACTION_0;TTP=REDO_0";
            this.btnRedo.Text = "REDO_0";
            this.btnRedo.Click += new System.EventHandler(this.mnuEditBtnRedo_Click);
            // 
            // itemContainer11
            // 
            this.itemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer11.Name = "itemContainer11";
            this.itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuEditBtnClearSysConfig,
            this.btnErrCheck,
            this.btnPowerCheck});
            // 
            // mnuEditBtnClearSysConfig
            // 
            this.mnuEditBtnClearSysConfig.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuEditBtnClearSysConfig.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditBtnClearSysConfig.Image")));
            this.mnuEditBtnClearSysConfig.KeyTips = "B";
            this.mnuEditBtnClearSysConfig.Name = "mnuEditBtnClearSysConfig";
            this.mnuEditBtnClearSysConfig.Tag = "TXT=CLEAR_SYSTEM_CONFIGURATIO_0;SBT=ALL_THE_COMPONENTS_PLACED_0;TTP=CLEAR_SYSTEM_CONFIGURATIO_0";
            this.mnuEditBtnClearSysConfig.Text = "CLEAR_SYSTEM_CONFIGURATIO_0";
            this.mnuEditBtnClearSysConfig.Click += new System.EventHandler(this.mnuEditBtnClearSysConfig_Click);
            // 
            // btnErrCheck
            // 
            this.btnErrCheck.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnErrCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnErrCheck.Image")));
            this.btnErrCheck.Name = "btnErrCheck";
            this.btnErrCheck.Tag = "TXT=ERROR_CHECKING_0;TTP=ERROR_CHECKING_0;SBT=ERROR_CHECKING_1";
            this.btnErrCheck.Text = "ERROR_CHECKING_0";
            this.btnErrCheck.Click += new System.EventHandler(this.btnErrCheck_Click);
            // 
            // btnPowerCheck
            // 
            this.btnPowerCheck.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPowerCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnPowerCheck.Image")));
            this.btnPowerCheck.Name = "btnPowerCheck";
            this.btnPowerCheck.Tag = "TXT=ELECTRICITY_CONSUMPTION_0;SBT=ELECTRICITY_STATUSBAR_CONSUMPTION_0";
            this.btnPowerCheck.Text = "ELECTRICITY_CONSUMPTION_0";
            this.btnPowerCheck.Click += new System.EventHandler(this.btnPowerCheck_Click);
            // 
            // ribbonClipBoard
            // 
            this.ribbonClipBoard.AutoOverflowEnabled = true;
            this.ribbonClipBoard.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonClipBoard.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonClipBoard.ContainerControlProcessDialogKey = true;
            this.ribbonClipBoard.DialogLauncherVisible = true;
            this.ribbonClipBoard.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonClipBoard.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer5});
            this.ribbonClipBoard.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ribbonClipBoard.Location = new System.Drawing.Point(3, 0);
            this.ribbonClipBoard.Name = "ribbonClipBoard";
            this.ribbonClipBoard.Size = new System.Drawing.Size(93, 97);
            this.ribbonClipBoard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonClipBoard.TabIndex = 5;
            this.ribbonClipBoard.Tag = "TXT=CLIPBOARD_0";
            this.ribbonClipBoard.Text = "CLIPBOARD_0";
            this.ribbonClipBoard.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonClipBoard.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer5
            // 
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer6});
            // 
            // itemContainer6
            // 
            this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer16,
            this.itemContainer17});
            // 
            // itemContainer16
            // 
            this.itemContainer16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer16.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer16.Name = "itemContainer16";
            this.itemContainer16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuEditBtnPaste});
            // 
            // mnuEditBtnPaste
            // 
            this.mnuEditBtnPaste.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuEditBtnPaste.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditBtnPaste.Image")));
            this.mnuEditBtnPaste.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.mnuEditBtnPaste.Name = "mnuEditBtnPaste";
            this.mnuEditBtnPaste.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.mnuEditBtnPaste.Tag = "TXT=PASTE_0;SBT=PASTE_THE_CLIPBOARD_CONTE_0;TTP=PASTE_0";
            this.mnuEditBtnPaste.Text = "PASTE_0";
            this.mnuEditBtnPaste.Click += new System.EventHandler(this.mnuEditBtnPaste_Click);
            // 
            // itemContainer17
            // 
            this.itemContainer17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer17.ItemSpacing = 10;
            this.itemContainer17.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer17.Name = "itemContainer17";
            this.itemContainer17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuEditBtnCut,
            this.mnuEditBtnCopy});
            // 
            // mnuEditBtnCut
            // 
            this.mnuEditBtnCut.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditBtnCut.Image")));
            this.mnuEditBtnCut.Name = "mnuEditBtnCut";
            this.mnuEditBtnCut.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.mnuEditBtnCut.Tag = "TXT=CUT_0;SBT=CUT_THE_SELECTION_AND_COP_0;TTP=CUT_0";
            this.mnuEditBtnCut.Text = "CUT_0";
            this.mnuEditBtnCut.Click += new System.EventHandler(this.mnuEditBtnCut_Click);
            // 
            // mnuEditBtnCopy
            // 
            this.mnuEditBtnCopy.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditBtnCopy.Image")));
            this.mnuEditBtnCopy.Name = "mnuEditBtnCopy";
            this.mnuEditBtnCopy.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.mnuEditBtnCopy.Tag = "TXT=COPY_0;SBT=COPY_THE_SELECTION_TO_CLI_0;TTP=COPY_0";
            this.mnuEditBtnCopy.Text = "COPY_0";
            this.mnuEditBtnCopy.Click += new System.EventHandler(this.mnuEditBtnCopy_Click);
            // 
            // ribbonTabItemHome
            // 
            this.ribbonTabItemHome.Checked = true;
            this.ribbonTabItemHome.Name = "ribbonTabItemHome";
            this.ribbonTabItemHome.Panel = this.ribbonPanel1;
            this.ribbonTabItemHome.Tag = "TXT=HOME_0";
            this.ribbonTabItemHome.Text = "HOME_0";
            // 
            // mnuHelpBtnHelp
            // 
            this.mnuHelpBtnHelp.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuHelpBtnHelp.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuHelpBtnHelp.Icon")));
            this.mnuHelpBtnHelp.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.mnuHelpBtnHelp.Name = "mnuHelpBtnHelp";
            this.mnuHelpBtnHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnHelp,
            this.btnReadme,
            this.btnRevHist,
            this.btnVerInfo,
            this.btnSoftReg,
            this.btnDownloadCenter,
            this.btnContactUS,
            this.btnUpdateSetting,
            this.btnCheckForUpdates,
            this.btnAbout});
            this.mnuHelpBtnHelp.Tag = "TXT=;SBT=OPEN_HELP_0;TTP=HELP_1;";
            // 
            // btnHelp
            // 
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Tag = "TXT=HELP_0";
            this.btnHelp.Text = "HELP_0";
            this.btnHelp.Click += new System.EventHandler(this.mnuHelpBtnHelp_Click);
            // 
            // btnReadme
            // 
            this.btnReadme.BeginGroup = true;
            this.btnReadme.Name = "btnReadme";
            this.btnReadme.Tag = "TXT=README_0";
            this.btnReadme.Text = "README_0";
            this.btnReadme.Click += new System.EventHandler(this.btnReadme_Click);
            // 
            // btnRevHist
            // 
            this.btnRevHist.Name = "btnRevHist";
            this.btnRevHist.Tag = "TXT=REVISIONHIST_0";
            this.btnRevHist.Text = "REVISIONHIST_0";
            this.btnRevHist.Click += new System.EventHandler(this.btnRevHist_Click);
            // 
            // btnVerInfo
            // 
            this.btnVerInfo.Name = "btnVerInfo";
            this.btnVerInfo.Tag = "TXT=VERSIONINFO_0";
            this.btnVerInfo.Text = "VERSIONINFO_0";
            this.btnVerInfo.Click += new System.EventHandler(this.btnVerInfo_Click);
            // 
            // btnSoftReg
            // 
            this.btnSoftReg.BeginGroup = true;
            this.btnSoftReg.Name = "btnSoftReg";
            this.btnSoftReg.Tag = "TXT=SOFTWAREREGIST_0";
            this.btnSoftReg.Text = "SOFTWAREREGIST_0";
            this.btnSoftReg.Click += new System.EventHandler(this.btnSoftReg_Click);
            // 
            // btnDownloadCenter
            // 
            this.btnDownloadCenter.Name = "btnDownloadCenter";
            this.btnDownloadCenter.Tag = "TXT=DOWNLOADCENTER_0";
            this.btnDownloadCenter.Text = "DOWNLOADCENTER_0";
            this.btnDownloadCenter.Click += new System.EventHandler(this.btnDownloadCenter_Click);
            // 
            // btnContactUS
            // 
            this.btnContactUS.Name = "btnContactUS";
            this.btnContactUS.Tag = "TXT=CONTACTUS_0";
            this.btnContactUS.Text = "CONTACTUS_0";
            this.btnContactUS.Click += new System.EventHandler(this.btnContactUS_Click);
            // 
            // btnUpdateSetting
            // 
            this.btnUpdateSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateSetting.Image")));
            this.btnUpdateSetting.Name = "btnUpdateSetting";
            this.btnUpdateSetting.Tag = "TXT=UPDATESETTING_0";
            this.btnUpdateSetting.Text = "UPDATESETTING_0";
            this.btnUpdateSetting.Click += new System.EventHandler(this.btnUpdateSetting_Click);
            // 
            // btnCheckForUpdates
            // 
            this.btnCheckForUpdates.BeginGroup = true;
            this.btnCheckForUpdates.Name = "btnCheckForUpdates";
            this.btnCheckForUpdates.Tag = "TXT=CHECK_FOR_UPDATES_0";
            this.btnCheckForUpdates.Text = "CHECK_FOR_UPDATES_0";
            this.btnCheckForUpdates.Click += new System.EventHandler(this.btnCheckForUpdates_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Tag = "TXT=ABOUT_DIALOG_BOX_0";
            this.btnAbout.Text = "ABOUT_DIALOG_BOX_0";
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // buttonChangeStyle
            // 
            this.buttonChangeStyle.AutoExpandOnClick = true;
            this.buttonChangeStyle.Enabled = false;
            this.buttonChangeStyle.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonChangeStyle.Name = "buttonChangeStyle";
            this.buttonChangeStyle.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonStyleOffice2007Blue,
            this.buttonStyleOffice2007Black,
            this.buttonStyleOffice2007Silver,
            this.buttonStyleCustom});
            this.buttonChangeStyle.Tag = "TXT=STYLE_1";
            this.buttonChangeStyle.Text = "STYLE_1";
            this.buttonChangeStyle.Visible = false;
            // 
            // buttonStyleOffice2007Blue
            // 
            this.buttonStyleOffice2007Blue.Checked = true;
            this.buttonStyleOffice2007Blue.Name = "buttonStyleOffice2007Blue";
            this.buttonStyleOffice2007Blue.OptionGroup = "style";
            this.buttonStyleOffice2007Blue.Tag = "TXT=OFFICE_2007_FONT_COLOR_0";
            this.buttonStyleOffice2007Blue.Text = "OFFICE_2007_FONT_COLOR_0";
            this.buttonStyleOffice2007Blue.Click += new System.EventHandler(this.StyleChange);
            // 
            // buttonStyleOffice2007Black
            // 
            this.buttonStyleOffice2007Black.Name = "buttonStyleOffice2007Black";
            this.buttonStyleOffice2007Black.OptionGroup = "style";
            this.buttonStyleOffice2007Black.Tag = "TXT=OFFICE_2007_FONT_COLOR_1";
            this.buttonStyleOffice2007Black.Text = "OFFICE_2007_FONT_COLOR_1";
            this.buttonStyleOffice2007Black.Click += new System.EventHandler(this.StyleChange);
            // 
            // buttonStyleOffice2007Silver
            // 
            this.buttonStyleOffice2007Silver.Name = "buttonStyleOffice2007Silver";
            this.buttonStyleOffice2007Silver.OptionGroup = "style";
            this.buttonStyleOffice2007Silver.Tag = "TXT=OFFICE_2007_FONT_COLOR_2";
            this.buttonStyleOffice2007Silver.Text = "OFFICE_2007_FONT_COLOR_2";
            this.buttonStyleOffice2007Silver.Click += new System.EventHandler(this.StyleChange);
            // 
            // buttonStyleCustom
            // 
            this.buttonStyleCustom.BeginGroup = true;
            this.buttonStyleCustom.Name = "buttonStyleCustom";
            this.buttonStyleCustom.Tag = "TXT=CUSTOM_SCHEME_0";
            this.buttonStyleCustom.Text = "CUSTOM_SCHEME_0";
            this.buttonStyleCustom.Tooltip = "Custom color scheme is created based on currently selected color table. Try selec" +
    "ting Silver or Blue color table and then creating custom color scheme.";
            this.buttonStyleCustom.SelectedColorChanged += new System.EventHandler(this.buttonStyleCustom_SelectedColorChanged);
            this.buttonStyleCustom.ColorPreview += new DevComponents.DotNetBar.ColorPreviewEventHandler(this.buttonStyleCustom_ColorPreview);
            this.buttonStyleCustom.ExpandChange += new System.EventHandler(this.buttonStyleCustom_ExpandChange);
            // 
            // office2007StartButton1
            // 
            this.office2007StartButton1.AutoExpandOnClick = true;
            this.office2007StartButton1.CanCustomize = false;
            this.office2007StartButton1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.office2007StartButton1.Image = ((System.Drawing.Image)(resources.GetObject("office2007StartButton1.Image")));
            this.office2007StartButton1.ImagePaddingHorizontal = 2;
            this.office2007StartButton1.ImagePaddingVertical = 2;
            this.office2007StartButton1.Name = "office2007StartButton1";
            this.office2007StartButton1.ShowSubItems = false;
            this.office2007StartButton1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1});
            this.office2007StartButton1.Tag = "TXT=FILE_0";
            this.office2007StartButton1.Text = "&File";
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.Class = "RibbonFileMenuContainer";
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2,
            this.itemContainer4});
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.ItemSpacing = 0;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3,
            this.mruFileContainer});
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.MinimumSize = new System.Drawing.Size(120, 0);
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuFileBtnNew,
            this.mnuFileBtnOpen,
            this.mnuFileBtnSave,
            this.mnuFileBtnSaveAs,
            this.mnuFileBtnProperties,
            this.mnuFileBtnPrint,
            this.mnuFileBtnClose,
            this.mnuFileBtnExit});
            // 
            // mnuFileBtnNew
            // 
            this.mnuFileBtnNew.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuFileBtnNew.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileBtnNew.Image")));
            this.mnuFileBtnNew.Name = "mnuFileBtnNew";
            this.mnuFileBtnNew.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.newSystemConfigurationContainer});
            this.mnuFileBtnNew.Tag = "TXT=NEW_0";
            this.mnuFileBtnNew.Text = "NEW_0";
            this.mnuFileBtnNew.Click += new System.EventHandler(this.mnuFileBtnNew_Click);
            this.mnuFileBtnNew.ExpandChange += new System.EventHandler(this.mnuFileBtnNew_ExpandChange);
            // 
            // newSystemConfigurationContainer
            // 
            this.newSystemConfigurationContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.newSystemConfigurationContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.newSystemConfigurationContainer.Name = "newSystemConfigurationContainer";
            this.newSystemConfigurationContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2,
            this.mnuFileNewBtnSysConfig0,
            this.mnuFileNewBtnSysConfig1,
            this.mnuFileNewBtnSysConfig2});
            // 
            // labelItem2
            // 
            this.labelItem2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem2.BorderType = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Tag = "TXT=CREATE_NEW_SYSTEM_CONFIGURATION_0;";
            this.labelItem2.Text = "Create New System Configuration";
            // 
            // mnuFileNewBtnSysConfig0
            // 
            this.mnuFileNewBtnSysConfig0.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuFileNewBtnSysConfig0.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileNewBtnSysConfig0.Image")));
            this.mnuFileNewBtnSysConfig0.Name = "mnuFileNewBtnSysConfig0";
            this.mnuFileNewBtnSysConfig0.Tag = "TXT=SYSTEM_CONFIGURATION_0;SBT=CREATE_A_NEW_SYSTEM_CONFI_0";
            this.mnuFileNewBtnSysConfig0.Text = "SYSTEM_CONFIGURATION_0";
            this.mnuFileNewBtnSysConfig0.Click += new System.EventHandler(this.mnuFileNewBtnSysConfig0_Click);
            // 
            // mnuFileNewBtnSysConfig1
            // 
            this.mnuFileNewBtnSysConfig1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuFileNewBtnSysConfig1.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileNewBtnSysConfig1.Image")));
            this.mnuFileNewBtnSysConfig1.Name = "mnuFileNewBtnSysConfig1";
            this.mnuFileNewBtnSysConfig1.Tag = "TXT=SYSTEM_CONFIGURATION_WITH_0;SBT=CREATE_A_NEW_SYSTEM_CONFI_1";
            this.mnuFileNewBtnSysConfig1.Text = "SYSTEM_CONFIGURATION_WITH_0";
            this.mnuFileNewBtnSysConfig1.Click += new System.EventHandler(this.mnuFileNewBtnSysConfig1_Click);
            // 
            // mnuFileNewBtnSysConfig2
            // 
            this.mnuFileNewBtnSysConfig2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuFileNewBtnSysConfig2.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileNewBtnSysConfig2.Image")));
            this.mnuFileNewBtnSysConfig2.Name = "mnuFileNewBtnSysConfig2";
            this.mnuFileNewBtnSysConfig2.Tag = "TXT=SYSTEM_CONFIGURATION_FROM_0;SBT=CREATE_A_NEW_SYSTEM_CONFI_2";
            this.mnuFileNewBtnSysConfig2.Text = "SYSTEM_CONFIGURATION_FROM_0";
            this.mnuFileNewBtnSysConfig2.Click += new System.EventHandler(this.mnuFileNewBtnSysConfig2_Click);
            // 
            // mnuFileBtnOpen
            // 
            this.mnuFileBtnOpen.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuFileBtnOpen.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileBtnOpen.Image")));
            this.mnuFileBtnOpen.Name = "mnuFileBtnOpen";
            this.mnuFileBtnOpen.Tag = "TXT=OPEN_0;SBT=OPEN_THE_EXISTING_SYSTEM_0";
            this.mnuFileBtnOpen.Text = "OPEN_0";
            this.mnuFileBtnOpen.Click += new System.EventHandler(this.mnuFileBtnOpen_Click);
            // 
            // mnuFileBtnSave
            // 
            this.mnuFileBtnSave.BeginGroup = true;
            this.mnuFileBtnSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuFileBtnSave.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileBtnSave.Image")));
            this.mnuFileBtnSave.Name = "mnuFileBtnSave";
            this.mnuFileBtnSave.Tag = "TXT=SAVE_0;SBT=SAVE_THE_EDITING_SYSTEM_C_0";
            this.mnuFileBtnSave.Text = "SAVE_0";
            this.mnuFileBtnSave.Click += new System.EventHandler(this.mnuFileBtnSave_Click);
            // 
            // mnuFileBtnSaveAs
            // 
            this.mnuFileBtnSaveAs.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuFileBtnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileBtnSaveAs.Image")));
            this.mnuFileBtnSaveAs.Name = "mnuFileBtnSaveAs";
            this.mnuFileBtnSaveAs.Tag = "TXT=SAVE_AS_0;SBT=SAVE_THE_EDITING_SYSTEM_C_1";
            this.mnuFileBtnSaveAs.Text = "SAVE_AS_0";
            this.mnuFileBtnSaveAs.Click += new System.EventHandler(this.mnuFileBtnSaveAs_Click);
            // 
            // mnuFileBtnProperties
            // 
            this.mnuFileBtnProperties.BeginGroup = true;
            this.mnuFileBtnProperties.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuFileBtnProperties.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileBtnProperties.Image")));
            this.mnuFileBtnProperties.Name = "mnuFileBtnProperties";
            this.mnuFileBtnProperties.Tag = "TXT=PROPERTIES_0;SBT=OPEN_THE_PROPERTIES_OF_TH_0";
            this.mnuFileBtnProperties.Text = "PROPERTIES_0";
            this.mnuFileBtnProperties.Click += new System.EventHandler(this.mnuFileBtnProperties_Click);
            // 
            // mnuFileBtnPrint
            // 
            this.mnuFileBtnPrint.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuFileBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileBtnPrint.Image")));
            this.mnuFileBtnPrint.Name = "mnuFileBtnPrint";
            this.mnuFileBtnPrint.Tag = "TXT=PRINT_0;SBT=PRINT_THE_EDITING_SYSTEM_0";
            this.mnuFileBtnPrint.Text = "PRINT_0";
            this.mnuFileBtnPrint.Click += new System.EventHandler(this.mnuFileBtnPrint_Click_1);
            // 
            // mnuFileBtnClose
            // 
            this.mnuFileBtnClose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuFileBtnClose.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileBtnClose.Image")));
            this.mnuFileBtnClose.Name = "mnuFileBtnClose";
            this.mnuFileBtnClose.Tag = "TXT=CLOSE_0;SBT=CLOSE_THE_EDITING_SYSTEM_0";
            this.mnuFileBtnClose.Text = "CLOSE_0";
            this.mnuFileBtnClose.Click += new System.EventHandler(this.mnuFileBtnClose_Click);
            // 
            // mnuFileBtnExit
            // 
            this.mnuFileBtnExit.BeginGroup = true;
            this.mnuFileBtnExit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuFileBtnExit.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileBtnExit.Image")));
            this.mnuFileBtnExit.Name = "mnuFileBtnExit";
            this.mnuFileBtnExit.Tag = "TXT=EXIT_0;SBT=CLOSE_THE_EDITING_SYSTEM_1";
            this.mnuFileBtnExit.Text = "EXIT_0";
            this.mnuFileBtnExit.Visible = false;
            this.mnuFileBtnExit.Click += new System.EventHandler(this.mnuFileBtnExit_Click);
            // 
            // mruFileContainer
            // 
            this.mruFileContainer.BackgroundStyle.Class = "RibbonFileMenuColumnTwoContainer";
            this.mruFileContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mruFileContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.mruFileContainer.Name = "mruFileContainer";
            this.mruFileContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1});
            // 
            // labelItem1
            // 
            this.labelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Tag = "TXT=MRU_SECTION_0;SBT=OPEN_THIS_PROJECT_0";
            this.labelItem1.Text = "MRU_SECTION_0;SBT=OPEN_THIS_PROJECT_0";
            // 
            // itemContainer4
            // 
            this.itemContainer4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.itemContainer4.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.ResizeItemsToFit = false;
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnConfigOptions,
            this.btnExit});
            // 
            // btnConfigOptions
            // 
            this.btnConfigOptions.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnConfigOptions.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnConfigOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnConfigOptions.Image")));
            this.btnConfigOptions.Name = "btnConfigOptions";
            this.btnConfigOptions.SubItemsExpandWidth = 24;
            this.btnConfigOptions.Tag = "TXT=GALRORIA_OPTIONS_0";
            this.btnConfigOptions.Text = "GALRORIA_OPTIONS_0";
            this.btnConfigOptions.Click += new System.EventHandler(this.btnConfigOptions_Click);
            // 
            // btnExit
            // 
            this.btnExit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Name = "btnExit";
            this.btnExit.SubItemsExpandWidth = 24;
            this.btnExit.Tag = "TXT=EXIT_0;SBT=CLOSE_THE_EDITING_SYSTEM_1";
            this.btnExit.Text = "EXIT_0";
            this.btnExit.Click += new System.EventHandler(this.mnuFileBtnExit_Click);
            // 
            // qatCustomizeItem1
            // 
            this.qatCustomizeItem1.Name = "qatCustomizeItem1";
            this.qatCustomizeItem1.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.qatCustomizeItem1_PopupOpen);
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            // 
            // wcfStatusBar
            // 
            this.wcfStatusBar.AccessibleDescription = "DotNetBar Bar (wcfStatusBar)";
            this.wcfStatusBar.AccessibleName = "DotNetBar Bar";
            this.wcfStatusBar.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
            this.wcfStatusBar.AutoSyncBarCaption = true;
            this.wcfStatusBar.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.wcfStatusBar.CanHide = true;
            this.wcfStatusBar.CloseSingleTab = true;
            this.wcfStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wcfStatusBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.wcfStatusBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.wcfStatusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblStatusBar,
            this.btnGridSettings,
            this.zoomSlider});
            this.wcfStatusBar.Location = new System.Drawing.Point(5, 513);
            this.wcfStatusBar.Name = "wcfStatusBar";
            this.wcfStatusBar.Size = new System.Drawing.Size(1138, 25);
            this.wcfStatusBar.Stretch = true;
            this.wcfStatusBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wcfStatusBar.TabIndex = 19;
            this.wcfStatusBar.TabStop = false;
            this.wcfStatusBar.Tag = "TXT=STATUS_BAR_1";
            this.wcfStatusBar.Text = "STATUS_BAR_1";
            // 
            // lblStatusBar
            // 
            this.lblStatusBar.Name = "lblStatusBar";
            this.lblStatusBar.Tag = "TXT=READY_0";
            this.lblStatusBar.Text = "READY_0";
            // 
            // btnGridSettings
            // 
            this.btnGridSettings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGridSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnGridSettings.Image")));
            this.btnGridSettings.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnGridSettings.Name = "btnGridSettings";
            this.btnGridSettings.Tag = "SBT=SET_GRID_0;TTP=SET_GRID_0";
            this.btnGridSettings.Click += new System.EventHandler(this.btnGridSettings_Click);
            // 
            // zoomSlider
            // 
            this.zoomSlider.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.zoomSlider.Maximum = 200;
            this.zoomSlider.Minimum = 50;
            this.zoomSlider.Name = "zoomSlider";
            this.zoomSlider.Step = 5;
            this.zoomSlider.Text = "100%";
            this.zoomSlider.TrackMarker = false;
            this.zoomSlider.Value = 100;
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Black;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
            // 
            // frmWCFMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1148, 540);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.wcfErrorListDockSite);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.wcfRibbonMenuDockSite);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.wcfMenuToolbarDockSite);
            this.Controls.Add(this.wcfProgramManagerDockSite);
            this.Controls.Add(this.wcfComponentListDocksite);
            this.Controls.Add(this.wcfStatusBarDockSite);
            this.Controls.Add(this.wcfStatusBar);
            this.Controls.Add(this.wcfRibbonBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmWCFMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "TXT=GALRORIA_0;ICO=IMG_GALRORIA_0";
            this.Text = "GALRORIA_0";
            this.Activated += new System.EventHandler(this.frmWCFMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWCFMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmWCFMain_FormClosed);
            this.Load += new System.EventHandler(this.frmWCFMain_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmWCFMain_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmWCFMain_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.wcfBarManager)).EndInit();
            this.wcfErrorListDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorListBar)).EndInit();
            this.ErrorListBar.ResumeLayout(false);
            this.pnlinfoWindowDockContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ElectricityConsumptionWindow)).EndInit();
            this.ElectricityConsumptionWindow.ResumeLayout(false);
            this.panelDockContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeElectricityConsumption)).EndInit();
            this.dockSite1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wcfSystemConfigurationBar)).EndInit();
            this.wcfSystemConfigurationBar.ResumeLayout(false);
            this.pnlSystemConfigurationDockContainer.ResumeLayout(false);
            this.pnlSysConfig.ResumeLayout(false);
            this.wcfProgramManagerDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wcfProgramManagerBar)).EndInit();
            this.wcfProgramManagerBar.ResumeLayout(false);
            this.pnlProgramManagerDockContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wcfTCEListBar)).EndInit();
            this.wcfTCEListBar.ResumeLayout(false);
            this.pnlTCEDockContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CrwBar)).EndInit();
            this.CrwBar.ResumeLayout(false);
            this.wcfComponentListDocksite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wcfComponentListBar)).EndInit();
            this.wcfComponentListBar.ResumeLayout(false);
            this.pnlComponentListDockContainer.ResumeLayout(false);
            this.mnuComponent.ResumeLayout(false);
            this.wcfRibbonBar.ResumeLayout(false);
            this.wcfRibbonBar.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wcfStatusBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ElementStyle elementStyle4;


    }
}
