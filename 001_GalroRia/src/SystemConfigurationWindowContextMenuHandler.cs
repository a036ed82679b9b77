/*
 * Builds three localized context menus for the system configuration window: one for a selected
 * standard component, one for a selected cable, and one for when nothing is selected. Each item
 * click is forwarded to the WCFManager singleton. The constructor builds all three menus, so the
 * getters return populated menus at once. Every click handler catches and logs any exception at
 * error level, so a failing command never propagates into the menu. The cable commands that change
 * the component count or the cable's shape then pass the cable menu to the ClickHandler delegate,
 * which has to be supplied through Handler beforehand. SubscribeEvents attaches hover and leave
 * handlers to the items that exist at the moment it is called.
 */
using System;
using System.Windows.Forms;
using GalroRia.Common;
using GalroRia.CommunicationManager;
using GalroRia.ResourceManager;
namespace GalroRia
{
    public class SystemConfigurationWindowContextMenuHandler
    {
	    #region Declare Constant Values
	    private const int PASTE = 0;
	    private const int CLEAR_SYSTEM_CONFIGURATIO = 1;
	    private const int GRID_SETTINGS = 2;
	    private const int CUT = 0;
	    private const int COPY = 1;
	    private const int DELETE = 2;
	    private const int EDIT_COMPONENT = 3;
	    private const int INCREASE_NO_OF_COMPONENT = 4;
	    private const int DECREASE_NO_OF_COMPONENT = 5;
	    private const int RESHAPE_CABLE = 6;
	    private const int EDIT_PROGRAM_FILE = 4;
	    #endregion	
	    #region Field Members		
	    protected ContextMenuStrip SysConfigContextMenuStdComponent;
	    protected ContextMenuStrip SysConfigContextMenuCableComponent;
	    protected ContextMenuStrip SysConfigContextNoSelection;	    
	    /// <summary>
	    /// Invoked only by the three cable commands. While it is null, those commands still run
	    /// their WCFManager call, and the resulting NullReferenceException is caught and logged.
	    /// </summary>
	    public ClickHandler handler;
	    #endregion	
	    #region Properties Members
	    /// <summary>
	    /// Write-only; the same delegate is also reachable through the public handler field.
	    /// </summary>
	    public ClickHandler Handler
	    {
		    set
		    {
			    handler = value;
		    }
	    }
	    /// <summary>
	    /// Each getter returns the instance created by the most recent BuildMenu call.
	    /// </summary>
	    public ContextMenuStrip ContextMenuStdComponent
	    {
		    get
		    {
			    return this.SysConfigContextMenuStdComponent;
		    }
	    }	
	    public ContextMenuStrip ContextMenuCableComponent
	    {
		    get
		    {
			    return this.SysConfigContextMenuCableComponent;
		    }
	    }
	    public ContextMenuStrip ContextMenuNoSelection
	    {
		    get
		    {
			    return this.SysConfigContextNoSelection;
		    }
	    }		
	    #endregion
	    #region Constructor

	    public SystemConfigurationWindowContextMenuHandler()
	    {
		    BuildMenu();
	    }

	    #endregion
	    #region Public Methods

	    /// <summary>
	    /// Each call creates three new ContextMenuStrip instances. References handed out earlier,
	    /// and hover handlers attached by SubscribeEvents, stay on the old instances, so callers
	    /// must fetch the menus and subscribe again after a rebuild.
	    /// </summary>
	    public void BuildMenu()
	    {

		    BuildSysConfigContextMenu();
	    }	    	
	    #endregion

	    #region Private Methods		
	    private void BuildSysConfigContextMenu()
	    {
		    BuildSysConfigContextMenuforStdComponent();
		    BuildSysConfigContextMenuforCableComponent();
		    BuildSysConfigContextMenuforNoSelection();
	    }

	    /// <summary>
	    /// Item order is Paste, Clear system configuration, a separator, then Grid settings. The
	    /// grid item is wired to onGridSettings, which passes sender and event args on, not to
	    /// OnGridSettings.
	    /// </summary>
	    private void BuildSysConfigContextMenuforNoSelection()
	    {
		    SysConfigContextNoSelection = new ContextMenuStrip();
		    ToolStripMenuItem Paste = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("PASTE_0"), MultiLanguage.Default.GetMLImage("IMG_PASTE_0"), OnPaste);
		    Paste.ShortcutKeyDisplayString = MultiLanguage.Default.GetMLString("CTRL+V_0");
		    Paste.AccessibleDescription = MultiLanguage.Default.GetMLString("PASTE_THE_CLIPBOARD_CONTE_0");
		    SysConfigContextNoSelection.Items.Add(Paste);

		    ToolStripMenuItem ClearSystemConfiguration = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("CLEAR_SYSTEM_CONFIGURATIO_0"), MultiLanguage.Default.GetMLImage("IMG_CLEAR_0"), OnClearSystemConfiguration);
		    ClearSystemConfiguration.AccessibleDescription = MultiLanguage.Default.GetMLString("ALL_THE_COMPONENTS_PLACED_0");
		    SysConfigContextNoSelection.Items.Add(ClearSystemConfiguration);
        
		    ToolStripSeparator SepMenuItem1 = new ToolStripSeparator();
		    SysConfigContextNoSelection.Items.Add(SepMenuItem1);

		    ToolStripMenuItem GridSetting = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("GRID_SETTINGS_1"), MultiLanguage.Default.GetMLImage("IMG_GRID_SETTINGS_01"), onGridSettings);
		    GridSetting.AccessibleDescription = MultiLanguage.Default.GetMLString("SET_GRID_0");
		    SysConfigContextNoSelection.Items.Add(GridSetting);
	    }

	    /// <summary>
	    /// Item order is Cut, Copy, Delete, a separator, Edit component and Edit program file. The
	    /// last two have no image.
	    /// </summary>
	    private void BuildSysConfigContextMenuforStdComponent()
	    {
		    SysConfigContextMenuStdComponent = new ContextMenuStrip();
		    ToolStripSeparator SepMenuItem1 = new ToolStripSeparator();
		    ToolStripMenuItem CutMenuItem = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("CUT_0"), MultiLanguage.Default.GetMLImage("IMG_CUT_0"), OnStdComponentCut);
		    // ShortcutKeyDisplayString only shows the text beside the item; it does not bind the
		    // key. Ctrl+X itself has to be handled elsewhere.
		    CutMenuItem.ShortcutKeyDisplayString = MultiLanguage.Default.GetMLString("CTRL+X_0");
		    CutMenuItem.AccessibleDescription = MultiLanguage.Default.GetMLString("CUT_THE_SELECTION_AND_COP_0");
		    SysConfigContextMenuStdComponent.Items.Add(CutMenuItem);

		    ToolStripMenuItem CopyMenuItem = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("COPY_0"), MultiLanguage.Default.GetMLImage("IMG_COPY_0"), OnStdComponentCopy);
		    CopyMenuItem.ShortcutKeyDisplayString = MultiLanguage.Default.GetMLString("CTRL+C_0");
		    CopyMenuItem.AccessibleDescription = MultiLanguage.Default.GetMLString("COPY_THE_SELECTION_TO_CLI_0");
		    SysConfigContextMenuStdComponent.Items.Add(CopyMenuItem);

		    ToolStripMenuItem DeleteMenuItem = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("DELETE_1"), MultiLanguage.Default.GetMLImage("IMG_DELETE_0"), OnStdComponentDelete);
		    DeleteMenuItem.ShortcutKeyDisplayString = MultiLanguage.Default.GetMLString("CTRL+D_0");
		    DeleteMenuItem.AccessibleDescription = MultiLanguage.Default.GetMLString("DELETE_THE_SELECTION_0");
		    SysConfigContextMenuStdComponent.Items.Add(DeleteMenuItem);

		    SysConfigContextMenuStdComponent.Items.Add(SepMenuItem1);

		    ToolStripMenuItem EditComponentMenuItem = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("EDIT_COMPONENT_2"), null, OnStdComponentEditComponent);
		    EditComponentMenuItem.AccessibleDescription = MultiLanguage.Default.GetMLString("EDIT_THE_PROPERTIES_OF_TH_0");
		    SysConfigContextMenuStdComponent.Items.Add(EditComponentMenuItem);

		    ToolStripMenuItem EditProgramFileItem = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("EDIT_PROGRAM_FILE_2"), null, OnStdComponentEditProgramFile);
		    EditProgramFileItem.AccessibleDescription = MultiLanguage.Default.GetMLString("EDIT_THE_PROGRAM_FILE_OF_0");
		    SysConfigContextMenuStdComponent.Items.Add(EditProgramFileItem);
	    }

	    /// <summary>
	    /// New item objects are created instead of reusing those of the standard menu, because a
	    /// ToolStripItem can belong to only one ToolStrip at a time. Adding it here would remove it
	    /// from the other menu. Cut, Copy, Delete and Edit reuse the standard component handlers.
	    /// Increase, Decrease and Reshape are specific to cables and notify handler afterwards.
	    /// </summary>
	    private void BuildSysConfigContextMenuforCableComponent()
	    {
		    SysConfigContextMenuCableComponent = new ContextMenuStrip();
		    ToolStripSeparator SepMenuItem1 = new ToolStripSeparator();
		    ToolStripSeparator SepMenuItem2 = new ToolStripSeparator();

		    ToolStripMenuItem CutMenuItem = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("CUT_0"), MultiLanguage.Default.GetMLImage("IMG_CUT_0"), OnStdComponentCut);
		    CutMenuItem.ShortcutKeyDisplayString = MultiLanguage.Default.GetMLString("CTRL+X_0");
		    CutMenuItem.AccessibleDescription = MultiLanguage.Default.GetMLString("CUT_THE_SELECTION_AND_COP_0");
		    SysConfigContextMenuCableComponent.Items.Add(CutMenuItem);

		    ToolStripMenuItem CopyMenuItem = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("COPY_0"), MultiLanguage.Default.GetMLImage("IMG_COPY_0"), OnStdComponentCopy);
		    CopyMenuItem.ShortcutKeyDisplayString = MultiLanguage.Default.GetMLString("CTRL+C_0");
		    CopyMenuItem.AccessibleDescription = MultiLanguage.Default.GetMLString("COPY_THE_SELECTION_TO_CLI_0");
		    SysConfigContextMenuCableComponent.Items.Add(CopyMenuItem);

		    ToolStripMenuItem DeleteMenuItem = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("DELETE_1"), MultiLanguage.Default.GetMLImage("IMG_DELETE_0"), OnStdComponentDelete);
		    DeleteMenuItem.ShortcutKeyDisplayString = MultiLanguage.Default.GetMLString("CTRL+D_0");
		    DeleteMenuItem.AccessibleDescription = MultiLanguage.Default.GetMLString("DELETE_THE_SELECTION_0");
		    SysConfigContextMenuCableComponent.Items.Add(DeleteMenuItem);
            SysConfigContextMenuCableComponent.Items.Add(SepMenuItem1);
		    ToolStripMenuItem EditComponentMenuItem = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("EDIT_COMPONENT_2"), MultiLanguage.Default.GetMLImage("IMG_GRID_SETTINGS_01"), OnStdComponentEditComponent);
		    EditComponentMenuItem.AccessibleDescription = MultiLanguage.Default.GetMLString("EDIT_THE_PROPERTIES_OF_TH_0");
		    SysConfigContextMenuCableComponent.Items.Add(EditComponentMenuItem);

		    SysConfigContextMenuCableComponent.Items.Add(SepMenuItem2);

		    ToolStripMenuItem IncreaseNoOfComponentsMenuItem = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("INCREASE_NO_OF_COMPONENT_0"), MultiLanguage.Default.GetMLImage("IMG_INCREASE_COMPONENT_0"), IncreaseNoOfComponents);
		    IncreaseNoOfComponentsMenuItem.AccessibleDescription = MultiLanguage.Default.GetMLString("INCREASE_NO_OF_COMPONENT_1");
		    SysConfigContextMenuCableComponent.Items.Add(IncreaseNoOfComponentsMenuItem);

		    ToolStripMenuItem DecreaseNoOfComponentsMenuItem = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("DECREASE_NO_OF_COMPONENT_0"), MultiLanguage.Default.GetMLImage("IMG_DECREASE_COMPONENT"), DecreaseNoOfComponents);
		    DecreaseNoOfComponentsMenuItem.AccessibleDescription = MultiLanguage.Default.GetMLString("DECREASE_NO_OF_COMPONENT_1");
		    SysConfigContextMenuCableComponent.Items.Add(DecreaseNoOfComponentsMenuItem);

		    ToolStripMenuItem ReshapeMenuItem = new ToolStripMenuItem(MultiLanguage.Default.GetMLString("RESHAPE_0"), null, ReshapeCable);
		    ReshapeMenuItem.AccessibleDescription = MultiLanguage.Default.GetMLString("RESHAPE_0");
		    SysConfigContextMenuCableComponent.Items.Add(ReshapeMenuItem);
	    }
        /// <summary>
        /// sender and e are ignored; the command takes nothing from the menu, so the same handler
        /// serves both the standard and the cable menu.
        /// </summary>
        public void OnStdComponentDelete(System.Object sender, System.EventArgs e)
        {
	        try
	        {
		        WCFManager.GetInstance().Delete();
	        }
	        catch(System.Exception ex)
	        {
		        Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
	        }
          
        }
        public void OnStdComponentCut(System.Object sender, System.EventArgs e)
        {
	        try
	        {
		        WCFManager.GetInstance().Cut();
	        }
	        catch(System.Exception ex)
	        {
		        Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
	        }
        }
        public void OnPaste(System.Object sender, System.EventArgs e)
        {
	        try
	        {
		        WCFManager.GetInstance().Paste();
	        }
	        catch(System.Exception ex)
	        {
		        Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
	        }
        }
        /// <summary>
        /// Forwards to ClearSysConfig without asking for confirmation here.
        /// </summary>
        public void OnClearSystemConfiguration(System.Object sender, System.EventArgs e)
        {
	        try
	        {
		        WCFManager.GetInstance().ClearSysConfig();
	        }
	        catch(System.Exception ex)
	        {
		        Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
	        }
        }
        /// <summary>
        /// Calls GridSettings with no arguments. The Grid settings menu item instead uses
        /// onGridSettings below, which calls a different manager method.
        /// </summary>
        public void OnGridSettings(System.Object sender, System.EventArgs e)
        {
	        try
	        {
		        WCFManager.GetInstance().GridSettings();
	        }
	        catch(System.Exception ex)
	        {
		        Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
	        }
        }
        public void OnStdComponentCopy(System.Object sender, System.EventArgs e)
        {
	        try
	        {
		        WCFManager.GetInstance().Copy();
	        }
	        catch(System.Exception ex)
	        {
		        Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
	        }
        }
        /// <summary>
        /// With no selected entity this does nothing and logs nothing. Otherwise it passes the
        /// component behind the current selection to EditComponent.
        /// </summary>
        public void OnStdComponentEditComponent(System.Object sender, System.EventArgs e)
        {
	        try
	        {
		        if(WCFManager.GetInstance().DrawingManager.SelectedEntity != null)
		        {
			        WCFManager.GetInstance().EditComponent(WCFManager.GetInstance().DrawingManager.SelectedEntity.GetComponent());	
		        }
	        }
	        catch(System.Exception ex)
	        {
		        Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
	        }
        }
        public void OnStdComponentEditProgramFile(System.Object sender, System.EventArgs e)
        {
	        try
	        {
		        WCFManager.GetInstance().EditProgramFileForComponent();
	        }
	        catch(System.Exception ex)
	        {
		        Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
	        }
        }
        public void OnStdComponentUpdateProgramFile(System.Object sender, System.EventArgs e)
        {
	        try
	        {
		        WCFManager.GetInstance().UpdateProgramFileForComponent();
	        }
	        catch(System.Exception ex)
	        {
		        Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
	        }
        }
        /// <summary>
        /// The count is changed first and handler is called after, with the cable menu as argument.
        /// If handler throws or is null, the increase has already been applied and only the
        /// exception message is logged.
        /// </summary>
        public void IncreaseNoOfComponents(System.Object sender, System.EventArgs e)
        {
	        try
	        {
		        WCFManager.GetInstance().IncreaseNoOfComponents();	
		        handler.Invoke(SysConfigContextMenuCableComponent);
	        }
	        catch(System.Exception ex)
	        {
		        Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
	        }
        }
        /// <summary>
        /// Same order as IncreaseNoOfComponents: the manager change happens before the delegate
        /// call, so a failure in the delegate does not undo it.
        /// </summary>
        public void DecreaseNoOfComponents(System.Object sender, System.EventArgs e)
        {
	        try
	        {
		        WCFManager.GetInstance().DecreaseNoOfComponents();
		        handler.Invoke(SysConfigContextMenuCableComponent);
	        }
	        catch(System.Exception ex)
	        {
		        Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
	        }
        }
        /// <summary>
        /// The cable menu is passed to handler after the manager reshapes the cable, as with the
        /// count commands.
        /// </summary>
        public void ReshapeCable(System.Object sender, System.EventArgs e)
        {
	        try
	        {
		        WCFManager.GetInstance().ReshapeCable();
		        handler.Invoke(SysConfigContextMenuCableComponent);
	        }
	        catch(System.Exception ex)
	        {
		        Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
	        }
        }
        /// <summary>
        /// Unlike OnGridSettings, it forwards the original sender and event args to the manager's
        /// onGridSettings.
        /// </summary>
        public void onGridSettings(System.Object sender, System.EventArgs e)
        {
	        try
	        {
		        WCFManager.GetInstance().onGridSettings(sender, e);
 
	        }
	        catch(System.Exception ex)
	        {
		        Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
	        }

        }

        #endregion
        #region Add Mouse hover event 
        /// <summary>
        /// Receives the cable context menu after a cable command has run.
        /// </summary>
        public delegate void ClickHandler(ContextMenuStrip menu);
        /// <summary>
        /// Attaches the same pair of handlers to every item of all three menus, separators
        /// included, since ToolStripSeparator is a ToolStripItem. Calling it twice attaches each
        /// handler twice, so each hover would raise both callbacks twice. Items created by a later
        /// BuildMenu call get nothing.
        /// </summary>
        public void SubscribeEvents(EventHandler mousehover, EventHandler mouseleave)
        {
            foreach (ToolStripItem strp in SysConfigContextMenuCableComponent.Items)
            {
                strp.MouseHover += new EventHandler(mousehover);
                strp.MouseLeave += new EventHandler(mouseleave);
            }

            foreach (ToolStripItem strp in SysConfigContextMenuStdComponent.Items)
            {
                strp.MouseHover += new EventHandler(mousehover);
                strp.MouseLeave += new EventHandler(mouseleave);
            }

            foreach (ToolStripItem strp in SysConfigContextNoSelection.Items)
            {
                strp.MouseHover += new EventHandler(mousehover);
                strp.MouseLeave += new EventHandler(mouseleave);
            }
        }

        #endregion
    }

}
