/*
 * Builds three localized context menus for the program-manager tree: one for the
 * system-configuration folder and one each for HG and PLC files. Their clicks go to operations on
 * the WCFManager singleton. The constructor builds all three strips through BuildMenu. The
 * sysconfig builder fills a single shared ImageList that the HG and PLC strips then reuse, so it
 * must run first for their image indexes to resolve. Every builder and every click action catches
 * exceptions and only logs the message. The stored handler delegate is invoked by callers, never
 * by this class.
 */
using System;
using System.Windows.Forms;

namespace GalroRia.ContextMenuHandlers
{
  public class ProgramManagerWindowContextMenuHandler
  {
    public delegate void ClickHandler(ContextMenuStrip menu);

    /// <summary>
    /// handler for the context menus
    /// </summary>
    protected ContextMenuStrip SysConfigFolderMenu;
    protected ContextMenuStrip HGFolderMenu;
    protected ContextMenuStrip PLCFolderMenu;

    /// <summary>
    /// The public field and the Handler setter below write the same delegate; ContextMenuHandler
    /// invokes it before returning one of these menus.
    /// </summary>
    public ProgramManagerWindowContextMenuHandler.ClickHandler handler;
    public ProgramManagerWindowContextMenuHandler.ClickHandler Handler
    {
      // Replaces whatever delegate was stored; there is no getter, so callers read the public
      // field.
      set { this.handler = value; }
    }

    /// <summary>
    /// retrieve menu
    /// </summary>
    public ContextMenuStrip ContextMenuSysConfigFolder
    {
      get { return SysConfigFolderMenu; }
    }
    public ContextMenuStrip ContextMenuHGFolder
    {
      get { return HGFolderMenu; }
    }
    public ContextMenuStrip ContextMenuPLCFolder
    {
      get { return PLCFolderMenu; }
    }

    /// <summary>
    /// Shared by all three strips. Indexes 0 to 5 are, in order, close, save, program file, copy,
    /// paste and delete, as added by BuildSysConfigFolderContextMenu.
    /// </summary>
    private ImageList ImgList = new ImageList();

    /// <summary>
    /// Constructor
    /// </summary>
    public ProgramManagerWindowContextMenuHandler()
    {
      BuildMenu();
    }

    /// <summary>
    /// Build Menu
    /// </summary>
    public void BuildMenu()
    {
      // Each call creates fresh strips and appends six more images to ImgList. The first six keep
      // indexes 0 to 5, so existing ImageIndex values still resolve.
      BuildProgramManagerContextMenu();
    }

    /// <summary>
    /// build context menu for program manager window
    /// </summary>
    private void BuildProgramManagerContextMenu()
    {
      // Order matters: the HG and PLC builders only assign ImgList and use indexes 2 to 5, which
      // exist only after the sysconfig builder has added its images.
      BuildSysConfigFolderContextMenu();
      BuildHGFolderContextMenu();
      BuildPLCFolderContextMenu();
    }
    /// <summary>
    /// build context menu for sysconfig folder
    /// </summary>
    private void BuildSysConfigFolderContextMenu()
    {
      try
      {
        // The strip is created before any resource lookup, so if a later call throws, the property
        // still returns a strip holding only the items added before the failure.
        this.SysConfigFolderMenu = new ContextMenuStrip();
        ImgList.Images.Add(ResourceManager.MultiLanguage.Default.GetMLImage("IMG_CLOSE_0"));
        ImgList.Images.Add(ResourceManager.MultiLanguage.Default.GetMLImage("IMG_SAVE_1"));
        ImgList.Images.Add(ResourceManager.MultiLanguage.Default.GetMLIcon("IMG_PROGRAM_FILE_0"));
        ImgList.Images.Add(ResourceManager.MultiLanguage.Default.GetMLImage("IMG_COPY_0"));
        ImgList.Images.Add(ResourceManager.MultiLanguage.Default.GetMLImage("IMG_PASTE_0"));
        ImgList.Images.Add(ResourceManager.MultiLanguage.Default.GetMLIcon("IMG_DELETE_1"));
        this.SysConfigFolderMenu.ImageList = ImgList;

        // Resulting item indexes, separators included: 0 Close, 1 separator, 2 Save, 3 Save As, 4
        // separator, 5 Properties, 6 separator, 7 Import. The hard-coded indexes below depend on
        // this order, so inserting an item means renumbering them.
        this.SysConfigFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("CLOSE_0"), null, new System.EventHandler(this.OnClose));
        // Passing null as the image and then setting ImageIndex makes the item draw from the
        // strip's ImageList; Save As and Properties get no image.
        this.SysConfigFolderMenu.Items[0].ImageIndex = 0;
        this.SysConfigFolderMenu.Items.Add(new ToolStripSeparator());
        this.SysConfigFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("SAVE_0"), null, new System.EventHandler(this.OnSave));
        this.SysConfigFolderMenu.Items[2].ImageIndex = 1;
        this.SysConfigFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("SAVE_AS_0"), null, new System.EventHandler(this.OnSaveAs));
        this.SysConfigFolderMenu.Items.Add(new ToolStripSeparator());
        this.SysConfigFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("PROPERTIES_0"), null, new System.EventHandler(this.OnProperties));
        this.SysConfigFolderMenu.Items.Add(new ToolStripSeparator());
        this.SysConfigFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("IMPORT_PROGRAM_FILES_0"), null, new System.EventHandler(this.OnImportProgramFile));
        this.SysConfigFolderMenu.Items[7].ImageIndex = 2;

        // Each non-separator item carries a localized description string in Tag; separators get
        // none.
        this.SysConfigFolderMenu.Items[0].Tag = ResourceManager.MultiLanguage.Default.GetMLString("CLOSE_THE_EDITING_SYSTEM_0");
        this.SysConfigFolderMenu.Items[2].Tag = ResourceManager.MultiLanguage.Default.GetMLString("SAVE_THE_EDITING_SYSTEM_C_0");
        this.SysConfigFolderMenu.Items[3].Tag = ResourceManager.MultiLanguage.Default.GetMLString("SAVE_THE_EDITING_SYSTEM_C_1");
        this.SysConfigFolderMenu.Items[5].Tag = ResourceManager.MultiLanguage.Default.GetMLString("OPEN_THE_PROPERTIES_OF_TH_0");
        this.SysConfigFolderMenu.Items[7].Tag = ResourceManager.MultiLanguage.Default.GetMLString("IMPORT_THE_PROGRAM_FILE_F_0");
      }
      catch (Exception ex)
      {
        Common.Logger.Default.Log(Common.WCFLogLevel.ERROR, ex.Message);
      }
    }
    /// <summary>
    /// build context menu for HG folder
    /// </summary>
    private void BuildHGFolderContextMenu()
    {
      try
      {
        this.HGFolderMenu = new ContextMenuStrip();
        this.HGFolderMenu.ImageList = this.ImgList;
        // Layout shared with the PLC menu: 0 Edit, 1 separator, 2 Copy, 3 Paste, 4 Delete, 5
        // Change (hidden), 6 Export. Edit and Change get no image, and Export reuses the
        // program-file icon at index 2.
        this.HGFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("EDIT_PROGRAM_FILE_0"), null, new System.EventHandler(this.OnEditProgramFile));
        this.HGFolderMenu.Items.Add(new ToolStripSeparator());
        this.HGFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("COPY_0"), null, new System.EventHandler(this.OnCopy));
        this.HGFolderMenu.Items[2].ImageIndex = 3;
        this.HGFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("PASTE_0"), null, new System.EventHandler(this.OnPaste));
        this.HGFolderMenu.Items[3].ImageIndex = 4;
        this.HGFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("DELETE_0"), null, new System.EventHandler(this.OnDelete));
        this.HGFolderMenu.Items[4].ImageIndex = 5;
        this.HGFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("CHANGE_PROGRAM_FILE_0"), null, new System.EventHandler(this.OnChangeProgramFile));
        this.HGFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("EXPORT_PROGRAM_FILE_0"), null, new System.EventHandler(this.OnExportProgramFile));
        // The Change item stays in the strip but hidden, so index 6 still addresses Export. The
        // rename action can't be reached from this menu while the item is hidden.
        this.HGFolderMenu.Items[5].Visible = false;
        this.HGFolderMenu.Items[6].ImageIndex = 2;

        this.HGFolderMenu.Items[0].Tag = ResourceManager.MultiLanguage.Default.GetMLString("EDIT_THE_PROGRAM_FILE_OF_0");
        this.HGFolderMenu.Items[2].Tag = ResourceManager.MultiLanguage.Default.GetMLString("COPY_THE_SELECTION_TO_CLI_0");
        this.HGFolderMenu.Items[3].Tag = ResourceManager.MultiLanguage.Default.GetMLString("PASTE_THE_CLIPBOARD_CONTE_0");
        this.HGFolderMenu.Items[4].Tag = ResourceManager.MultiLanguage.Default.GetMLString("DELETE_THE_SELECTION_0");
        this.HGFolderMenu.Items[5].Tag = ResourceManager.MultiLanguage.Default.GetMLString("CHANGE_THE_FILE_NAME_OF_T_0");
        this.HGFolderMenu.Items[6].Tag = ResourceManager.MultiLanguage.Default.GetMLString("EXPORT_THE_SELECTING_PROG_0");
      }
      catch (Exception ex)
      {
        Common.Logger.Default.Log(Common.WCFLogLevel.ERROR, ex.Message);
      }
    }
    /// <summary>
    /// build context menu for PLC folder
    /// </summary>
    private void BuildPLCFolderContextMenu()
    {
      try
      {
        this.PLCFolderMenu = new ContextMenuStrip();
        this.PLCFolderMenu.ImageList = this.ImgList;
        this.PLCFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("EDIT_PROGRAM_FILE_0"), null, new System.EventHandler(this.OnEditProgramFile));
        this.PLCFolderMenu.Items.Add(new ToolStripSeparator());
        this.PLCFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("COPY_0"), null, new System.EventHandler(this.OnCopy));
        this.PLCFolderMenu.Items[2].ImageIndex = 3;
        this.PLCFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("PASTE_0"), null, new System.EventHandler(this.OnPaste));
        this.PLCFolderMenu.Items[3].ImageIndex = 4;
        this.PLCFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("DELETE_0"), null, new System.EventHandler(this.OnDelete));
        this.PLCFolderMenu.Items[4].ImageIndex = 5;
        this.PLCFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("CHANGE_PROGRAM_FILE_0"), null, new System.EventHandler(this.OnChangeProgramFile));
        this.PLCFolderMenu.Items.Add(ResourceManager.MultiLanguage.Default.GetMLString("EXPORT_PROGRAM_FILE_0"), null, new System.EventHandler(this.OnExportProgramFile));
        this.PLCFolderMenu.Items[6].ImageIndex = 2;
        this.PLCFolderMenu.Items[0].Tag = ResourceManager.MultiLanguage.Default.GetMLString("EDIT_THE_PROGRAM_FILE_OF_0");
        this.PLCFolderMenu.Items[2].Tag = ResourceManager.MultiLanguage.Default.GetMLString("COPY_THE_SELECTION_TO_CLI_0");
        this.PLCFolderMenu.Items[3].Tag = ResourceManager.MultiLanguage.Default.GetMLString("PASTE_THE_CLIPBOARD_CONTE_0");
        this.PLCFolderMenu.Items[4].Tag = ResourceManager.MultiLanguage.Default.GetMLString("DELETE_THE_SELECTION_0");
        this.PLCFolderMenu.Items[5].Tag = ResourceManager.MultiLanguage.Default.GetMLString("CHANGE_THE_FILE_NAME_OF_T_0");
        // Hidden after its Tag is set, unlike in the HG menu; the order makes no difference to the
        // result.
        this.PLCFolderMenu.Items[5].Visible = false;
        this.PLCFolderMenu.Items[6].Tag = ResourceManager.MultiLanguage.Default.GetMLString("EXPORT_THE_SELECTING_PROG_0");
      }
      catch (Exception ex)
      {
        Common.Logger.Default.Log(Common.WCFLogLevel.ERROR, ex.Message);
      }
    }

    #region menu actions
    /// <summary>
    /// Each action below resolves the WCFManager singleton at click time and performs one
    /// operation. Exceptions are logged rather than rethrown, so a failing command never propagates
    /// into the menu's click dispatch.
    /// </summary>
    private void OnClose(object sender, EventArgs e)
    {
      try
      {
        WCFManager.GetInstance().CloseFile();
      }
      catch (Exception ex)
      {
        Common.Logger.Default.Log(Common.WCFLogLevel.ERROR, ex.Message);
      }
    }
    private void OnSave(object sender, EventArgs e)
    {
      try
      {
        // Passes string.Empty as the argument, whereas SaveAsFile takes none.
        WCFManager.GetInstance().SaveFile(string.Empty);
      }
      catch (Exception ex)
      {
        Common.Logger.Default.Log(Common.WCFLogLevel.ERROR, ex.Message);
      }
    }
    private void OnSaveAs(object sender, EventArgs e)
    {
      try
      {
        WCFManager.GetInstance().SaveAsFile();
      }
      catch (Exception ex)
      {
        Common.Logger.Default.Log(Common.WCFLogLevel.ERROR, ex.Message);
      }
    }
    private void OnProperties(object sender, EventArgs e)
    {
      try
      {
        WCFManager.GetInstance().OpenFileProperties();
      }
      catch (Exception ex)
      {
        Common.Logger.Default.Log(Common.WCFLogLevel.ERROR, ex.Message);
      }
    }
    private void OnImportProgramFile(object sender, EventArgs e)
    {
      try
      {
        WCFManager.GetInstance().ImportProgramFile();
      }
      catch (Exception ex)
      {
        Common.Logger.Default.Log(Common.WCFLogLevel.ERROR, ex.Message);
      }
    }
    private void OnEditProgramFile(object sender, EventArgs e)
    {
      try
      {
        // Reads the static ProgramManager.SelectedNode and passes its Tag as text. With no
        // selected node or a null Tag, the resulting NullReferenceException is caught and logged,
        // and EditProgramFile is never called.
        WCFManager.GetInstance().EditProgramFile(GalroRia.Windows.ProgramManager.SelectedNode.Tag.ToString());
      }
      catch (Exception ex)
      {
        Common.Logger.Default.Log(Common.WCFLogLevel.ERROR, ex.Message);
      }
    }
    private void OnCopy(object sender, EventArgs e)
    {
      try
      {
        WCFManager.GetInstance().Copy();
      }
      catch (Exception ex)
      {
        Common.Logger.Default.Log(Common.WCFLogLevel.ERROR, ex.Message);
      }
    }
    private void OnPaste(object sender, EventArgs e)
    {
      try
      {
        WCFManager.GetInstance().Paste();
      }
      catch (Exception ex)
      {
        Common.Logger.Default.Log(Common.WCFLogLevel.ERROR, ex.Message);
      }
    }
    private void OnDelete(object sender, EventArgs e)
    {
      try
      {
        WCFManager.GetInstance().Delete();
      }
      catch (Exception ex)
      {
        Common.Logger.Default.Log(Common.WCFLogLevel.ERROR, ex.Message);
      }
    }
    private void OnChangeProgramFile(object sender, EventArgs e)
    {
      try
      {
        // The only action that doesn't go through WCFManager: it calls BeginEdit on the selected
        // node directly, and both menus keep this item hidden.
        GalroRia.Windows.ProgramManager.SelectedNode.BeginEdit();
      }
      catch (Exception ex)
      {
        Common.Logger.Default.Log(Common.WCFLogLevel.ERROR, ex.Message);
      }
    }

    private void OnExportProgramFile(object sender, EventArgs e)
    {
      try
      {
        // Same lookup as OnEditProgramFile: the selected node's Tag, converted to a string, names
        // the file to export. A missing node or Tag ends in a logged exception.
        WCFManager.GetInstance().ExportProgramFile(GalroRia.Windows.ProgramManager.SelectedNode.Tag.ToString());
      }
      catch (Exception ex)
      {
        Common.Logger.Default.Log(Common.WCFLogLevel.ERROR, ex.Message);
      }
    }

    #endregion
  }
}
