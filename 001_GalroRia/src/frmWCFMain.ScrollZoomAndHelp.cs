/*
 * Event handlers and helpers for the main form's ribbon, menus and side panels. They cover scroll
 * save and restore, zoom, error and power lists, the CRW window toggle, and help and update
 * commands. ScrollToStart and ScrollToValue share the hScrollValue and vScrollValue fields: the
 * first saves the scroll bar positions before jumping to the origin, and the second returns to
 * them, so it should follow a ScrollToStart. Most work goes to wcfManager and its DrawingManager,
 * while help commands open files found under Application.StartupPath.
 */
using DevComponents.AdvTree;
using System.Collections.Generic;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GalroRia.Common;
using GalroRia.ConfigurationManagement;
using GalroRia.ConfigurationManager;
using GalroRia.Data;
using GalroRia.EventHandlers;
using GalroRia.ResourceManager;

namespace GalroRia
{
    public partial class frmWCFMain : DevComponents.DotNetBar.Office2007RibbonForm, IObserver, IMRUObserver, IDisposable
    {

        /// <summary>
        /// Saves both scroll bar positions into hScrollValue and vScrollValue, then scrolls the
        /// drawing to the origin by sending each axis a LargeDecrement event from the current value
        /// to the bar's Minimum. Each bar is set to 0 only after the drawing has scrolled.
        /// </summary>
        private void ScrollToStart()
        {
            hScrollValue = hScrollBarAdv1.Value;
            vScrollValue = vScrollBarAdv1.Value;
            ScrollEventArgs eventArgs;
            eventArgs = new ScrollEventArgs(ScrollEventType.LargeDecrement, vScrollBarAdv1.Value, vScrollBarAdv1.Minimum, ScrollOrientation.VerticalScroll);
            wcfManager.DrawingManager.ScrollV(eventArgs);
            vScrollBarAdv1.Value = 0;

            eventArgs = new ScrollEventArgs(ScrollEventType.LargeDecrement, hScrollBarAdv1.Value, hScrollBarAdv1.Minimum, ScrollOrientation.HorizontalScroll);
            wcfManager.DrawingManager.ScrollH(eventArgs);
            hScrollBarAdv1.Value = 0;
        }

        /// <summary>
        /// Reverses ScrollToStart: sends a LargeIncrement event from each bar's current value to
        /// the saved value, then moves the bar there. For example, if vScrollValue was saved as 120
        /// and the bar now reads 0, the drawing gets a 0 to 120 event and the bar ends at 120.
        /// </summary>
        private void ScrollToValue()
        {
            ScrollEventArgs eventArgs;
            eventArgs = new ScrollEventArgs(ScrollEventType.LargeIncrement, vScrollBarAdv1.Value, vScrollValue,
                                                 ScrollOrientation.VerticalScroll);
            wcfManager.DrawingManager.ScrollV(eventArgs);
            vScrollBarAdv1.Value = vScrollValue;

            eventArgs = new ScrollEventArgs(ScrollEventType.LargeIncrement, hScrollBarAdv1.Value, hScrollValue,
                                                 ScrollOrientation.HorizontalScroll);
            wcfManager.DrawingManager.ScrollH(eventArgs);
            hScrollBarAdv1.Value = hScrollValue;
        }

        private void CommandZoom_Executed(object sender, EventArgs e)
        {
            SliderItem si = sender as SliderItem;
            if (si == null) return;
            int zoom = si.Value;
            // Slider values below 50 are ignored and leave the zoom, label and settings unchanged.
            // At 75, ScaleZoom becomes 0.75, the label reads "75%", and the value is passed on to
            // SynchronizeZoomSettings.
            if (zoom > 50 || zoom == 50)
            {
                wcfManager.DrawingManager.DrawSite.ScaleZoom = (float)zoom / 100f;
                CommandZoom.Text = string.Format("{0}%", zoom);
                SynchronizeZoomSettings(zoom);
            }
        }

        private void btnCheckForUpdates_Click(object sender, EventArgs e)
        {
            string strParam;
            string strAppPath;

            // The configured APPPATH value is appended directly to the startup folder with no
            // separator added, so the setting must carry its own leading path separator.
            strAppPath = System.Windows.Forms.Application.StartupPath +
                         Configuration.Default.Profiles["GalroRia.ini"].GetValue
                             ("CHECK_UPDATES", "APPPATH", string.Empty);

            strParam = "/CHECK /WINDCFG /SHOWMSG";
            // Both a missing file and any exception from starting the process end in the same
            // localized failure message that names the path.
            try
            {
                if (File.Exists(strAppPath))
                {
                    Process myProcess = new Process();
                    myProcess.StartInfo.FileName = strAppPath;
                    myProcess.StartInfo.Arguments = strParam;
                    myProcess.Start();
                }
                else
                {
                    string strMsg = string.Format(MultiLanguage.Default.GetMLString("FAIL_TO_LAUNCH_APPLICATION_0"), strAppPath);
                    WCFMessageBox.Show(strMsg);
                }
            }
            catch
            {
                string strMsg = string.Format(MultiLanguage.Default.GetMLString("FAIL_TO_LAUNCH_APPLICATION_0"), strAppPath);
                WCFMessageBox.Show(strMsg);
            }
        }
        private void btnAbout_Click(object sender, EventArgs e)
        {
            // The handler is constructed with the profile name and not stored; all its work
            // happens in that call.
            new AboutDialogEventHandler("GalroRia.ini");
        }

        private void mnuFileBtnNew_ExpandChange(object sender, EventArgs e)
        {
            if (mnuFileBtnNew.Expanded)
            {
                // When the New menu opens, its container is given at least the size of the
                // recent-files container and its popup is placed at that container's location, so
                // it occupies the same area.
                newSystemConfigurationContainer.MinimumSize = new Size(mruFileContainer.DisplayRectangle.Width, mruFileContainer.DisplayRectangle.Height);
                mnuFileBtnNew.PopupLocation = mruFileContainer.DisplayRectangle.Location;
            }
        }

        private void mnuFileBtnNew_Click(object sender, EventArgs e)
        {
            // The start-button popup is closed before the new file is created in the default path
            // from the option settings.
            this.office2007StartButton1.ClosePopup();
            CreateNewSystemConfigurationFile(wcfManager.OptionSetting.DefaultPath);
        }

        private void chkViewSysCfgTypeNo_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // Copies the check box state straight into wcfManager.ShowType.
            wcfManager.ShowType = this.chkViewSysCfgTypeNo.Checked;
        }

        private void wcfProgramManagerBar_AutoHideDisplay(object sender, AutoHideDisplayEventArgs e)
        {
            trvProgramManager.Visible = true;
        }

        private void wcfComponentListBar_AutoHideDisplay(object sender, AutoHideDisplayEventArgs e)
        {
            sideBarComponentList.Visible = true;
        }

        private void errorListView_MouseDown(object sender, MouseEventArgs e)
        {
            // The first context-menu item is enabled only while the error list has at least one
            // entry.
            if (errorListView.Items.Count > 0)
            {
                errorListView.ContextMenuStrip.Items[0].Enabled = true;
            }
            else
            {
                errorListView.ContextMenuStrip.Items[0].Enabled = false;
            }
        }

        private void errorListView_MouseClick(object sender, MouseEventArgs e)
        {
            // The selected item's Name holds a comma-separated list of component names. Trim
            // removes only outer whitespace, so "A, B" splits into "A" and " B".
            string sTag = errorListView.SelectedItems[0].Name.Trim();
            List<string> _compList = new List<string>(sTag.Split(','));
            wcfManager.SetAllErrorComponentSelected(_compList);
        }

        private void btnErrCheck_Click(object sender, EventArgs e)
        {
            // Default ports and master/slave settings are applied before the check runs, so
            // ProcessErrorCheck sees them.
            wcfManager.SetDefaultPortForSelectedConnection();
            wcfManager.SetDefaultMasterSlave();
            wcfManager.ProcessErrorCheck(true, true);
        }

        private void wcfProgramManagerBar_Enter(object sender, EventArgs e)
        {
            // Entering the program manager bar and clicking it both call EnableDisableShorCuts
            // with false.
            TCEContainer.TCEManager.EnableDisableShorCuts(false);
        }

        private void wcfProgramManagerBar_Click_1(object sender, EventArgs e)
        {
            TCEContainer.TCEManager.EnableDisableShorCuts(false);
        }

        private void btnShowCRWWindow_Click(object sender, EventArgs e)
        {

            // While the button is checked, the CRW window is hidden and its dock item is made
            // invisible; otherwise DockCRWWindow is called.
            if (btnShowCRWWindow.Checked)
            {
                TCEContainer.TCEManager.CRWWindow.Hide();
                crwdockContainerItem.Visible = false;
            }
            else
            {
                DockCRWWindow();
            }
        }

        void ShowCRWWindow(object sender, EventArgs e)
        {
            // Docks the CRW window only when the toggle button is not checked.
            if (!btnShowCRWWindow.Checked)
            {
                DockCRWWindow();
            }
        }

        private void btnPowerCheck_Click(object sender, EventArgs e)
        {
            wcfManager.ProcessPowerSupplyErrorCheck();
        }

        private void CreateColumnHeader()
        {
            // The first column gets a fixed width of 200 and a localized caption.
            treeElectricityConsumption.Columns[0].Width.Absolute = 200;
            treeElectricityConsumption.Columns[0].Text = MultiLanguage.Default.GetMLString("POWER_SUPLLY_0");
        }

        private void treeElectricityConsumption_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            // The clicked node's text becomes a one-item list, so the same selection call used by
            // the error list can highlight that component.
            List<string> _list = new List<string>();
            _list.Add(e.Node.Text);
            wcfManager.SetAllErrorComponentSelected(_list);
        }

        private void btnReadme_Click(object sender, EventArgs e)
        {
            try
            {
                // The file name comes from the localized string table, so each language can point
                // to its own readme. A missing file does nothing, and any exception is swallowed.
                string strPath = string.Format("{0}\\{1}", Application.StartupPath, MultiLanguage.Default.GetMLString("README_FILE_NAME_0"));
                if (File.Exists(strPath))
                {
                    Program.OpenDocument(strPath);
                }
            }
            catch { }
        }

        private void btnRevHist_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the readme command, using the localized revision-history file
                // name.
                string strPath = string.Format("{0}\\{1}", Application.StartupPath, MultiLanguage.Default.GetMLString("REVHIST_FILE_NAME_0"));
                if (File.Exists(strPath))
                {
                    Program.OpenDocument(strPath);
                }
            }
            catch { }
        }

        private void btnVerInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern, using the localized version-info file name.
                string strPath = string.Format("{0}\\{1}", Application.StartupPath, MultiLanguage.Default.GetMLString("REVINFO_FILE_NAME_0"));
                if (File.Exists(strPath))
                {
                    Program.OpenDocument(strPath);
                }
            }
            catch { }
        }

        private void btnSoftReg_Click(object sender, EventArgs e)
        {
            try
            {
                // Shortcut files are looked up at a fixed path in the URL subfolder of the startup
                // folder. If the file is absent, nothing happens.
                string strPath = string.Format("{0}\\URL\\UserRegistration.url", Application.StartupPath);
                if (File.Exists(strPath))
                {
                    Program.OpenDocument(strPath);
                }
            }
            catch { }
        }

        private void btnDownloadCenter_Click(object sender, EventArgs e)
        {
            try
            {
                // Same fixed-path lookup, for the software-upgrades shortcut.
                string strPath = string.Format("{0}\\URL\\SoftwareUpgrades.url", Application.StartupPath);
                if (File.Exists(strPath))
                {
                    Program.OpenDocument(strPath);
                }
            }
            catch { }
        }

        private void btnContactUS_Click(object sender, EventArgs e)
        {
            try
            {
                // Same fixed-path lookup, for the contact shortcut.
                string strPath = string.Format("{0}\\URL\\ContactUs.url", Application.StartupPath);
                if (File.Exists(strPath))
                {
                    Program.OpenDocument(strPath);
                }
            }
            catch { }
        }

        private void btnUpdateSetting_Click(object sender, EventArgs e)
        {
            string strParam;
            string strAppPath;

            strAppPath = System.Windows.Forms.Application.StartupPath +
                         Configuration.Default.Profiles["GalroRia.ini"].GetValue
                             ("CHECK_UPDATES", "APPPATH", string.Empty);

            // Starts the same program configured for update checks, but passes only the
            // /MAINTENANCE argument. Failures are reported the same way as in
            // btnCheckForUpdates_Click.
            strParam = "/MAINTENANCE";
            try
            {
                if (File.Exists(strAppPath))
                {
                    Process myProcess = new Process();
                    myProcess.StartInfo.FileName = strAppPath;
                    myProcess.StartInfo.Arguments = strParam;
                    myProcess.Start();
                }
                else
                {
                    string strMsg = string.Format(MultiLanguage.Default.GetMLString("FAIL_TO_LAUNCH_APPLICATION_0"), strAppPath);
                    WCFMessageBox.Show(strMsg);
                }
            }
            catch
            {
                string strMsg = string.Format(MultiLanguage.Default.GetMLString("FAIL_TO_LAUNCH_APPLICATION_0"), strAppPath);
                WCFMessageBox.Show(strMsg);
            }
        }
    }
}
