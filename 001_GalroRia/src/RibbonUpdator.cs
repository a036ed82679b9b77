/*
 * Turns an application state into enabled flags and texts for the main form's ribbon buttons, menu
 * items and status bar. Init registers the instance with UIManager, and each UIManager broadcast
 * then calls UpdateUI. UpdateUI stores the ribbon, status bar and state in fields and runs
 * UpdateMainRibbonControl on the ribbon's UI thread. That method reloads the main form and applies
 * the file, edit, view, system and tools sections in that fixed order, each a switch over the
 * state. Later sections can overwrite buttons an earlier one set, and a state that a section does
 * not list leaves that section's buttons as they were.
 */
using DevComponents.DotNetBar;
using GalroRia.Common.Enums;
using GalroRia.Data;

namespace GalroRia
{
    internal class RibbonUpdator:IUpdator
    {
        /// <summary>
        /// The ribbon, status bar and state are copied into fields because the delegate queued
        /// through BeginInvoke takes no arguments; UpdateMainRibbonControl reads them when it runs.
        /// </summary>
        private RibbonControl ribbonControl;
        private Bar statusBar;
        private Application_State applicationState;
        /// <summary>
        /// Main form whose named buttons every Configure method writes; it is fetched again from
        /// WCFManager at the start of each update.
        /// </summary>
        private frmWCFMain mainForm;
        public RibbonUpdator()
        {
        }

        /// <summary>
        /// 向UIManager类注册观察者
        /// </summary>
        public void Init()
        {
            try
            {
                // A List accepts duplicates, so calling Init twice makes every broadcast update
                // this instance twice; any exception from Add is discarded.
                UIManager.ObserverList.Add(this);
            }
            catch
            {
            }
        }

        #region IUpdator 成员

        /// <summary>
        /// 当应用程序状态改变后更新UI
        /// </summary>
        /// <param name="ribbonControl"></param>
        /// <param name="statusBar"></param>
        /// <param name="mainApplicationState"></param>
        public void UpdateUI(RibbonControl ribbonControl, Bar statusBar, Application_State mainApplicationState)
        {
            try
            {
                this.ribbonControl = ribbonControl;
                this.applicationState = mainApplicationState;
                this.statusBar = statusBar;
                // BeginInvoke posts the update to the thread that owns the ribbon and returns
                // without waiting. The fields are overwritten on every call, so a queued update
                // that runs after a newer UpdateUI uses the newest state, not the one current when
                // it was queued.
                if (ribbonControl.InvokeRequired)
                    ribbonControl.BeginInvoke(new UpdateRibbonControl(UpdateMainRibbonControl));
                else
                    UpdateMainRibbonControl();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Parameterless delegate used to queue UpdateMainRibbonControl through BeginInvoke.
        /// </summary>
        private delegate void UpdateRibbonControl();

        #endregion

        #region Private Methods

        /// <summary>
        /// 更新菜单UI状态
        /// </summary>
        public void UpdateMainRibbonControl()
        {
            // Must come before the Configure calls, which all write through mainForm. This line is
            // outside any try here, so when the update runs synchronously an exception reaches the
            // catch in UpdateUI and skips all five sections.
            mainForm = WCFManager.GetInstance().MainForm;
            ConfigureFileMenu(ribbonControl, applicationState);
            ConfigureEditMenu(ribbonControl, applicationState);
            ConfigureViewMenu(ribbonControl, applicationState);
            // Runs after ConfigureEditMenu, so for ClosedSystemConfiguration its false for
            // btnErrCheck and btnPowerCheck overrides the true set by the edit section.
            ConfigureSystemMenu(ribbonControl, applicationState);
            ConfigureToolsMenu(ribbonControl,statusBar, applicationState);
        }

        /// <summary>
        /// 更新文件菜单UI状态
        /// </summary>
        /// <param name="ribbonControl"></param>
        /// <param name="applicationState"></param>
        private void ConfigureFileMenu(RibbonControl ribbonControl, Application_State applicationState)
        {
            // Any exception is caught and dropped. Buttons after the failing line keep their old
            // state, while the other sections still run.
            try
            {


                switch (applicationState)
                {
                    case Application_State.NewSystemConfiguration:
                        mainForm.mnuFileBtnClose .Enabled  = true;
                        mainForm.mnuFileBtnSave.Enabled  = true;
                        mainForm.mnuFileBtnSaveAs.Enabled  = true;
                        mainForm.mnuFileBtnSave.Enabled  = true;
                        mainForm.mnuFileBtnProperties.Enabled  = true;
                        // Print needs at least one component in the active document: a count of 0
                        // disables it, and a count of 3 enables it.
                        mainForm.mnuFileBtnPrint.Enabled = DocumentManager.GetInstance().ActiveDocument.ComponentCount > 0;
                        break;
                    case Application_State.SystemConfigurationWindowSelected:
                    case Application_State.ProgramFileManagerWindowSelected:
                    case Application_State.ErrorListWindowSelected:
                    case Application_State.ComponentListWindowSelected:
                    case Application_State.ComponentSelectedInSystemConfiguration:
                        mainForm.mnuFileBtnClose .Enabled = true;
                        // Save is enabled only when the active document is in Mode.Window, while
                        // Save As stays available in every listed state.
                        mainForm.mnuFileBtnSave .Enabled = DocumentManager.GetInstance().ActiveDocument.Mode == Mode.Window;
                        mainForm.mnuFileBtnSaveAs.Enabled  = true;
                        mainForm.mnuFileBtnProperties.Enabled   = true;
                        mainForm.mnuFileBtnPrint.Enabled = DocumentManager.GetInstance().ActiveDocument.ComponentCount > 0;
                        break;
                    case Application_State.ClosedSystemConfiguration:
                        // Closing the configuration disables all five file buttons; no other case
                        // disables Close.
                        mainForm.mnuFileBtnClose .Enabled = false;
                        mainForm.mnuFileBtnSave .Enabled   = false;
                        mainForm.mnuFileBtnSaveAs .Enabled = false;
                        mainForm.mnuFileBtnProperties .Enabled = false;
                        mainForm.mnuFileBtnPrint .Enabled = false;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新编辑菜单UI状态
        /// </summary>
        /// <param name="ribbonControl"></param>
        /// <param name="applicationState"></param>
        private void ConfigureEditMenu(RibbonControl ribbonControl, Application_State applicationState)
        {
            try
            {
                RibbonBar clipBoard;
                // Cut, Copy and Delete depend on what is selected: components in the system
                // configuration, or program files in the program file manager.
                switch (applicationState)
                {
                    case Application_State.NewSystemConfiguration:
                    case Application_State.ClosedSystemConfiguration:
                    case Application_State.ErrorListWindowSelected:
                    case Application_State.ComponentListWindowSelected:
                        clipBoard = (RibbonBar)ribbonControl.Controls["ribbonPanel1"].Controls["ribbonClipBoard"];
                        // States with no component selected disable every clipboard, undo/redo,
                        // delete and clear button, while the error and power checks stay enabled
                        // here.
                        mainForm.mnuEditBtnCut.Enabled = false;
                        mainForm.mnuEditBtnCopy.Enabled = false;
                        mainForm.mnuEditBtnPaste.Enabled = false;
                        clipBoard = (RibbonBar)ribbonControl.Controls["ribbonPanel1"].Controls["mnuBtnEdit"];
                        mainForm.btnUndo.Enabled = false;
                        mainForm.btnRedo.Enabled = false;
                        mainForm.mnuEditBtnDelete.Enabled = false;
                        mainForm.mnuEditBtnClearSysConfig.Enabled = false;
                        mainForm.btnErrCheck.Enabled = true;
                        mainForm.btnPowerCheck .Enabled = true;
                        break;
                    case Application_State.ComponentSelectedInSystemConfiguration:
                        clipBoard = (RibbonBar)ribbonControl.Controls["ribbonPanel1"].Controls["ribbonClipBoard"];
                        // Enables the whole clipboard ribbon bar before the individual cut, copy
                        // and paste buttons are set.
                        clipBoard.Enabled = true ;
                        mainForm.mnuEditBtnCut .Enabled = true;
                        mainForm.mnuEditBtnCopy .Enabled = true;
                        // Paste follows the shared undo/redo clipboard: it is enabled whenever
                        // that clipboard holds data, whatever the current selection.
                        mainForm.mnuEditBtnPaste .Enabled = UndoRedoManager.Default.ClipBoard.Data != null;
                        // Undo and redo mirror the MenuUndo and MenuRedo flags of
                        // UndoRedoManager.Default.
                        mainForm.btnUndo .Enabled = UndoRedoManager.Default.MenuUndo;
                        mainForm.btnRedo .Enabled = UndoRedoManager.Default.MenuRedo;

                        mainForm.mnuEditBtnDelete.Enabled = true;

                        // Clear is offered only when there is something to clear; a ComponentCount
                        // of 0 disables it.
                        mainForm.mnuEditBtnClearSysConfig .Enabled = DocumentManager.GetInstance().ActiveDocument.ComponentCount > 0;
                        mainForm.btnErrCheck .Enabled = true;
                        mainForm.btnPowerCheck .Enabled = true;
                        break;
                    case Application_State.SystemConfigurationWindowSelected:
                        // With the window selected but no component, there is nothing to cut, copy
                        // or delete, but paste, undo and redo still follow their managers.
                        mainForm.mnuEditBtnCut .Enabled = false;
                        mainForm.mnuEditBtnCopy .Enabled = false;
                        mainForm.mnuEditBtnPaste .Enabled = UndoRedoManager.Default.ClipBoard.Data != null;
                        mainForm.btnUndo .Enabled = UndoRedoManager.Default.MenuUndo;
                        mainForm.btnRedo .Enabled = UndoRedoManager.Default.MenuRedo;

                        mainForm.mnuEditBtnDelete.Enabled = false;

                        mainForm.mnuEditBtnClearSysConfig .Enabled = DocumentManager.GetInstance().ActiveDocument.ComponentCount > 0;
                        mainForm.btnErrCheck .Enabled = true;
                        mainForm.btnPowerCheck .Enabled = true;
                        break;
                    case Application_State.ProgramFileManagerWindowSelected:
                        clipBoard = (RibbonBar)ribbonControl.Controls["ribbonPanel1"].Controls["ribbonClipBoard"];
                        mainForm.mnuEditBtnCut .Enabled = false;
                        // In the program file manager, copy works on files: only a standard
                        // program file can be copied, and paste uses FileClipBoard rather than the
                        // component clipboard.
                        mainForm.mnuEditBtnCopy .Enabled = WCFManager.GetInstance().IsStandardProgramFileSelected();
                        mainForm.mnuEditBtnPaste .Enabled = FileClipBoard.Default.IsClipBoardUsed;
                        mainForm.btnUndo .Enabled = UndoRedoManager.Default.MenuUndo;
                        mainForm.btnRedo .Enabled = UndoRedoManager.Default.MenuRedo ;

                        // Delete needs both conditions, a standard program file selected and that
                        // file attached to a component; if either is false it is disabled.
                        mainForm.mnuEditBtnDelete.Enabled = WCFManager.GetInstance().IsProgramFileAttachedWithComponent() && WCFManager.GetInstance().IsStandardProgramFileSelected();

                        mainForm.mnuEditBtnClearSysConfig .Enabled = false;
                        mainForm.btnErrCheck .Enabled = true;
                        mainForm.btnPowerCheck .Enabled = true;
                        break;

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新查看菜单UI状态
        /// </summary>
        /// <param name="ribbonControl"></param>
        /// <param name="applicationState"></param>
        private void ConfigureViewMenu(RibbonControl ribbonControl, Application_State applicationState)
        {
            // Evaluated once before the switch and shared by every case. It sits outside the try,
            // so an exception from it is not caught in this method.
            bool IsWindowOpen = WCFManager.GetInstance().IsWindowConfigureOpened();
            try
            {
                switch (applicationState)
                {
                    case Application_State.NewSystemConfiguration:
                    case Application_State.SystemConfigurationWindowSelected:
                    case Application_State.ComponentSelectedInSystemConfiguration:
                        // The window buttons, info window and zoom follow whether the
                        // configuration window is open, while the four display checkboxes are
                        // enabled in all three of these states.
                        mainForm.mnuViewWindowBtnSysCfgWindow.Enabled = IsWindowOpen;
                        mainForm.mnuViewWindowBtnTagCommentWindow.Enabled = IsWindowOpen;
                        mainForm.mnuViewWindowBtnProgMgrWindow.Enabled = IsWindowOpen;
                        mainForm.mnuViewWindowBtnComponentListWindow.Enabled = IsWindowOpen;
                        // The CRW window button needs at least one node in either ProgramManager
                        // list; for example, 0 HG nodes and 2 PLC nodes enables it.
                        mainForm.btnShowCRWWindow .Enabled = GalroRia.Windows.ProgramManager.HGNodes.Count > 0 || GalroRia.Windows.ProgramManager .PLCNodes .Count >0;
                        mainForm.btnInfoWindow.Enabled = IsWindowOpen;
                        mainForm.chkViewBtnGrid.Enabled = true ;
                        mainForm.chkViewSysCfgTypeNo.Enabled = true;
                        mainForm.chkViewSysCfgComponentName.Enabled = true;
                        mainForm.chkViewSysCfgProgramFileName.Enabled = true;                        
                        mainForm.mnuViewBtnZoom.Enabled = IsWindowOpen;
                        // Each zoom sub-item gets the same flag as the zoom button.
                        foreach (BaseItem item in mainForm.mnuViewBtnZoom .SubItems )
                        {
                            item.Enabled = IsWindowOpen;
                        }
                        break;
                    case Application_State.ClosedSystemConfiguration:
                        // After closing, the window buttons still follow IsWindowOpen, but the
                        // four display checkboxes are disabled.
                        mainForm.mnuViewWindowBtnSysCfgWindow.Enabled = IsWindowOpen;
                        mainForm.mnuViewWindowBtnTagCommentWindow.Enabled = IsWindowOpen;
                        mainForm.mnuViewWindowBtnProgMgrWindow.Enabled = IsWindowOpen;
                        mainForm.mnuViewWindowBtnComponentListWindow.Enabled = IsWindowOpen;
                        mainForm.btnShowCRWWindow .Enabled = IsWindowOpen;
                        mainForm.btnInfoWindow.Enabled = IsWindowOpen;
                        mainForm.chkViewBtnGrid.Enabled = false;
                        mainForm.chkViewSysCfgTypeNo.Enabled = false;
                        mainForm.chkViewSysCfgComponentName.Enabled = false;
                        mainForm.chkViewSysCfgProgramFileName.Enabled = false;
                        mainForm.mnuViewBtnZoom.Enabled = IsWindowOpen;
                        foreach (BaseItem item in mainForm.mnuViewBtnZoom.SubItems)
                        {
                            item.Enabled = IsWindowOpen;
                        }
                        break;


                    // These states leave the window, info and zoom buttons as the previous update
                    // set them; only the CRW button, the checkboxes and the zoom sub-items change.
                    case Application_State.ProgramFileManagerWindowSelected:
                    case Application_State.ErrorListWindowSelected:
                    case Application_State.ComponentListWindowSelected:
                        mainForm.btnShowCRWWindow.Enabled = GalroRia.Windows.ProgramManager.HGNodes.Count > 0 || GalroRia.Windows.ProgramManager.PLCNodes.Count > 0;
                        mainForm.chkViewBtnGrid.Enabled = false;
                        mainForm.chkViewSysCfgTypeNo.Enabled = false;
                        mainForm.chkViewSysCfgComponentName.Enabled = false;
                        mainForm.chkViewSysCfgProgramFileName.Enabled = false;
                        foreach (BaseItem item in mainForm.mnuViewBtnZoom.SubItems)
                        {
                            item.Enabled = IsWindowOpen;
                        }
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新系统菜单UI状态
        /// </summary>
        /// <param name="ribbonControl"></param>
        /// <param name="applicationState"></param>
        private void ConfigureSystemMenu(RibbonControl ribbonControl, Application_State applicationState)
        {
            try
            {
                switch (applicationState)
                {
                    case Application_State.ClosedSystemConfiguration:
                        // With no configuration, every system button is disabled, including the
                        // error and power checks that ConfigureEditMenu enabled just before.
                        mainForm.mnuSysBtnEditComponent.Enabled = false;
                        mainForm.mnuSysBtnEditProgramFile.Enabled = false;
                        mainForm.btnErrCheck .Enabled = false;
                        mainForm.btnPowerCheck .Enabled = false;
                        mainForm.mnuSysBtnShowConnectionDiagram.Enabled = false ;
                        mainForm.mnuSysBtnShowBOM.Enabled = false ;
                        break;
                    case Application_State.NewSystemConfiguration:
                    case Application_State.SystemConfigurationWindowSelected:
                    case Application_State.ComponentListWindowSelected:
                        mainForm.mnuSysBtnEditComponent.Enabled = false;
                        // Editing the program file depends on the selected component having a
                        // linked program file, and the connection diagram depends on it being a
                        // cable component.
                        mainForm.mnuSysBtnEditProgramFile.Enabled = WCFManager.GetInstance().IsProgramFileLinkedWithSelectedComponent();
                        mainForm.mnuSysBtnShowConnectionDiagram .Enabled = WCFManager.GetInstance().CheckIfCableComponent();
                        mainForm.mnuSysBtnShowBOM.Enabled = true;
                        break;
                    case Application_State.ProgramFileManagerWindowSelected:
                        mainForm.mnuSysBtnEditComponent.Enabled = false ;
                        // In the program file manager, a file can be edited only when the selected
                        // node is named HGProgramFile or PLCProgramFile and that file is not
                        // attached to a component.
                        mainForm.mnuSysBtnEditProgramFile .Enabled = 
                            (GalroRia.Windows.ProgramManager.SelectedNode.Name == "HGProgramFile" || GalroRia.Windows.ProgramManager.SelectedNode.Name == "PLCProgramFile") 
                            && !WCFManager.GetInstance().IsProgramFileAttachedWithComponent();
                        mainForm.mnuSysBtnShowConnectionDiagram.Enabled = false ;
                        mainForm.mnuSysBtnShowBOM.Enabled = true;
                        break;
                    case Application_State.ErrorListWindowSelected:
                    case Application_State.ComponentSelectedInSystemConfiguration:
                        
                        // Editing a component needs a single selection, and the selected
                        // component's program file, at working folder + "\" + ProgramFileName,
                        // must be reported open by CommunicationManager. When several components
                        // are selected, && skips the second check.
                        if (!WCFManager.GetInstance().IsMultipleComponentSelected() && GalroRia.CommunicationManager.CommunicationManager.Default .IsProgramFileOpend (DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + @"\" + WCFManager.GetInstance().DrawingManager.SelectedComponent.ProgramFileName))
                        {
                            mainForm.mnuSysBtnEditComponent.Enabled = true;
                        }
                        else
                        {
                            mainForm.mnuSysBtnEditComponent.Enabled = false ;
                        }
                        mainForm.mnuSysBtnEditProgramFile .Enabled = WCFManager.GetInstance().IsProgramFileLinkedWithSelectedComponent();
                        mainForm.mnuSysBtnShowConnectionDiagram .Enabled = (WCFManager.GetInstance().CheckIfCableComponent() );
                        mainForm.mnuSysBtnShowBOM.Enabled = true;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新工具菜单UI状态
        /// </summary>
        /// <param name="ribbonControl"></param>
        /// <param name="statusBar"></param>
        /// <param name="applicationState"></param>
        private void ConfigureToolsMenu(RibbonControl ribbonControl, Bar statusBar,Application_State applicationState)
        {
            try
            {
                switch (applicationState)
                {
                    case Application_State.NewSystemConfiguration:
                    case Application_State.SystemConfigurationWindowSelected:
                        // The status label shows the localized READY_0 string while a
                        // configuration is new or its window is selected, and NO_PROJECT after
                        // closing.
                        statusBar.Items["btnGridSettings"].Enabled = true;
                        statusBar.Items["zoomSlider"].Enabled = true;
                        statusBar.Items["lblStatusBar"].Text  = GalroRia.ResourceManager.MultiLanguage.Default .GetMLString ("READY_0");
                        break;
                    case Application_State.ClosedSystemConfiguration:
                        statusBar.Items["btnGridSettings"].Enabled = false;
                        statusBar.Items["zoomSlider"].Enabled = false ;
                        statusBar.Items["lblStatusBar"].Text  = GalroRia.ResourceManager.MultiLanguage.Default.GetMLString("NO_PROJECT");
                        break;
                    case Application_State.ProgramFileManagerWindowSelected:
                    case Application_State.ErrorListWindowSelected:
                    // These states enable grid settings and zoom but leave the status label text
                    // unchanged.
                    case Application_State.ComponentListWindowSelected:
                    case Application_State.ComponentSelectedInSystemConfiguration:
                        statusBar.Items["btnGridSettings"].Enabled = true;
                        statusBar.Items["zoomSlider"].Enabled = true;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gives every sub-item of a menu button one flag. The foreach casts each sub-item to
        /// ButtonItem, so a sub-item of another type throws InvalidCastException.
        /// </summary>
        private void ChangeGroupStatus(ButtonItem MenuItem,bool status)
        {
            foreach (ButtonItem item in MenuItem.SubItems )
            {
                item.Enabled = status;
            }
        }

        #endregion
    }
}
