/*
 * Builds the main ribbon window and prepares it from an INI profile. The constructor starts a
 * splash thread and applies a ribbon colour scheme. It then looks for the profile file, first in
 * the application's ConfigurationData folder and then in the user's application data folder, and
 * sizes and places the form from it. With a valid profile it sets the culture, checks fonts and
 * builds the component list, localised strings and program tree. It then creates the
 * DrawingManager and registers the form with DocumentManager and WCFManager. The profile key in
 * profileInfo is shared with the layout helpers, which save and restore the DotNetBarManager
 * layout to a file named in the profile's LAYOUT section.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevComponents.DotNetBar;             // Workaround controls

using DevComponents.DotNetBar.Rendering;   // Gui Colours

using GalroRia.Common;                // Utility & Core Functionalities
using GalroRia.ConfigurationManager;  // 
using GalroRia.Drawing;
using GalroRia.Drawing.UI;            // DrawingPanel
using GalroRia.Windows;              // Info Window
using GalroRia.ResourceManager;       // MultiLanguage Support
using GalroRia.Data;                  // Core Functionalities

namespace GalroRia
{
    /// <summary>
    /// Main Class for all GalroRia Functionalities.
    /// </summary>
    public partial class frmWCFMain : Office2007RibbonForm , IObserver, IMRUObserver
    {
        /// <summary>
        /// Parameterless signature used for delegatecloseSplashScreen, the callback that closes the
        /// splash form.
        /// </summary>
        public delegate void closeSplashScreen();

		/// <summary>
		/// Owns the dock sites and bars declared below. Dispose releases it explicitly after
		/// components, and SaveLayout and LoadLayout write and read its arrangement through its
		/// SaveLayout and LoadLayout calls.
		/// </summary>
		private DevComponents.DotNetBar.DotNetBarManager wcfBarManager;
        private DevComponents.DotNetBar.DockSite wcfErrorListDockSite;
        public DevComponents.DotNetBar.DockSite wcfProgramManagerDockSite;
        private DevComponents.DotNetBar.DockSite wcfComponentListDocksite;
        private DevComponents.DotNetBar.DockSite wcfRibbonMenuDockSite;
        private DevComponents.DotNetBar.DockSite wcfMenuToolbarDockSite;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite wcfStatusBarDockSite;
        private System.Windows.Forms.ImageList trvImageList;
        private DevComponents.DotNetBar.DockContainerItem wcfStatusBarDockContainer;
        public DevComponents.DotNetBar.Bar wcfComponentListBar;
        private DevComponents.DotNetBar.PanelDockContainer pnlComponentListDockContainer;
        public DevComponents.DotNetBar.DockContainerItem wcfComponentListContainerItem;
        public DevComponents.DotNetBar.Bar wcfTCEListBar;
        public DevComponents.DotNetBar.DockContainerItem wcfStstusBarContainerItem;
        private DevComponents.DotNetBar.PanelDockContainer pnlTCEDockContainer;
        /// <summary>
        /// Wrapped by the ProgramManager created in CreateTreeViewWithContextMenu.
        /// </summary>
        private System.Windows.Forms.TreeView trvProgramManager;
        private System.Windows.Forms.ImageList imageListMedium;
        private DevComponents.DotNetBar.DockSite dockSite1;
        public DevComponents.DotNetBar.Bar wcfSystemConfigurationBar;
        private DevComponents.DotNetBar.PanelDockContainer pnlSystemConfigurationDockContainer;
        /// <summary>
        /// Passed together with sideBarComponentList to the DrawingManager built in the
        /// constructor.
        /// </summary>
        private DrawingPanel drawPanelSystemConfiguration;
        public DevComponents.DotNetBar.DockContainerItem wcfSystemConfigurationContainerItem;
        private DrawingManager DrawingManager;
        /// <summary>
        /// Filled by ComponentList in CreateListView and then handed to DrawingManager; the
        /// constructor calls CreateListView before creating DrawingManager.
        /// </summary>
        private DevComponents.DotNetBar.SideBar sideBarComponentList;
        private System.Windows.Forms.ImageList imageListSmall;
        /// <summary>
        /// Localised on its own in UpdateUI, in a second UpdateStrings call after the one for the
        /// form.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mnuComponent;
        private System.Windows.Forms.ToolStripMenuItem cMenuLargeIcons;
        private System.Windows.Forms.ToolStripMenuItem cMenuSmallIcons;
        private DevComponents.DotNetBar.SideBarPanelItem sideBarCableListPanel;
        private DevComponents.DotNetBar.SideBarPanelItem sideBarComponentListPanel;
        public TCE.Controls.TCEContainer TCEContainer;
        public DevComponents.DotNetBar.DockContainerItem wcfTCEDockContainerItem;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonBar mnuBtnTool;
        private DevComponents.DotNetBar.RibbonBar mnuBtnSystem;
        private DevComponents.DotNetBar.RibbonBar mnuBtnView;
        private DevComponents.DotNetBar.RibbonBar mnuBtnEdit;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItemHome;
        private DevComponents.DotNetBar.ButtonItem buttonChangeStyle;
        private DevComponents.DotNetBar.ButtonItem buttonStyleOffice2007Blue;
        private DevComponents.DotNetBar.ButtonItem buttonStyleOffice2007Black;
        private DevComponents.DotNetBar.ButtonItem buttonStyleOffice2007Silver;
        private DevComponents.DotNetBar.ColorPickerDropDown buttonStyleCustom;
        private DevComponents.DotNetBar.Office2007StartButton office2007StartButton1;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        public DevComponents.DotNetBar.ButtonItem mnuFileBtnNew;
        public DevComponents.DotNetBar.ButtonItem mnuFileBtnOpen;
        public DevComponents.DotNetBar.ButtonItem mnuFileBtnClose;
        public DevComponents.DotNetBar.ButtonItem mnuFileBtnSave;
        public DevComponents.DotNetBar.ButtonItem mnuFileBtnSaveAs;
        public DevComponents.DotNetBar.ButtonItem mnuFileBtnProperties;
        public DevComponents.DotNetBar.ButtonItem mnuFileBtnPrint;
        public DevComponents.DotNetBar.ButtonItem mnuFileBtnExit;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ButtonItem btnConfigOptions;
        private DevComponents.DotNetBar.ButtonItem btnExit;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        public DevComponents.DotNetBar.RibbonControl wcfRibbonBar;
        private DevComponents.DotNetBar.QatCustomizeItem qatCustomizeItem1;
        public DevComponents.DotNetBar.ButtonItem mnuHelpBtnHelp;
        private DevComponents.DotNetBar.Bar wcfProgramManagerBar;
        private DevComponents.DotNetBar.PanelDockContainer pnlProgramManagerDockContainer;
        private DevComponents.DotNetBar.DockContainerItem wcfProgramManagerContainerItem;
        private DevComponents.DotNetBar.VScrollBarAdv vScrollBarAdv1;
        private DevComponents.DotNetBar.ScrollBar.HScrollBarAdv hScrollBarAdv1;
        public DevComponents.DotNetBar.PanelEx pnlSysConfig;
        private DevComponents.DotNetBar.RibbonBar ribbonClipBoard;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.ItemContainer itemContainer16;
        public DevComponents.DotNetBar.ButtonItem mnuEditBtnPaste;
        private DevComponents.DotNetBar.ItemContainer itemContainer17;
        public DevComponents.DotNetBar.ButtonItem mnuEditBtnCut;
        public DevComponents.DotNetBar.ButtonItem mnuEditBtnCopy;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        public DevComponents.DotNetBar.ButtonItem mnuSysBtnEditComponent;
        private DevComponents.DotNetBar.ItemContainer itemContainer21;
        public DevComponents.DotNetBar.ButtonItem mnuSysBtnEditProgramFile;
        public DevComponents.DotNetBar.ButtonItem mnuEditBtnDelete;
        private DevComponents.DotNetBar.RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ItemContainer itemContainer23;
        public DevComponents.DotNetBar.ButtonItem mnuSysBtnShowConnectionDiagram;
        public DevComponents.DotNetBar.ButtonItem mnuSysBtnShowBOM;
        private DevComponents.DotNetBar.ItemContainer itemContainer19;
        public DevComponents.DotNetBar.ButtonItem mnuViewBtnZoom;
        public DevComponents.DotNetBar.ButtonItem btnZoom50;
        public DevComponents.DotNetBar.ButtonItem btnZoom75;
        public DevComponents.DotNetBar.ButtonItem btnZoom100;
        public DevComponents.DotNetBar.ButtonItem btnZoom150;
        public DevComponents.DotNetBar.ButtonItem btnZoom200;
        private DevComponents.DotNetBar.ItemContainer itemContainer26;
        private DevComponents.DotNetBar.ButtonItem btnHelp;
        private DevComponents.DotNetBar.ButtonItem btnCheckForUpdates;
        private DevComponents.DotNetBar.ButtonItem btnAbout;
        private DevComponents.DotNetBar.ItemContainer itemContainer24;
        private DevComponents.DotNetBar.ItemContainer itemContainer27;
        public DevComponents.DotNetBar.CheckBoxItem chkViewSysCfgComponentName;
        private DevComponents.DotNetBar.ItemContainer itemContainer28;
        public DevComponents.DotNetBar.CheckBoxItem chkViewSysCfgProgramFileName;
        public DevComponents.DotNetBar.CheckBoxItem chkViewBtnGrid;
        public DevComponents.DotNetBar.ButtonItem btnUndo;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.ItemContainer mruFileContainer;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ItemContainer newSystemConfigurationContainer;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        public DevComponents.DotNetBar.ButtonItem mnuFileNewBtnSysConfig0;
        public DevComponents.DotNetBar.ButtonItem mnuFileNewBtnSysConfig1;
        public DevComponents.DotNetBar.ButtonItem mnuFileNewBtnSysConfig2;
        public DevComponents.DotNetBar.ButtonItem btnRedo;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        public DevComponents.DotNetBar.ButtonItem mnuViewWindowBtnTagCommentWindow;
        private DevComponents.DotNetBar.ItemContainer itemContainer15;
        public DevComponents.DotNetBar.ButtonItem mnuViewWindowBtnProgMgrWindow;
        private DevComponents.DotNetBar.ItemContainer itemContainer22;
        public DevComponents.DotNetBar.ButtonItem mnuViewWindowBtnComponentListWindow;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        public DevComponents.DotNetBar.ButtonItem mnuViewWindowBtnSysCfgWindow;
        public DevComponents.DotNetBar.ButtonItem mnuEditBtnClearSysConfig;
        public DevComponents.DotNetBar.CheckBoxItem chkViewSysCfgTypeNo;
        private DevComponents.DotNetBar.Bar ErrorListBar;
        private DevComponents.DotNetBar.PanelDockContainer pnlinfoWindowDockContainer;
        public DevComponents.DotNetBar.DockContainerItem infoWindowDockContainer;
        public DevComponents.DotNetBar.Bar wcfStatusBar;
        public DevComponents.DotNetBar.LabelItem lblStatusBar;
        public DevComponents.DotNetBar.ButtonItem btnGridSettings;
        public DevComponents.DotNetBar.SliderItem zoomSlider;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        public DevComponents.DotNetBar.ButtonItem btnInfoWindow;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        public DevComponents.DotNetBar.ButtonItem btnErrCheck;
        public DevComponents.DotNetBar.Controls.ListViewEx errorListView;
        private DevComponents.DotNetBar.ButtonItem btnPreview;
        private DevComponents.DotNetBar.ButtonItem btnExport;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        public DevComponents.DotNetBar.ButtonItem btnShowCRWWindow;
        private DevComponents.DotNetBar.PanelDockContainer panelCRWDockContainer;
        /// <summary>
        /// SaveLayout sets this item invisible before writing the layout, so the saved arrangement
        /// and the screen both show it hidden afterwards.
        /// </summary>
        public DevComponents.DotNetBar.DockContainerItem crwdockContainerItem;
        public DevComponents.DotNetBar.Bar CrwBar;
        public DevComponents.DotNetBar.ButtonItem btnPowerCheck;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
        private DevComponents.DotNetBar.DockContainerItem ElectricityConsumptionWindowDockContainerItem;
        public DevComponents.AdvTree.AdvTree treeElectricityConsumption;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        public DevComponents.DotNetBar.DockContainerItem ElectricDockContainerItem;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.AdvTree.ColumnHeader columnHeader3;
        public DevComponents.DotNetBar.Bar ElectricityConsumptionWindow;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private DevComponents.DotNetBar.ButtonItem btnReadme;
        private DevComponents.DotNetBar.ButtonItem btnRevHist;
        private DevComponents.DotNetBar.ButtonItem btnVerInfo;
        private DevComponents.DotNetBar.ButtonItem btnSoftReg;
        private DevComponents.DotNetBar.ButtonItem btnDownloadCenter;
        private DevComponents.DotNetBar.ButtonItem btnContactUS;
        private DevComponents.DotNetBar.ButtonItem btnUpdateSetting;


        #region Variables

        /// <summary>
        /// Zoom factors kept as strings; the number in each name is the percentage, so ZOOM75 holds
        /// 0.75 and ZOOM200 holds 2.
        /// </summary>
        private const string ZOOM50 = "0.5";
        private const string ZOOM75 = "0.75";
        private const string ZOOM100 = "1";
        private const string ZOOM150 = "1.5";
        private const string ZOOM200 = "2";
        private const int COMPONENTSCROLLSPEED = 8;
        private const string READONLY = "READONLY_0";
        public const string AutomationOrganizerUpdater = "AOU";

        string systemConfigurationFullPath = string.Empty;

        /// <summary>
        /// Created only at the end of the valid-profile branch of the constructor, so it stays null
        /// whenever the constructor returns early or the profile is not read.
        /// </summary>
        public DevComponents.DotNetBar.Command CommandZoom;
        /// <summary>
        /// Set true once a profile file has been read from either location; Step 9 needs both this
        /// flag and IsValidIniFile before building the windows.
        /// </summary>
        private bool IniFileFound = false;

        // For Checking if the 'Exit' Button is clicked , used in FormClosing event
        private bool FileMenuExit = false;
        
        //Private field to hold a WCF Manager reference. Should only be accessed by WCFMainForm
        private WCFManager wcfManager;
        /// <summary>
        /// Assigned in CreateTreeViewWithContextMenu; it stays null if the ProgramManager
        /// constructor throws, because that exception is swallowed there.
        /// </summary>
        private GalroRia.Windows.ProgramManager programManager;
      
        private bool m_ColorSelected;                                               // For custom colors selection  
        private System.Threading.Thread splashThread;                               // For spalsh	            
          
      
      
	    private int hScrollValue;                                                   // For HScrollBar 
        private int vScrollValue;

        /// <summary>
        /// Assigned on the splash thread inside DoSplash, not on the thread that builds the form.
        /// </summary>
        private SplashForm objSplashForm;
        private closeSplashScreen delegatecloseSplashScreen;                        // Needed to close it from another thread
      
        /// <summary>
        /// Command-line arguments handed to the constructor, stored as given.
        /// </summary>
        private string[] Arguments;

        #endregion Variables

		/// <summary>
		/// Runs on splashThread. ShowDialog runs its own message loop on that thread, so the thread
		/// lives until the splash form closes or the constructor aborts it before one of its error
		/// messages.
		/// </summary>
		private void DoSplash()
		{
			objSplashForm = new SplashForm();
			objSplashForm.ShowDialog();
		}
        
       /// <summary>
       /// Holds the localised string for the key GALRORIA_INI_0. It is used as the key into
       /// Configuration.Default.Profiles and as the file name searched for. It stays empty until
       /// the constructor sets it, and if it is still empty the whole INI setup is skipped.
       /// </summary>
       private string profileInfo = string.Empty;

       // For Computing Profile Information -- INI FILE-- path
       private string ProfileInfo 
		{
			get { return profileInfo; }
		}

        // For Picking up the Base Color Scheme i.e. Silver
		private DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme m_BaseColorScheme = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Silver;
        
        // To pick up the SystemConfiguration File Name passed through the Command Line
        string fileName = string.Empty;

        // To Create a Timer to take automatic backups
        Timer backupTimer = new Timer();

        # region CheckFontInstalled

        /// <summary>
        /// Starts true and is set false only when CheckInstalledFont fails in the constructor.
        /// </summary>
        bool fontFound = true;

        /// <summary>
        /// Lets whoever creates the form see, after construction, that the font check failed and
        /// the constructor returned before building the component list, tree and drawing objects.
        /// </summary>
        public bool FontFound
        {
          get { return fontFound; }
          set { fontFound = value; }
        }

        # endregion CheckFontInstalled

        # region constructor

        /// <summary>
        /// Order matters here. The designer controls come first, then the colour scheme and the
        /// splash thread, then the profile search, and only with a readable, valid profile the
        /// culture, font check and window setup. Failures in the profile search raise exceptions
        /// out of the constructor. A failed font check only returns, and FontFound reports it.
        /// </summary>
        public frmWCFMain(string FileName, string[] args)
        {
			// Arguments is stored before the try block, so it is kept even when construction later
			// throws.
			Arguments = args;
			
            //Create the splash thread
			splashThread = new System.Threading.Thread(this.DoSplash);  // create a new thread and wrap our static method in a ThreadStart object

            // The catch below rethrows, so failures in this block, including the empty-message
            // exceptions after a missing or invalid INI file, reach the code creating the form.
            try
            {
                //Receives the file name passed by command line
                fileName = FileName;

                // Runs before the INI values are read, so the designer's Width, Height and
                // Location are the values passed as the last GetValue argument in Steps 6 and 7.
                InitializeComponent();

                // Applying the Theme on the Quick Access Toolbar
                Office2007Renderer r = GlobalManager.Renderer as Office2007Renderer;
                // If the global renderer is not an Office2007Renderer, the constructor returns
                // here. The splash thread is never started, no INI file is read, nothing is
                // registered, and FontFound stays true.
                if (r == null)
                    return;
                // Changes go into the renderer's live colour table, so they affect every control
                // drawn by that renderer.
                Office2007ColorTable colorTable = r.ColorTable;

                // Replaces the colours of the standalone quick access toolbar with a dark grey
                // gradient.
                Office2007QuickAccessToolbarStateColorTable qatTable = new Office2007QuickAccessToolbarStateColorTable();
                
                // One gradient, from RGB 105,106,106 down to 74,74,74, used for both halves.
                LinearGradientColorTable qatDefBack = new LinearGradientColorTable(Color.FromArgb(105, 106, 106), Color.FromArgb(74, 74, 74));

                // The same object goes to TopBackground and BottomBackground, so the top and
                // bottom halves of the toolbar are drawn alike.
                qatTable.TopBackground = qatDefBack;
                qatTable.BottomBackground = qatDefBack;
                colorTable.QuickAccessToolbar.Standalone = qatTable;

                // Applies the Office 2007 colour table to this form once the quick access toolbar
                // entry has been replaced.
                DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ApplyOffice2007ColorTable(this);

                //Start the Spash Screen
                splashThread.Start();

                // Step 1 : SET INITIAL CULTURE TO ENGLISH FOR THE FIRST TIME APPLICATION IS LAUNCHED
                MultiLanguage.Default.ActiveCulture = "en-US";

                // Step 2 : GET THE FILENAME OF INI FILE ('GALRORIA.INI')
                profileInfo = MultiLanguage.Default.GetMLString("GALRORIA_INI_0");
                   
                // With an empty key the profile search and Step 9 are both skipped. The
                // constructor then ends normally with no component list, tree, DrawingManager or
                // observer registrations, and without an error.
                if (ProfileInfo != string.Empty)	
                {
                    //Step 3 : SET GALRORIA.INI IF NOT ALREADY SET
                    if (Configuration.Default.SetProfileInfo(
                            ConfigType.Profile,
                            ProfileInfo))
                     {

                        // Step 4 : BUILD THE FILE NAME WITH COMPLETE PATH
                        Configuration.Default.Profiles[ProfileInfo].Name = string.Format("{0}\\{1}\\{2}", Application.StartupPath, "ConfigurationData", MultiLanguage.Default.GetMLString("GALRORIA_INI_0"));
                        
                        //Step 5 : READ FROM INI IF INI FILE IS PRESENT ELSE PRINT A MSG BOX --> INI FILE DOES
                        //         NOT EXIST AND EXIT THE APPLICATION
                        if (File.Exists(Configuration.Default.Profiles[ProfileInfo].Name))
                        {
                            // Read must come before the GetValue calls below and before the
                            // IsValidIniFile check in Step 8.
                            Configuration.Default.Profiles[ProfileInfo].Read();
                            
                            //Step 6 : GET THE LAST FORM SIZE FROM THE INI FILE AND SET FORM SIZE TO THE FORM
                            this.Width = Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("DIALOG_SIZE", "MAINFORM_WIDTH", this.Width);
                            // Profiles is indexed by a fresh GetMLString lookup of the same key
                            // ProfileInfo came from. The active culture is still en-US at this
                            // point, so both refer to the same profile entry.
                            this.Height = Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("DIALOG_SIZE", "MAINFORM_HEIGHT", this.Height);

                            //Step 7 : SET POINT OF ORIGIN ACCORDING TO LAST SAVED SIZE TO THE INI FILE
                            this.SetDesktopLocation(Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("DIALOG_SIZE", "MAINFORM_X", this.Location.X),
                                                    Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("DIALOG_SIZE", "MAINFORM_Y", this.Location.Y));
                            
                            // Marks success for the first location; Step 9 tests this flag.
                            IniFileFound = true;
                        }
                        else // if the file name is not set or the file doesnt exist in the given path
                        {
                            // Setting the file name 'wcfConfig.ini' to the Application Data path - Lastly
                            Configuration.Default.Profiles[ProfileInfo].Name = string.Format("{0}\\" + MultiLanguage.Default.GetMLString("GALRORIA_INI_0"), Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                            
                            //If the file is present then read and set the Form Size 
                            if (File.Exists(Configuration.Default.Profiles[ProfileInfo].Name))
                            {
                                // Second location: the file is looked up in the user's application
                                // data folder and, if found, read and applied exactly as in Steps
                                // 6 and 7.
                                Configuration.Default.Profiles[ProfileInfo].Read();

                                this.Width = Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("DIALOG_SIZE", "MAINFORM_WIDTH", this.Width);
                                this.Height = Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("DIALOG_SIZE", "MAINFORM_HEIGHT", this.Height);

                                this.SetDesktopLocation(Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("DIALOG_SIZE", "MAINFORM_X", this.Location.X),
                                                        Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("DIALOG_SIZE", "MAINFORM_Y", this.Location.Y));

                                // Marks success for the second location.
                                IniFileFound = true;
                            }
                            else
                            {
                                // Aborts the splash thread, ending its ShowDialog loop, before the
                                // message box appears.
                                splashThread.Abort();
                                MessageBoxEx.Show(MultiLanguage.Default.GetMLString("GALRORIA_INI_FILE_DOES_NOT_EXIST_0"));
                                // IniFileFound is set false before throwing, and the exception
                                // leaves the constructor through the rethrowing catch.
                                IniFileFound = false;
                                // The exception message is empty; the user has already been told
                                // through the message box above.
                                throw new Exception(string.Empty);
                            }
                        }

                        //Step 8 : CHECK IF THE INI FILE IS VALID ELSE INFORM USER
                        if (!Configuration.Default.Profiles[ProfileInfo].IsValidIniFile)
                        {
                            // Reached after a file was read from either location; an invalid file
                            // also aborts the splash, shows a message and throws.
                            splashThread.Abort();
                            MessageBoxEx.Show(MultiLanguage.Default.GetMLString("GALRORIA_INI_FILE_IS_NOT_VALID_FILE_0"));
                            // Like the missing-file case, this exception goes out of the
                            // constructor to the caller.
                            throw new Exception(string.Empty);
                        }
                    }
                    
                    // Declared outside Step 9 but assigned only inside it, so it is used only
                    // there.
                    DocumentManager documentManager;

                    //Step 9: GET THE REQUIRED CULTURE SETTINGS FROM THE INI FILE
                    if (IniFileFound && Configuration.Default.Profiles[ProfileInfo].IsValidIniFile)
                    {
                        //Try catch is required because if the language info is corrupted in the INI
                        //file, we need to set it to the default value as English 
                        try
                        {
                            // Sets the culture from the LANGUAGE section, key WCF. If this throws,
                            // the catch sets en-US and construction goes on. An exception from the
                            // font check or its message box is caught the same way, so the windows
                            // are then built under en-US.
                            MultiLanguage.Default.ActiveCulture = Configuration.Default.Profiles[ProfileInfo].GetValue("LANGUAGE", "WCF", string.Empty);
                            
                            // When the font check fails, the splash is aborted, the user is told,
                            // FontFound becomes false and the constructor returns. The windows and
                            // registrations that follow are not created.
                            if (!CheckInstalledFont())
                            {
                                splashThread.Abort();
                                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("FONT_ERROR_MESSAGE"),
                                                                  WCFMessageBox.BUTTON.OK,
                                                                  WCFMessageBox.CODE.INFORMATION,
                                                                  WCFMessageBox.DEFAULTBUTTON.FIRSTBUTTON);
                                // FontFound is the only trace of this early return; no exception
                                // is thrown.
                                FontFound = false;
                                return; // Exit the constructor
                            }
                        }
                        catch (Exception)
                        {
                            // Set to Default - English
                            MultiLanguage.Default.ActiveCulture = "en-US";
                        }
                        
                        #region Setting Up All the Containers, Docksites and Barmanager

                        // Runs after the profile culture is applied and receives the profile key,
                        // which ComponentList takes along with sideBarComponentList.
                        CreateListView(ProfileInfo);
                        // Update the UI with the correct language // after reading INI files
                        UpdateUI();

                        // Built after UpdateUI and before SubscribeEvents, which subscribes both
                        // the list and the tree.
                        CreateTreeViewWithContextMenu();

                     
                        //Subscribing for both the Listview and the TreeView
                        SubscribeEvents();

                        // Created after CreateListView has filled sideBarComponentList, and given
                        // the same sidebar plus the system configuration drawing panel.
                        DrawingManager = new DrawingManager(drawPanelSystemConfiguration, sideBarComponentList);

                        #endregion

                        //Register this object as a listener to the DocumentManager object.
                        //Then this object gets notified when a MRU file is added.
                        documentManager = DocumentManager.GetInstance();
                        // The form is registered through its IObserver interface.
                        documentManager.RegisterObserver(this);

                        // MainForm is set on the WCFManager singleton first, and
                        // BuildInfoWindowMenu is then called on that same instance.
                        WCFManager.GetInstance().MainForm = this;
                        WCFManager.GetInstance().BuildInfoWindowMenu();

                        // Created only on this path; see the field comment for when it stays null.
                        CommandZoom = new DevComponents.DotNetBar.Command();

                        // Second registration on the same DocumentManager instance, this time
                        // through the IMRUObserver interface.
                        documentManager.RegisterMRUObserver(this);

                    }// ENd of if
                } // if ProfileInfo
            }
            catch (Exception ex)
            {
                // Passes every caught exception on to the code creating the form, so a missing or
                // invalid profile makes construction fail.
                throw ex ;
            }

        }

        # endregion

        # region  Overriding Methods - Dispose and WndProc

        /// <summary>
        /// Disposes the designer components and the bar manager. Any exception here is logged
        /// through Logger.Default and not rethrown, and in that case base.Dispose is not reached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Managed resources are released only when disposing is true and the designer
                // created a components container.
                if (disposing && (components != null))
                {
                    components.Dispose();
                    // The bar manager is disposed separately after components.
                    if (wcfBarManager != null)
                        wcfBarManager.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                Logger.Default.Log(ex);
            }
        }

        // This is required to keep the ListView Intact when the Application is Shutting DOWN
        protected override void WndProc(ref Message m)
        {
            // Checked on every window message. If anything has changed VisualStyleState, it is set
            // back to ClientAndNonClientAreasEnabled before the default processing in
            // base.WndProc.
            if (Application.VisualStyleState != System.Windows.Forms.VisualStyles.VisualStyleState.ClientAndNonClientAreasEnabled)
                Application.VisualStyleState = System.Windows.Forms.VisualStyles.VisualStyleState.ClientAndNonClientAreasEnabled;

               // This is required to keep the ListView Intact when the Application is Shutting DOWN
                base.WndProc(ref m);
        }
       
        #endregion
     
        #region Save and Load Layout


        /// <summary>
        /// Saves the layout of the DotNetBar Barmanager chooses the path from 
        /// the *.INI file - [WCF]  path  - 'LAYOUT.xml' for saving
        /// </summary>
        public void SaveLayout()
        {
            try
            {
                // The path is StartupPath\ConfigurationData\ followed by the LAYOUT section's FILE
                // NAME value. If that value is empty, the path ends in a backslash,
                // Path.GetFileName returns an empty string, and the else-if below skips saving.
                string layoutFilePath = string.Format("{0}\\{1}\\{2}", Application.StartupPath, "ConfigurationData", Configuration.Default.Profiles[ProfileInfo].GetValue("LAYOUT", "FILE NAME", string.Empty));

                // The layout is written only while a document is active; with no active document
                // nothing is saved.
                if (DocumentManager.GetInstance().ActiveDocument != null)
                {
                    // Hidden before saving, so the stored layout records the CRW window as closed.
                    crwdockContainerItem.Visible = false;
                    
                    if (File.Exists(layoutFilePath))
                    {
                        // Existing file attributes, such as read-only, are reset to Normal so that
                        // SaveLayout can overwrite the file.
                        File.SetAttributes(layoutFilePath, FileAttributes.Normal);
                        // Any failure while building the path or writing the file is swallowed by
                        // the empty catch, so the caller never learns that saving failed.
                        wcfBarManager.SaveLayout(layoutFilePath);                        
                    }
                    else if (!string.IsNullOrEmpty(Path.GetFileName(layoutFilePath)))
                        wcfBarManager.SaveLayout(layoutFilePath);
                }    
            }
            catch  {}
        
        }// SaveLayout

        /// <summary>
        /// Loads the User layout from the file path specified in the INI  and 
        /// sets on the BarManager as specified by the user before exiting the 
        /// Application.
        /// </summary>
        private void LoadLayout()
        {
            // Uses the same path rule as SaveLayout; when the file is missing or an exception
            // occurs, the designer layout stays in place.
            try
            {
                // Built exactly as in SaveLayout, so a layout saved there is the one read here.
                string layoutFilePath = string.Format("{0}\\{1}\\{2}", Application.StartupPath, "ConfigurationData", Configuration.Default.Profiles[ProfileInfo].GetValue("LAYOUT", "FILE NAME", string.Empty));
                if (File.Exists(layoutFilePath))
                {   
                    // Applies the saved dock arrangement to wcfBarManager.
                    wcfBarManager.LoadLayout(layoutFilePath);
                }
            }
            catch { }
        }// LoadLayout

        #endregion

        #region Menu Actions

        /// <summary>
        /// Updates the User Interface with localised strings
        /// </summary>
        private void UpdateUI()
        {
            // Errors from localising are swallowed, so strings that fail to load keep their
            // designer text.
            try
            {
                //Update all strings in the Main Form, SideBars and Context Menus
                MultiLanguage.Default.UpdateStrings(this);
				// The window icon is also taken from the language resources, under the key
				// IMG_GALRORIA_0.
				this.Icon = MultiLanguage.Default.GetMLIcon("IMG_GALRORIA_0");
                // The component context menu gets its own UpdateStrings call after the form's.
                MultiLanguage.Default.UpdateStrings(mnuComponent);
				
            }
            catch { }

        }// UpdateUI

        # endregion 

        #region UI Controls - TreeView and Context menu for

               
        /// <summary>
        /// Wraps trvProgramManager in a ProgramManager and keeps it in programManager; errors are
        /// swallowed.
        /// </summary>
        private void CreateTreeViewWithContextMenu()
        {
            try
            {
              // Any exception leaves programManager null and the tree without the program manager.
              programManager = new GalroRia.Windows.ProgramManager(trvProgramManager);
            }
            catch
            { }
        }// CreateTreeViewMenu

        #endregion

        #region  UI Controls - ListView and Context menu for components

        /// <summary>
        /// The parameter has the same name as the ProfileInfo property and receives its value from
        /// the constructor.
        /// </summary>
        private void CreateListView(string ProfileInfo)
        {
            // Any exception from ComponentList is swallowed, leaving the sidebar as the designer
            // built it.
            try
            {
                // Have to pass windconfiguration.ini filename so that panel
                // heights can be read and set from within while building the
                // component list window
                ComponentList c = new ComponentList(sideBarComponentList,ProfileInfo);
            }
            catch { }
        }// CreateListView

        #endregion

    }// frmWCFMain
}// GalroRia
