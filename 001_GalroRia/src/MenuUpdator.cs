/*
 * Keeps the main menu bar's File, Edit, View, System and Tools items enabled or disabled to match
 * the application state. Init registers the instance with UIManager.ObserverList. After that, each
 * UpdateUI call stores the bar and the state in fields and then rebuilds the menus on the UI
 * thread. UpdateMainMenubar reads those two fields and runs one configure method per menu in a
 * fixed order. Each configure method switches on the state and sets Enabled flags, looking up
 * items by key. Some flags come from live queries to DocumentManager, UndoRedoManager,
 * FileClipBoard, WCFManager and ProgramManager.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.Data;
using GalroRia.Common.Enums;
using GalroRia.Windows;
using GalroRia;
using TCE.ICore;

namespace GalroRia
{
    public class MenuUpdator:IUpdator
    {
        #region Fields (2) 
        /// <summary>
        /// The bar from the latest UpdateUI call. UpdateMainMenubar reads it from here rather than
        /// taking a parameter, because the delegate queued through BeginInvoke takes no arguments.
        /// </summary>
        private Bar menubar;
        /// <summary>
        /// The state from the latest UpdateUI call. A queued rebuild reads this field when it runs,
        /// so after two quick calls from a worker thread both rebuilds use the second state.
        /// </summary>
        private Application_State applicationState;
        #endregion Fields 
        #region Constructors 

        /// <summary>
        /// Does no setup. The instance receives updates only after Init registers it.
        /// </summary>
        public MenuUpdator()
        {

        }
        #endregion 

        public void Init()
        {
            // Any exception from the registration is swallowed. A failed Add leaves the updater
            // unregistered without any sign.
            try
            {
                UIManager.ObserverList.Add(this);                
            }
            catch
            {

            }
        }

        /// <summary>
        /// Parameterless so that it matches UpdateMainMenubar and can be queued through BeginInvoke
        /// on the bar's thread.
        /// </summary>
        delegate void UpdateMenubar();

        /// <summary>
        /// The toolbar is not used. From a non-UI thread the menu is rebuilt through BeginInvoke;
        /// on the UI thread it is rebuilt directly.
        /// </summary>
        public void UpdateUI(Bar mainMenubar,Bar mainToolbar,Application_State mainApplicationState)
        {
            try
            {
                // Both fields are written before the thread check, so the direct call and the
                // queued call read the same values.
                menubar = mainMenubar;
                applicationState = mainApplicationState;

                if (menubar.InvokeRequired == true)
                {
                    // BeginInvoke returns without waiting. The rebuild runs later on the UI
                    // thread, and an exception thrown there is not caught by the catch below.
                    menubar.BeginInvoke(new UpdateMenubar(UpdateMainMenubar));
                }
                else
                {
                    UpdateMainMenubar();
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Runs the five configurators on the stored fields. Each one except the View menu's
        /// opening query catches its own exceptions, so a failed lookup in one menu leaves the
        /// later menus to run.
        /// </summary>
        public void UpdateMainMenubar()
        {
            ConfigureFileMenu(menubar,applicationState);
            ConfigureEditMenu(menubar, applicationState);
            ConfigureViewMenu(menubar,applicationState);
            ConfigureSystemMenu(menubar,applicationState);
            ConfigureToolsMenu(menubar,applicationState);
        }
        
        /// <summary>
        /// Sets the File items for the given state. A state with no case leaves them as they were.
        /// If a key lookup fails, the catch stops this menu, and the items set before the failure
        /// keep their new values.
        /// </summary>
        private void ConfigureFileMenu(Bar menubar,Application_State applicationState)
        {
            try
            {
                switch (applicationState)
                {
                    
                    // A new configuration enables Close, Save, Save As and Properties. Print keeps
                    // whatever value it had before.
                    case Application_State.NewSystemConfiguration:
                        {
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnClose"].Enabled = true;
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnSave"].Enabled = true;
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnSaveAs"].Enabled = true;
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnSave"].Enabled = true;
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnProperties"].Enabled = true;
                            
                        }
                        break;
                    // In these states Save is enabled only when the active document is in
                    // Edit_Mode. A null ActiveDocument throws here, and the catch leaves Close
                    // enabled and the later items unchanged.
                    case Application_State.SystemConfigurationWindowSelected:
                    case Application_State.ProgramFileManagerWindowSelected:
                    case Application_State.ErrorListWindowSelected:
                    case Application_State.ComponentListWindowSelected:
                    case Application_State.ComponentSelectedInSystemConfiguration:
                        {                            
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnClose"].Enabled = true;
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnSave"].Enabled = (DocumentManager.GetInstance().ActiveDocument.Mode == Mode.Edit_Mode);
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnSaveAs"].Enabled = true;
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnProperties"].Enabled = true;
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnPrint"].Enabled = true;
                        }
                        break;
                    // A closed configuration disables all five document items: Close, Save, Save
                    // As, Properties and Print.
                    case Application_State.ClosedSystemConfiguration:
                        {
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnClose"].Enabled = false;
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnSave"].Enabled = false;
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnSaveAs"].Enabled = false;                            
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnProperties"].Enabled = false;
                            menubar.Items["mnuBtnFile"].SubItems["mnuFileBtnPrint"].Enabled = false;
                        }
                        break;
                }
            }
            catch
            {
            }
        }
    /// <summary>
    /// Configures Edit Menu
    /// </summary>
    /// <param name="menubar">Menu Bar</param>
    /// <param name="applicationState">Application State</param>
        private void ConfigureEditMenu(Bar menubar, Application_State applicationState)
        {
            try
            {
                // The Edit button itself is enabled in two cases and is never disabled by this
                // method. Only its sub-items change in the other states.
                switch (applicationState)
                {
                   
                    // In these four states every Edit sub-item is disabled.
                    case Application_State.NewSystemConfiguration:
                    case Application_State.ClosedSystemConfiguration:
                    case Application_State.ErrorListWindowSelected:
                    case Application_State.ComponentListWindowSelected:
                        {
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnCut"].Enabled = false;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnCopy"].Enabled = false;                            
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnPaste"].Enabled = false;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnUndo"].Enabled = false;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnRedo"].Enabled = false;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnDelete"].Enabled = false;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnClearSysConfig"].Enabled = false;
                        }
                        break;
                    // Only a component selection enables Cut, Copy and Delete. Paste needs data on
                    // the UndoRedoManager clipboard, and Undo and Redo follow its menu flags.
                    // Clear needs at least one component in the active document, so a count of 0
                    // disables it.
                    case Application_State.ComponentSelectedInSystemConfiguration:
                        {
                            menubar.Items["mnuBtnEdit"].Enabled = true;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnCut"].Enabled = true;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnCopy"].Enabled = true;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnPaste"].Enabled = !(UndoRedoManager.Default.ClipBoard.Data == null);
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnUndo"].Enabled = UndoRedoManager.Default.MenuUndo;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnRedo"].Enabled = UndoRedoManager.Default.MenuRedo;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnDelete"].Enabled = true;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnClearSysConfig"].Enabled = !(DocumentManager.GetInstance().ActiveDocument.ComponentCount == 0);
                        }
                        break;
                    // Same rules as the case above, except that Cut, Copy and Delete are disabled.
                    case Application_State.SystemConfigurationWindowSelected:
                        {
                            menubar.Items["mnuBtnEdit"].Enabled = true;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnCut"].Enabled = false;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnCopy"].Enabled = false;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnPaste"].Enabled = !(UndoRedoManager.Default.ClipBoard.Data == null);
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnUndo"].Enabled = UndoRedoManager.Default.MenuUndo;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnRedo"].Enabled = UndoRedoManager.Default.MenuRedo;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnDelete"].Enabled = false;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnClearSysConfig"].Enabled = !(DocumentManager.GetInstance().ActiveDocument.ComponentCount == 0);
                        }
                        break;
                    
                    // The program file window uses its own file clipboard. Paste needs a file on
                    // it, and Delete needs a program file attached to a component.
                    case Application_State.ProgramFileManagerWindowSelected:
                        {
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnCut"].Enabled = false;                            
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnUndo"].Enabled = false;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnRedo"].Enabled = false;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnClearSysConfig"].Enabled = false;
                            // Copy asks WCFManager whether a program file is selected. The answer
                            // is fetched again on every rebuild.
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnCopy"].Enabled = WCFManager.GetInstance().IsProgramFileSelected();                            
                            
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnPaste"].Enabled = FileClipBoard.Default.IsClipBoardUsed;
                            menubar.Items["mnuBtnEdit"].SubItems["mnuEditBtnDelete"].Enabled = WCFManager.GetInstance().IsProgramFileAttachedWithComponent();
                        }
                        break;
                }                
            }
            catch
            {
            }
        }
    /// <summary>
    ///  Configures View Menu
    /// </summary>
    /// <param name="menubar"></param>
    /// <param name="applicationState"></param>
        private void ConfigureViewMenu(Bar menubar, Application_State applicationState)
        {
            // Read once and shared by all the ChangeGroupStatus calls below. It sits outside the
            // try, so an exception here leaves the method, and UpdateMainMenubar then skips the
            // System and Tools menus.
            bool isWindowConfigureOpened=WCFManager.GetInstance().IsWindowConfigureOpened();
            try
            {
                switch (applicationState)
                {
                    
                    // In every handled state the parent items are enabled, while their sub-items
                    // follow isWindowConfigureOpened. With no configure window open, every entry
                    // under System Configuration Window and under Zoom is disabled.
                    case Application_State.NewSystemConfiguration:
                    case Application_State.SystemConfigurationWindowSelected:                    
                    case Application_State.ComponentSelectedInSystemConfiguration:                                             
                        {
                            menubar.Items["mnuBtnView"].SubItems["mnuViewBtnWindow"].Enabled = true;

                            menubar.Items["mnuBtnView"].SubItems["mnuViewBtnSysConfgWindow"].Enabled = true;
                            ChangeGroupStatus((ButtonItem)menubar.Items["mnuBtnView"].SubItems["mnuViewBtnSysConfgWindow"], isWindowConfigureOpened);

                            menubar.Items["mnuBtnView"].SubItems["mnuViewBtnZoom"].Enabled = true;
                            ChangeGroupStatus((ButtonItem)menubar.Items["mnuBtnView"].SubItems["mnuViewBtnZoom"], isWindowConfigureOpened);

                            menubar.Items["mnuBtnView"].SubItems["mnuViewBtnGrid"].Enabled = true;                            
                        }
                        break;
                    // Grid is disabled only in the closed state. The Window item ends up disabled
                    // here, because the assignment at the end of the block overrides the one at
                    // its start.
                    case Application_State.ClosedSystemConfiguration:
                        {
                            menubar.Items["mnuBtnView"].SubItems["mnuViewBtnWindow"].Enabled = true;

                            menubar.Items["mnuBtnView"].SubItems["mnuViewBtnSysConfgWindow"].Enabled = true;
                            ChangeGroupStatus((ButtonItem)menubar.Items["mnuBtnView"].SubItems["mnuViewBtnSysConfgWindow"], isWindowConfigureOpened);

                            menubar.Items["mnuBtnView"].SubItems["mnuViewBtnZoom"].Enabled = true;
                            ChangeGroupStatus((ButtonItem)menubar.Items["mnuBtnView"].SubItems["mnuViewBtnZoom"], isWindowConfigureOpened);

                            menubar.Items["mnuBtnView"].SubItems["mnuViewBtnGrid"].Enabled = false;

                            menubar.Items["mnuBtnView"].SubItems["mnuViewBtnWindow"].Enabled = false; 
                        }
                        break;
                    // Ends with the same flags as the first case: Window, Grid and both parent
                    // items are enabled.
                    case Application_State.ProgramFileManagerWindowSelected:
                    case Application_State.ErrorListWindowSelected:
                    case Application_State.ComponentListWindowSelected:
                        {
                            menubar.Items["mnuBtnView"].SubItems["mnuViewBtnWindow"].Enabled = true;

                            menubar.Items["mnuBtnView"].SubItems["mnuViewBtnSysConfgWindow"].Enabled = true;
                            ChangeGroupStatus((ButtonItem)menubar.Items["mnuBtnView"].SubItems["mnuViewBtnSysConfgWindow"], isWindowConfigureOpened);

                            menubar.Items["mnuBtnView"].SubItems["mnuViewBtnZoom"].Enabled = true;
                            ChangeGroupStatus((ButtonItem)menubar.Items["mnuBtnView"].SubItems["mnuViewBtnZoom"], isWindowConfigureOpened);

                            menubar.Items["mnuBtnView"].SubItems["mnuViewBtnGrid"].Enabled = true;

                            menubar.Items["mnuBtnView"].SubItems["mnuViewBtnWindow"].Enabled = true; 
                        }
                        break;
                    
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets Enabled on each direct sub-item of MenuItem to the same value. The parent item's
        /// own flag is not touched.
        /// </summary>
        private void ChangeGroupStatus(ButtonItem MenuItem,bool status)
        {
            // The foreach casts every sub-item to ButtonItem, so a sub-item of another type throws
            // InvalidCastException. The caller's catch then ends the View update.
            foreach ( ButtonItem item in MenuItem.SubItems)
            {
                item.Enabled = status;
            }
        }

    /// <summary>
    ///  Configures System Menu
    /// </summary>
    /// <param name="menubar"></param>
    /// <param name="applicationState"></param>
        private void ConfigureSystemMenu(Bar menubar, Application_State applicationState)
        {
            try
            {
                switch (applicationState)
                {
                    // A closed configuration disables all five System items.
                    case Application_State.ClosedSystemConfiguration:
                        {
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnEditComponent"].Enabled = false;
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnEditProgramFile"].Enabled = false;
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnErrorCheck"].Enabled = false;
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnShowConnectionDiagram"].Enabled = false;
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnShowBOM"].Enabled = false;

                        }
                        break;
                    // Edit Component stays off. Edit Program File and Show Connection Diagram
                    // depend on what WCFManager reports about the current selection, and BOM is
                    // enabled.
                    case Application_State.NewSystemConfiguration:
                    case Application_State.SystemConfigurationWindowSelected:
                    case Application_State.ComponentListWindowSelected:
                        {
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnEditComponent"].Enabled = false;
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnEditProgramFile"].Enabled = WCFManager.GetInstance().IsProgramFileLinkedWithSelectedComponent();
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnErrorCheck"].Enabled = false;
                             menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnShowConnectionDiagram"].Enabled = WCFManager.GetInstance().CheckIfCableComponent();
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnShowBOM"].Enabled = true;
                        }
                        break;
                    case Application_State.ProgramFileManagerWindowSelected:
                        {
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnEditComponent"].Enabled = false;
                            // Edit Program File is enabled only when ProgramManager's selected
                            // node is named HGProgramFile or PLCProgramFile. A null SelectedNode
                            // throws, and the catch leaves Edit Component disabled and the rest
                            // unchanged.
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnEditProgramFile"].Enabled = ( ProgramManager.SelectedNode.Name=="HGProgramFile"|| ProgramManager.SelectedNode.Name=="PLCProgramFile");
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnErrorCheck"].Enabled = true;
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnShowConnectionDiagram"].Enabled = false;
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnShowBOM"].Enabled = true;
                        }
                        break;
                    case Application_State.ErrorListWindowSelected:
                        {
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnEditComponent"].Enabled = false;
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnEditProgramFile"].Enabled = false;
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnErrorCheck"].Enabled = true;
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnShowConnectionDiagram"].Enabled = false;
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnShowBOM"].Enabled = true;
                        }
                        break;
                    // This is the only case that enables the System button itself. Edit Component
                    // is enabled unless WCFManager reports more than one selected component.
                    case Application_State.ComponentSelectedInSystemConfiguration:
                        {
                            menubar.Items["mnuBtnSystem"].Enabled = true;
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnEditComponent"].Enabled = !(WCFManager.GetInstance().IsMultipleComponentSelected());
                           
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnEditProgramFile"].Enabled = WCFManager.GetInstance().IsProgramFileLinkedWithSelectedComponent();
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnErrorCheck"].Enabled = false;
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnShowConnectionDiagram"].Enabled = WCFManager.GetInstance().CheckIfCableComponent();
                            menubar.Items["mnuBtnSystem"].SubItems["mnuSysBtnShowBOM"].Enabled = true;
                        }
                        break;                    
                }
            }
            catch
            {
            }
        }

    /// <summary>
    /// Configures Tools Menu
    /// </summary>
    /// <param name="menubar">Menu Bar</param>
    /// <param name="applicationState">Application State</param>
        private void ConfigureToolsMenu(Bar menubar, Application_State applicationState)
        {
            try
            {
                switch (applicationState)
                {                    
                    // Grid Settings is enabled only in these two states. User Settings and Options
                    // are enabled here as well.
                    case Application_State.NewSystemConfiguration:
                    case Application_State.SystemConfigurationWindowSelected:
                        {
                            menubar.Items["mnuBtnTool"].SubItems["mnuToolBtnGridSettings"].Enabled = true;
                            menubar.Items["mnuBtnTool"].SubItems["mnuToolBtnUserSettings"].Enabled = true;
                            menubar.Items["mnuBtnTool"].SubItems["mnuToolBtnOptions"].Enabled = true;
                        }
                        break;
                    // All three Tools items are disabled.
                    case Application_State.ClosedSystemConfiguration:
                        {                            
                            menubar.Items["mnuBtnTool"].SubItems["mnuToolBtnGridSettings"].Enabled = false;
                            menubar.Items["mnuBtnTool"].SubItems["mnuToolBtnUserSettings"].Enabled = false;
                            menubar.Items["mnuBtnTool"].SubItems["mnuToolBtnOptions"].Enabled = false; 
                        }
                        break;
                    // These states keep User Settings and Options available but turn off Grid
                    // Settings.
                    case Application_State.ProgramFileManagerWindowSelected:
                    case Application_State.ErrorListWindowSelected:
                    case Application_State.ComponentListWindowSelected:
                    case Application_State.ComponentSelectedInSystemConfiguration:
                        {
                            menubar.Items["mnuBtnTool"].SubItems["mnuToolBtnGridSettings"].Enabled = false;
                            menubar.Items["mnuBtnTool"].SubItems["mnuToolBtnUserSettings"].Enabled = true;
                            menubar.Items["mnuBtnTool"].SubItems["mnuToolBtnOptions"].Enabled = true; 
                        }
                        break;
                }
               
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does nothing. A ribbon-based update leaves the menus untouched.
        /// </summary>
        public void UpdateUI(RibbonControl ribbonControl, Bar statusBar, Application_State applicationState)
        {
        }
    }
}
