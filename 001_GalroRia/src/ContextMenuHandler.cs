/*
 * Chooses which prebuilt context menu to show for the drawing surface and for the program-manager
 * tree, based on the current selection. It owns one handler object per window, and both are
 * created in the constructor. The caller supplies DrawingManager, ProgramManager and both click
 * callbacks afterwards. Each menu getter picks a strip, hands a menu to the matching callback and
 * returns the chosen strip, so all four must be set before either getter is read.
 */
using System;
using System.Windows.Forms;

namespace GalroRia
{
  public class ContextMenuHandler
  {
    private SystemConfigurationWindowContextMenuHandler sysconfigwindowContextMenuHandler;
    private GalroRia.ContextMenuHandlers.ProgramManagerWindowContextMenuHandler programManagerWindowContextMenuHandler;
    private GalroRia.Drawing.DrawingManager drawingManager;
    private GalroRia.Windows.ProgramManager programManager;
    public delegate void ClickHandler(ContextMenuStrip menu);

    /// <summary>
    /// 构建上下文菜单
    /// </summary>
    private void BuildMenu()
    {
      // Rebuilds both sets of strips; the program-manager handler has already built its strips
      // once in its own constructor.
      sysconfigwindowContextMenuHandler.BuildMenu();
      programManagerWindowContextMenuHandler.BuildMenu();
    }

    public ContextMenuHandler()
    {
      sysconfigwindowContextMenuHandler = new SystemConfigurationWindowContextMenuHandler();
      programManagerWindowContextMenuHandler = new GalroRia.ContextMenuHandlers.ProgramManagerWindowContextMenuHandler();
    }

    #region Properties
    public GalroRia.Drawing.DrawingManager DrawingManager
    {
      get { return drawingManager; }
      set { drawingManager = value; }
    }
    public GalroRia.Windows.ProgramManager ProgramManager
    {
      get { return programManager; }
      set { programManager = value; }
    }
    public SystemConfigurationWindowContextMenuHandler.ClickHandler SysConfigContextMenuHandler
    {
      // Write-only: wraps the given callback in a new delegate of the nested type and replaces any
      // earlier one. SystemConfigurationContextMenu invokes it without a null check, so it must be
      // set before that getter is read.
      set { sysconfigwindowContextMenuHandler.handler = new SystemConfigurationWindowContextMenuHandler.ClickHandler(value); }
    }
    public GalroRia.ContextMenuHandlers.ProgramManagerWindowContextMenuHandler.ClickHandler ProgramManagerMenuHandler
    {
      set { programManagerWindowContextMenuHandler.handler = new GalroRia.ContextMenuHandlers.ProgramManagerWindowContextMenuHandler.ClickHandler(value); }
    }
    public System.Windows.Forms.ContextMenuStrip SystemConfigurationContextMenu
    {
      get
      {
        // There are three cases. A selected entity other than an optional unit or accessory gets
        // the cable or standard-component menu. No selection gets the no-selection menu. A
        // selected optional unit or accessory falls through to null, which leaves DrawSite's
        // current strip unchanged.
        if (DrawingManager.SelectedEntity != null && 
            !(DrawingManager.SelectedEntity is GalroRia.Drawing.DrawOptionalUnit) &&
            !(DrawingManager.SelectedEntity is GalroRia.Drawing.DrawAccessory))
        {
          if (DrawingManager.IsCableSelected)
          {
            // The strip is installed on DrawSite before the callback runs, so the callback
            // receives the same strip that is returned.
            DrawingManager.DrawSite.ContextMenuStrip = sysconfigwindowContextMenuHandler.ContextMenuCableComponent;
            sysconfigwindowContextMenuHandler.handler(DrawingManager.DrawSite.ContextMenuStrip);
            return sysconfigwindowContextMenuHandler.ContextMenuCableComponent;
          }
          else
          {
            DrawingManager.DrawSite.ContextMenuStrip = sysconfigwindowContextMenuHandler.ContextMenuStdComponent;
            sysconfigwindowContextMenuHandler.handler(DrawingManager.DrawSite.ContextMenuStrip);
            return sysconfigwindowContextMenuHandler.ContextMenuStdComponent;
          }
        }
        else if (DrawingManager.SelectedEntity == null)
        {
          DrawingManager.DrawSite.ContextMenuStrip = sysconfigwindowContextMenuHandler.ContextMenuNoSelection;
          sysconfigwindowContextMenuHandler.handler(DrawingManager.DrawSite.ContextMenuStrip);
          return sysconfigwindowContextMenuHandler.ContextMenuNoSelection;
        }
        return null;
      }
    }
    public System.Windows.Forms.ContextMenuStrip ProgramManagerContextMenu
    {
      get
      {
        // The flags are tested in order, so if more than one is true the sysconfig folder wins,
        // then HG, then PLC. The callback receives ProgramManager.ContextMenu, not the strip being
        // returned.
        if (programManager.IsConfgiFolderSelected)
        {
          programManagerWindowContextMenuHandler.handler(ProgramManager.ContextMenu);
          return programManagerWindowContextMenuHandler.ContextMenuSysConfigFolder;
        }
        else if (programManager.IsHGFileSelected)
        {
          programManagerWindowContextMenuHandler.handler(ProgramManager.ContextMenu);
          return programManagerWindowContextMenuHandler.ContextMenuHGFolder;
        }
        else if (programManager.IsPLCFileSelected)
        {
          programManagerWindowContextMenuHandler.handler(ProgramManager.ContextMenu);
          return programManagerWindowContextMenuHandler.ContextMenuPLCFolder;
        }
        // With no matching selection the getter returns null without invoking the callback.
        return null;
      }
    }
    public void SubscribeEvents(System.EventHandler mousehover,
                                System.EventHandler mouseleave)
    {
      sysconfigwindowContextMenuHandler.SubscribeEvents(mousehover, mouseleave); // subscribe hover events to the context strip already created      
    }
    #endregion
  }
}
