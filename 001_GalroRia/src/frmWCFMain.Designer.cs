using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.Common;

namespace GalroRia
{
    public partial class frmWCFMain : DevComponents.DotNetBar.Office2007RibbonForm, IDisposable, GalroRia.Common.IObserver, GalroRia.Common.IMRUObserver
    {
        private void frmWCFMain_Load(object sender, EventArgs e)
        {
            wcfComponentListBar.Enabled = true;
            office2007StartButton1.Enabled = true;
            if (!CheckArgument(Arguments, AutomationOrganizerUpdater))
                CheckAndLaunchUpgradeCheck();

            if (IniFileFound == true && ConfigurationManager.Configuration.Default.Profiles[ProfileInfo].IsValidIniFile)
            {
                UIManager.Activate(this.wcfRibbonBar, this.wcfStatusBar);
                RibbonUpdator ribbonUpdator = new RibbonUpdator();
                UIManager.ObserverList.Add(ribbonUpdator);

                UIManagement.Activate();
                wcfManager = WCFManager.GetInstance();
                DrawingManager.UpdateGridSettings(wcfManager.GridSetting);
                GalroRia.ConfigurationManagement.ConfigurationManager.Default.LoadConfigurationData();
                wcfManager.DrawingManager = DrawingManager; 
                wcfManager.ProgramManager = programManager;

                splashThread.Abort();

                List<string> lstRecoveryFiles = new List<string>();
                lstRecoveryFiles = wcfManager.GetRecoveryFilesList();

                if (lstRecoveryFiles.Count > 0)
                {
                    GalroRia.Event_Handlers.FileRecoveryDialogEventHandler fileDialogCancel = new GalroRia.Event_Handlers.FileRecoveryDialogEventHandler(lstRecoveryFiles, fileName);
                }
                else
                {
                    wcfManager.Open(fileName);
                }

                if (!wcfSystemConfigurationBar.Visible)
                {
                    wcfSystemConfigurationBar.Visible = true;
                    wcfSystemConfigurationContainerItem.Visible = true;
                    mnuViewWindowBtnSysCfgWindow.Checked = true;
                }

                CheckUncheckMenu();

                wcfRibbonBar.QatLayout = ConfigurationManager.Configuration.Default.Profiles[ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("LAYOUT", "QAT", string.Empty);
                this.office2007StartButton1.Pulse(11);

                this.wcfManager.DrawingManager.VScroll = this.vScrollBarAdv1;

                CommandZoom.Executed += CommandZoom_Executed;
                int zoom = (int)(wcfManager.DrawingManager.DrawSite.ScaleZoom * 100);
                CommandZoom.Text = zoom + "%";
                CommandZoom.SetValue("Value", zoom);
                zoomSlider.Command = CommandZoom;

                qatCustomizeItem1.Tooltip = ResourceManager.MultiLanguage.Default.GetMLString("QAT_TOOLTIP_0");
                try
                {
                    if (!objSplashForm.InvokeRequired)
                    {
                        objSplashForm.Close();
                    }
                    else
                    {
                        delegatecloseSplashScreen = new closeSplashScreen(objSplashForm.Close);
                        objSplashForm.Invoke(delegatecloseSplashScreen);
                    }
                }
                catch
                {
                }
                this.SetBackupTimer();
                this.Size = new System.Drawing.Size(this.Size.Width - 1, this.Size.Height - 1);
                this.Size = new System.Drawing.Size(this.Size.Width + 1, this.Size.Height + 1);
                TCEContainer.TCEManager.DockCrossRefWindow += new EventHandler<EventArgs>(ShowCRWWindow);
                this.Activate();
                this.Focus();
                BringToFrontDocksite();
            }
            else
            {
                this.Close();
            }
        }

        public void BringToFrontDocksite()
        {
            this.wcfBarManager.FillDockSite.BringToFront();
        }

        public void SetBackupTimer()
        {
            backupTimer.Stop();
            backupTimer.Enabled = Convert.ToBoolean(ConfigurationManager.Configuration.Default.Profiles[ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("AUTOSAVE", "ENABLED", true.ToString()));
            int intervalValue = ConfigurationManager.Configuration.Default.Profiles[ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("AUTOSAVE", "INTERVAL", 1) * 60 * 1000;
            backupTimer.Interval = intervalValue;
            backupTimer.Tick += new System.EventHandler(backupTimer_Tick);
            if (backupTimer.Enabled)
            {
                backupTimer.Start();
                wcfManager.IsAutoSaveEnabled = backupTimer.Enabled;
            }
            else
            {
                wcfManager.IsAutoSaveEnabled = backupTimer.Enabled;
            }
        }

        private void backupTimer_Tick(object sender, EventArgs e)
        {
            wcfManager.AutoSaveFile();
        }

        private void wcfRibbonBar_BeforeCustomizeMenuPopup(object sender, DevComponents.DotNetBar.RibbonCustomizeEventArgs e)
        {
            try
            {
                foreach (ButtonItem item in e.PopupMenu.SubItems)
                {
                    // Change menu item text to the one we want to change
                    switch (item.Name)
                    {
                        case "sysRemoveFromQuickAccessToolbar":
                            item.Text = ResourceManager.MultiLanguage.Default.GetMLString("QAT_REMOVE_TO_QAT");
                            break;
                        case "sysAddToQuickAccessToolbar":
                            item.Text = ResourceManager.MultiLanguage.Default.GetMLString("QAT_ADD_TO_QAT");
                            break;
                        case "sysCustomizeQuickAccessToolbar":
                            item.Text = ResourceManager.MultiLanguage.Default.GetMLString("QAT_CUSTOMIZEQAT");
                            break;
                        case "sysCustomizeQuickAccessToolbarLabel":
                            item.Text = ResourceManager.MultiLanguage.Default.GetMLString("QAT_LABEL");
                            break;
                        case "sysMinimizeRibbon":
                            item.Text = ResourceManager.MultiLanguage.Default.GetMLString("QAT_MINIMIZERIBBON");
                            break;
                        case "sysMaximizeRibbon":
                            item.Text = ResourceManager.MultiLanguage.Default.GetMLString("QAT_MAXIMIZERIBBON");
                            break;
                        case "sysPlaceQuickAccessToolbar":
                            if (this.wcfRibbonBar.QatPositionedBelowRibbon)
                                item.Text = ResourceManager.MultiLanguage.Default.GetMLString("QAT_PLACE_ABOVE");
                            else
                                item.Text = ResourceManager.MultiLanguage.Default.GetMLString("QAT_PLACE");
                            break;
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// POPUPOPEN Event handle for Customize QAT Container Item
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        private void qatCustomizeItem1_PopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            try
            {
                qatCustomizeItem1.SubItems["sysCustomizeQuickAccessToolbarLabel"].Text = ResourceManager.MultiLanguage.Default.GetMLString("QAT_LABEL");
                qatCustomizeItem1.SubItems["sysCustomizeQuickAccessToolbar"].Text = ResourceManager.MultiLanguage.Default.GetMLString("QAT_CUSTOMIZEQAT");
                if (this.wcfRibbonBar.Expanded)
                    qatCustomizeItem1.SubItems["sysMinimizeRibbon"].Text = ResourceManager.MultiLanguage.Default.GetMLString("QAT_MINIMIZERIBBON");
                else
                    qatCustomizeItem1.SubItems["sysMaximizeRibbon"].Text = ResourceManager.MultiLanguage.Default.GetMLString("QAT_MAXIMIZERIBBON");
                if (this.wcfRibbonBar.QatPositionedBelowRibbon)
                    qatCustomizeItem1.SubItems["sysPlaceQuickAccessToolbar"].Text = ResourceManager.MultiLanguage.Default.GetMLString("QAT_PLACE_ABOVE");
                else
                    qatCustomizeItem1.SubItems["sysPlaceQuickAccessToolbar"].Text = ResourceManager.MultiLanguage.Default.GetMLString("QAT_PLACE");
            }
            catch
            {
            }
        }

        #region Component List Toolbar Event Handlers
        private void wcfComponentListBar_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region ProgramManagerBar Event Handlers

        private void wcfProgramManagerBar_Click(object sender, EventArgs e)
        {
        }

        private void trvProgramManager_Click(object sender, EventArgs e)
        {
            try
            {
                UIManagement.StartThread(Application_State.ProgramFileManagerWindowSelected);
            }
            catch
            {
            }

        }

        #endregion

        #region SystemConfiguration Bar Event Handlers

        /// <summary>
        /// Event raised when the System Configuration bar is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void wcfSystemConfigurationBar_Click(object sender, EventArgs e)
        {
            try
            {
                UIManagement.StartThread(Application_State.SystemConfigurationWindowSelected);
            }
            catch
            {
            }
        }

        #endregion

        #region Tag Comment Editor Bar

        private void wcfTagCommentEditorBar_Click(object sender, EventArgs e)
        {
        }
        #endregion

        private void mnuViewWindowBtnSysCfgWindow_Click(object sender, EventArgs e)
        {
            try
            {
                if (mnuViewWindowBtnSysCfgWindow.Checked)
                {
                    wcfSystemConfigurationContainerItem.Visible = false;
                }
                else
                {
                    wcfSystemConfigurationContainerItem.Visible = true;
                    UIManagement.StartThread(Application_State.SystemConfigurationWindowSelected);
                }
            }
            catch
            {
            }
        }

        private void btnInfoWindow_Click(object sender, EventArgs e)
        {
            if (btnInfoWindow.Checked)
            {
                infoWindowDockContainer.Visible = false;
            }
            else
            {
                infoWindowDockContainer.Visible = true;
                if (ErrorListBar.DockedSite != null)
                {
                    ErrorListBar.DockedSite.Width += 1;
                    ErrorListBar.DockedSite.Width -= 1;
                }
            }
        }

        void mnuViewWindowBtnTagCommentWindow_Click(object sender, EventArgs e)
        {
            try
            {   
                if (mnuViewWindowBtnTagCommentWindow.Checked)
                {
                    wcfTCEDockContainerItem.Visible = false;
                }
                else
                {    
                    wcfTCEDockContainerItem.Visible = true;
                    TCEContainer.Parent.Visible = true;
                    TCEContainer.Visible = true;

                    if (wcfTCEListBar.DockedSite != null && !string.IsNullOrEmpty(wcfTCEListBar.DockedSite.Name))
                    {
                        wcfTCEListBar.DockedSite.Width += 1;
                        wcfTCEListBar.DockedSite.Width -= 1;
                    }
                }

                wcfManager.SetTCEState(this.mnuViewWindowBtnTagCommentWindow.Checked);
            }
            catch
            {
            }
        }


        private void DockContainerItem_VisibleChanged(object sender, EventArgs e)
        {
            DockContainerItem dit = sender as DockContainerItem;
            if (dit.ContainerControl is Bar)
            {
                Bar bar = dit.ContainerControl as Bar;
                switch (bar.VisibleItemCount)
                {
                    case 0:
                        bar.Visible = false;
                        this.BarVisibleChanged(dit, false);
                        break;
                    case 1:
                        bar.Visible = true;
                        this.BarVisibleChanged(dit, dit.Visible);
                        bar.RecalcLayout();
                        break;
                    default:
                        bar.Visible = true;
                        this.BarVisibleChanged(dit, dit.Visible);
                        bar.RecalcLayout();
                        break;
                }
                if (dit.Visible == true)
                {
                    bar.SelectedDockContainerItem = dit;
                }

            }
        }
        #region MenuItem Handlers

        private void mnuFileBtnExit_Click(object sender, EventArgs e)
        {
            try
            {
                FileMenuExit = true;
                if (ExitApplication() == true)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                GalroRia.Common.Logger.Default.Log(WCFLogLevel.Fatal, ex.Message);
            }
        }

        private Boolean ExitApplication()
        {
            Boolean fileClose = false;
            try
            {
                if (wcfManager.CloseForcefully == true)
                {
                    fileClose = true;
                }
                if (GalroRia.Data.DocumentManager.GetInstance().ActiveDocument != null)
                {
                    if (wcfManager.CloseFile() == true)
                    {
                        fileClose = true;
                    }
                }
                else
                {
                    fileClose = true;
                }
            }
            catch (Exception ex)
            {
                GalroRia.Common.Logger.Default.Log(WCFLogLevel.Fatal, ex.Message);
            }
            return fileClose;
        }

        private void mnuHelpBtnAbout_Click(object sender, EventArgs e)
        {
            try
            {
                GalroRia.EventHandlers.AboutDialogEventHandler aboutDialog = new GalroRia.EventHandlers.AboutDialogEventHandler(ProfileInfo);
            }
            catch
            {
            }
        }

        private void wcfSystemConfigurationBar_ItemClick(object sender, EventArgs e)
        {
            try
            {
                UIManagement.StartThread(Application_State.SystemConfigurationWindowSelected);
            }
            catch
            {
            }
        }

        private void mnuHelpBtnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                string helpFolderPath = System.Windows.Forms.Application.StartupPath + "\\ConfigurationData\\" + ConfigurationManager.Configuration.Default.Profiles[ProfileInfo].GetValue("HELP", "FILE NAME", string.Empty);
                if (System.IO.File.Exists(helpFolderPath))
                {
                    Program.OpenDocument(helpFolderPath);
                }
            }
            catch
            {
            }
        }

        private void frmWCFMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (ExitApplication() == false)
                {
                    e.Cancel = true;
                }
                else
                {
                    ConfigurationManager.Configuration.Default.Profiles[ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].SetValue("LAYOUT", "QAT", wcfRibbonBar.QatLayout);
                    ConfigurationManager.Configuration.Default.Profiles[ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].Write();
                }
            }
            catch
            {
                
            }
            
            if (!e.Cancel)
                wcfManager.Close();
        }
            
        private void mnuSysBtnEditComponent_Click(object sender, EventArgs e)
        {
            if (DrawingManager.SelectedEntity != null)
            {
                wcfManager.EditComponent(DrawingManager.SelectedEntity.GetComponent());
            }
        }

        private void mnuBtnSystem_Click(object sender, EventArgs e)
        {
        }

        #endregion MenuItem Handlers

        #region IObserver Members
        public void Update(GalroRia.Common.IComponent component)
        {
        }
        #endregion

        #region IMRUMenu Members
        public void UpdateMRUMenu(System.Collections.Stack lstMRU)
        {
            for (int i = 0; i < mruFileContainer.SubItems.Count; i++)
            {
                if (mruFileContainer.SubItems[i] as ButtonItem != null)
                {
                    mruFileContainer.SubItems.Remove(i);
                    i--;
                }
            }

            foreach (string s in lstMRU)
            {
                ButtonItem item = new ButtonItem(s, s);
                item.Tooltip = s;
                item.Visible = true;
                item.Click += new System.EventHandler(this.mnuMRU_Click);
                mruFileContainer.SubItems.Add(item);
            }
        }

        #endregion

        #region Toolbar Button Handlers
        void btnGridSettings_Click(object sender, EventArgs e)
        {
            try
            {
                wcfManager.GridSettings();
            }
            catch (Exception ex)
            {
                GalroRia.Common.Logger.Default.Log(ex);
            }
        }

        void mnuToolBtnOptions_Click(object sender, EventArgs e)
        {
            try
            {
                wcfManager.OptionsSettings();
            }
            catch
            {
            }
        }

        void btnZoom50_Click(object sender, EventArgs e)
        {
            wcfManager.Zoom(0.5f);
            DisableAllZoomMenus();
            btnZoom50.Checked = true;
            CommandZoom.Text = Convert.ToString(50) + "%";
            zoomSlider.Value = Convert.ToInt32(CommandZoom.Text.Replace("%", ""));
            CommandZoom.SetValue("Value", zoomSlider.Value);
        }

        private void mnuSysBtnShowConnectionDiagram_Click(object sender, EventArgs e)
        {
            wcfManager.ShowConnectionDiagram();
        }

        void btnZoom75_Click(object sender, EventArgs e)
        {
            wcfManager.Zoom(0.75f);
            DisableAllZoomMenus();
            btnZoom75.Checked = true;
            CommandZoom.Text = Convert.ToString(75) + "%";
            zoomSlider.Value = Convert.ToInt32(CommandZoom.Text.Replace("%", ""));
            CommandZoom.SetValue("Value", zoomSlider.Value);
        }

        void btnZoom100_Click(object sender, EventArgs e)
        {
            wcfManager.Zoom(1.0f);
            DisableAllZoomMenus();
            btnZoom100.Checked = true;
            CommandZoom.Text = Convert.ToString(100) + "%";
            zoomSlider.Value = Convert.ToInt32(CommandZoom.Text.Replace("%", ""));
            CommandZoom.SetValue("Value", zoomSlider.Value);
        }

        void btnZoom150_Click(object sender, EventArgs e)
        {
            wcfManager.Zoom(1.5f);
            DisableAllZoomMenus();
            btnZoom150.Checked = true;
            CommandZoom.Text = Convert.ToString(150) + "%";
            zoomSlider.Value = Convert.ToInt32(CommandZoom.Text.Replace("%", ""));
            CommandZoom.SetValue("Value", zoomSlider.Value);
        }

        void btnZoom200_Click(object sender, EventArgs e)
        {
            wcfManager.Zoom(2.0f);
            DisableAllZoomMenus();
            btnZoom200.Checked = true;
            CommandZoom.Text = Convert.ToString(200) + "%";
            zoomSlider.Value = Convert.ToInt32(CommandZoom.Text.Replace("%", ""));
            CommandZoom.SetValue("Value", zoomSlider.Value);
        }
        #endregion

        private void frmWCFMain_Activated(object sender, EventArgs e)
        {
            this.wcfManager = WCFManager.GetInstance();
            this.wcfManager.UpdateDrawingSite();
            this.CreateColumnHeader();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            wcfManager.PrepareBOM();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            wcfManager.ExportBOM();
        }

        #region Window Style

        private void StyleChange(object sender, EventArgs e)
        {
            ButtonItem styleItem = sender as ButtonItem;

            if (styleItem == this.buttonStyleOffice2007Blue)
                RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Blue);
            else if (styleItem == this.buttonStyleOffice2007Black)
                RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black);
            else if (styleItem == this.buttonStyleOffice2007Silver)
                RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Silver);

            this.Invalidate();
        }

        private void buttonStyleCustom_ColorPreview(object sender, DevComponents.DotNetBar.ColorPreviewEventArgs e)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, m_BaseColorScheme, e.Color);
        }

        private void buttonStyleCustom_ExpandChange(object sender, EventArgs e)
        {
            if (this.buttonStyleCustom.Expanded)
            {
                m_ColorSelected = false;
                m_BaseColorScheme = ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.InitialColorScheme;
            }
            else
            {
                if (!m_ColorSelected)
                    RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, m_BaseColorScheme);
            }
        }

        private void buttonStyleCustom_SelectedColorChanged(object sender, EventArgs e)
        {
            m_ColorSelected = true;
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, m_BaseColorScheme, buttonStyleCustom.SelectedColor);
        }
        #endregion Window Style

        private void cMenuLargeIcons_Click(object sender, EventArgs e)
        {
            if (this.sideBarComponentList.ExpandedPanel != null)
                this.sideBarComponentList.ExpandedPanel.ItemImageSize = DevComponents.DotNetBar.eBarImageSize.Medium;
        }

        private void cMenuSmallIcons_Click(object sender, EventArgs e)
        {
            if (this.sideBarComponentList.ExpandedPanel != null)
                this.sideBarComponentList.ExpandedPanel.ItemImageSize = DevComponents.DotNetBar.eBarImageSize.Default;
        }

        #region Event Handlers for Edit menu item in sys config window
        private void mnuEditBtnUndo_Click(object sender, EventArgs e)
        {
            wcfManager.Undo();
        }

        void mnuEditBtnRedo_Click(object sender, EventArgs e)

        {
            wcfManager.Redo();
        }

        void mnuEditBtnCut_Click(object sender, EventArgs e)
        {
            wcfManager.Cut();
        }

        void mnuEditBtnPaste_Click(object sender, EventArgs e)
        {
            wcfManager.Paste();
        }

        void mnuEditBtnCopy_Click(object sender, EventArgs e)
        {
            wcfManager.Copy();
        }

        void mnuEditBtnDelete_Click(object sender, EventArgs e)
        {
            wcfManager.Delete();
        }

        void mnuEditBtnClearSysConfig_Click(object sender, EventArgs e)
        {
            wcfManager.ClearSysConfig();
        }
        #endregion Edit menu item in sys config Handlers
        #region "Event Handler for Label type menus"

        private void chkViewSysCfgComponentName_CheckedChanged(object sender, EventArgs e)
        {
            wcfManager.ShowName = chkViewSysCfgComponentName.Checked;
        }

        private void chkViewSysCfgTypeNo_CheckedChanged(object sender, EventArgs e)
        {
            wcfManager.ShowType = chkViewSysCfgTypeNo.Checked;
        }

        void chkViewSysCfgProgramFileName_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            wcfManager.ShowProgramFileName = chkViewSysCfgProgramFileName.Checked;
        }
        #endregion "Event Handler for Label type menus"

        private void SelectDefaultZoomMenu()
        {
            DisableAllZoomMenus();
            float zoom = wcfManager.WCFProp.ZoomScale;
            switch (zoom.ToString())
            {
                case ZOOM50:
                    btnZoom50.Checked = true;
                    break;
                case ZOOM75:
                    btnZoom75.Checked = true;
                    break;
                case "1":
                    btnZoom100.Checked = true;
                    break;
                case ZOOM150:
                    btnZoom150.Checked = true;
                    break;
                case "2":
                    btnZoom200.Checked = true;
                    break;
                default:
                    btnZoom100.Checked = true;
                    break;
            }
        }

        private void tbBtnShowConnection_Click(object sender, EventArgs e)
        {
            wcfManager.ShowConnectionDiagram();
        }

        private void tbBtnGridSetting_Click(object sender, EventArgs e)
        {
            try
            {
                wcfManager.GridSettings();
            }
            catch (Exception ex)
            {
                GalroRia.Common.Logger.Default.Log(ex);
            }
        }

        private void mnuFileBtnSaveAs_Click(object sender, EventArgs e)
        {
            wcfManager.SaveAsFile();
            wcfManager.DeleteBackupFolder();
        }

        private void mnuFileBtnPrint_Click(object sender, EventArgs e)
        {
            wcfManager.PrintSystemConfiguration();
        }

        private void mnuSysBtnEditProgramFile_Click(object sender, EventArgs e)
        {
            string hgProgramFileName = "HGProgramFile";
            string plcProgramFileName = "PLCProgramFile";
            if (UIManagement.currentApplicationState == Application_State.ProgramFileManagerWindowSelected && Windows.ProgramManager.SelectedNode != null)
            {
                if (Windows.ProgramManager.SelectedNode.Name == hgProgramFileName)
                {
                    WCFManager.GetInstance().EditProgramFile(Windows.ProgramManager.SelectedNode.Tag.ToString());
                }
                if (Windows.ProgramManager.SelectedNode.Name == plcProgramFileName)
                {
                    WCFManager.GetInstance().EditProgramFile(Windows.ProgramManager.SelectedNode.Tag.ToString());
                }
            }
            else if (UIManagement.currentApplicationState == Application_State.ComponentSelectedInSystemConfiguration || UIManagement.currentApplicationState == Application_State.SystemConfigurationWindowSelected)
            {
                wcfManager.EditProgramFileForComponent();
            }
        }

        private void frmWCFMain_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                e.Effect = DragDropEffects.Copy;
            }
            catch
            {
            }
        }

        private void frmWCFMain_DragDrop(object sender, DragEventArgs e)
        {

            string[] lstFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (lstFiles == null || lstFiles.Length == 0)
            {
                return;
            }
            string fileName = lstFiles[0].ToString();
            wcfManager.OpenFile(fileName);
        }

        private void drawPanelSystemConfiguration_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control == true && e.KeyCode == Keys.Delete)
            {
                wcfManager.ClearSysConfig();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                wcfManager.Delete();
            }
            else if (e.Control == true && e.KeyCode == Keys.A)
            {
                wcfManager.SelectAllComponent();
            }
        }

        private void wcfSystemConfigurationBar_Closing(object sender, DevComponents.DotNetBar.BarClosingEventArgs e)
        {
        }

        private void frmWCFMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
                {
                    ConfigurationManager.Configuration.Default.Profiles[ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].SetValue("DIALOG_SIZE", "MAINFORM_WIDTH", this.Width);
                    ConfigurationManager.Configuration.Default.Profiles[ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].SetValue("DIALOG_SIZE", "MAINFORM_HEIGHT", this.Height);
                    ConfigurationManager.Configuration.Default.Profiles[ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].SetValue("DIALOG_SIZE", "MAINFORM_X", this.Location.X);
                    ConfigurationManager.Configuration.Default.Profiles[ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].SetValue("DIALOG_SIZE", "MAINFORM_Y", this.Location.Y);
                    ConfigurationManager.Configuration.Default.Profiles[ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].Write();
                }
            }
            catch (Exception ex)
            {
                GalroRia.Common.Logger.Default.Log(WCFLogLevel.Fatal, ex.Message);
            }
        }

        private void mnuFileNewBtnSysConfig2_Click(object sender, EventArgs e)
        {
            WCFManager.GetInstance().SystemTemplate();
        }

        void mnuFileBtnPrint_Click_1(object sender, EventArgs e)
        {
            this.ScrollToStart();
            wcfManager.PrintSystemConfiguration();
            this.ScrollToValue();
        }

        void tbBtnPrint_Click(object sender, EventArgs e)
        {
            wcfManager.PrintSystemConfiguration();
        }

        //mnuFileNewBtnSysConfig1
        private void mnuFileNewBtnSysConfig1_Click(object sender, EventArgs e)
        {
            WCFManager.GetInstance().SystemAssistant();
        }

        //btnConfigOptions
        private void btnConfigOptions_Click(object sender, EventArgs e)
        {
            GalroRia.Event_Handlers.WCFOptionsDialogeventHandler wcfOptionsSettingsDialogeventHandler = new GalroRia.Event_Handlers.WCFOptionsDialogeventHandler(wcfManager.OptionSetting);
        }

        private void wcfRibbonBar_Click(object sender, EventArgs e)
        {
        }

        void wcfTCEListBar_Enter(object sender, EventArgs e)
        {
            TCEContainer.TCEManager.EnableDisableShorCuts(true);
        }

        void wcfTCEListBar_Leave(object sender, EventArgs e)
        {
            TCEContainer.TCEManager.EnableDisableShorCuts(false);
        }

        void drawPanelSystemConfiguration_MouseEnter(object sender, EventArgs e)
        {
            TCEContainer.TCEManager.EnableDisableShorCuts(false);
        }

        void drawPanelSystemConfiguration_MouseLeave(object sender, EventArgs e)
        {
            TCEContainer.TCEManager.EnableDisableShorCuts(true);

        }
        private void wcfRibbonBar_BeforeQatCustomizeDialog(object sender, QatCustomizeDialogEventArgs e)
        {
            wcfManager.CustomizeQAT(e);
        }


        void vScrollBarAdv1_Scroll(object sender, ScrollEventArgs e)
        {
            pnlSysConfig.Top += ((e.OldValue - e.NewValue) * 8);
        }

        void hScrollBarAdv1_Scroll(object sender, ScrollEventArgs e)
        {
            pnlSysConfig.Left += ((e.OldValue - e.NewValue) * 8);
        }

    }
}
