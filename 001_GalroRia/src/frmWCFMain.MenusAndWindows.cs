/*
 * Wires the main window's ribbon and menu items to the status bar and keeps the View-menu check
 * marks in step with the dock windows. It also checks configuration files and save paths, starts
 * an external update checker, builds the window title from the active document and reacts to file
 * commands. SubscribeEvents walks the ribbon tree and hands each button or check box to
 * SubscribleChildButtonEvents, which attaches HoverMouse and LeaveMouse. Those handlers write an
 * item's AccessibleDescription to lblStatusBar and put back the ready or no-project text. Window
 * menu clicks toggle DockContainerItem visibility, and BarVisibleChanged copies visibility back
 * onto the check marks. All of this shares wcfManager, the DocumentManager singleton and the
 * Configuration.Default profiles.
 */
#region Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.Data;
using GalroRia.Common;
using GalroRia.Common.Types;
using System.Diagnostics;
using GalroRia.CommunicationManager;
using DevComponents.AdvTree;
using GalroRia.Common.Enums;
using System.Security;
using GalroRia.ConfigurationManagement;
using GalroRia.ResourceManager;
using GalroRia.ConfigurationManager;
#endregion

namespace GalroRia
{
    public partial class frmWCFMain : Office2007RibbonForm, IObserver, IMRUObserver
    {
        /// <summary>
        /// Walks three regions of wcfRibbonBar in turn: the start button's menu in the quick
        /// toolbar, the bars inside every RibbonPanel, and the ribbon's own top-level items. Every
        /// ButtonItem or CheckBoxItem it reaches is passed to SubscribleChildButtonEvents. Handlers
        /// are added with +=, so calling this twice attaches each handler twice. Loops typed as
        /// ItemContainer or ButtonItem cast each element, so an element of another type throws, and
        /// the empty catch ends the walk with later items left unsubscribed.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                RibbonControl ribbonControl = wcfRibbonBar;
                // This is an exact type match, so a control of a type derived from RibbonControl
                // skips the whole walk.
                if (ribbonControl.GetType().Equals(typeof(RibbonControl)))
                {
                    foreach (BaseItem quickTool in ribbonControl.QuickToolbarItems)
                    {
                        // Only the Office2007StartButton among the quick toolbar items is
                        // searched; other quick tools are not subscribed here.
                        if (quickTool.GetType().Equals(typeof(Office2007StartButton)))
                        {
                            foreach (ItemContainer item in quickTool.SubItems)
                            {
                                foreach (ItemContainer subitem in item.SubItems)
                                {
                                    // Containers not marked PushButton hold one more level of
                                    // containers, and the ButtonItems inside those get handlers.
                                    if (subitem.AccessibleRole != AccessibleRole.PushButton)
                                    {
                                        foreach (ItemContainer lastItem in subitem.SubItems)
                                        {
                                            if (lastItem.GetType().Equals(typeof(ItemContainer)))
                                            {
                                                foreach (BaseItem lastBaseItem in lastItem.SubItems)
                                                {
                                                    if (lastBaseItem is ButtonItem)
                                                    {
                                                        SubscribleChildButtonEvents((ButtonItem)lastBaseItem);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Containers marked PushButton hold their ButtonItems
                                    // directly.
                                    if (subitem.AccessibleRole == AccessibleRole.PushButton)
                                    {
                                        foreach (ButtonItem buttonItem in subitem.SubItems)
                                        {
                                            SubscribleChildButtonEvents(buttonItem);
                                        }

                                    }
                                }
                            }
                        }
                    }
                    // Each child control of a RibbonPanel is treated as a RibbonBar, and each bar
                    // item as an ItemContainer. Buttons are then found up to three container
                    // levels deep below them.
                    foreach (Control control in ribbonControl.Controls)
                    {
                        if (control.GetType().Equals(typeof(RibbonPanel)))
                        {
                            foreach (RibbonBar ribbonPanel in control.Controls)
                            {
                                foreach (ItemContainer itemContainer in ribbonPanel.Items)
                                {
                                    foreach (BaseItem item in itemContainer.SubItems)
                                    {
                                        if (item is ButtonItem)
                                        {
                                            SubscribleChildButtonEvents((ButtonItem)item);
                                        }
                                        else if (item is ItemContainer)
                                        {
                                            foreach (BaseItem buttonItem in item.SubItems)
                                            {
                                                if (buttonItem is ButtonItem)
                                                {
                                                    SubscribleChildButtonEvents((ButtonItem)buttonItem);
                                                }
                                                else
                                                {
                                                    // A sub item that is not a button is searched once
                                                    // more. Its children may be buttons, check boxes, or
                                                    // a further container whose children are all cast to
                                                    // ButtonItem.
                                                    foreach (BaseItem checkItem in buttonItem.SubItems)
                                                    {
                                                        if (checkItem is ButtonItem)
                                                        {
                                                            SubscribleChildButtonEvents((ButtonItem)checkItem);
                                                        }
                                                        else if (checkItem is CheckBoxItem)
                                                        {
                                                            SubscribleChildButtonEvents((CheckBoxItem)checkItem);
                                                        }
                                                        else
                                                        {
                                                            foreach (ButtonItem newBtnItem in checkItem.SubItems)
                                                            {
                                                                SubscribleChildButtonEvents(newBtnItem);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Top-level ribbon items are subscribed only when their type is exactly
                    // ButtonItem; items of derived types are skipped.
                    foreach (BaseItem item in ribbonControl.Items)
                    {
                        if (item.GetType().Equals(typeof(ButtonItem)))
                        {
                            SubscribleChildButtonEvents((ButtonItem)item);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Attaches the hover and leave handlers to the button, then recurses through its
        /// drop-down. Nested ButtonItems recurse again, so depth follows the menu's nesting. For an
        /// ItemContainer, only its direct ButtonItem children are visited. CheckBoxItems go to the
        /// overload, and other item types are ignored.
        /// </summary>
        private void SubscribleChildButtonEvents(ButtonItem buttonItem)
        {
            buttonItem.MouseHover += new EventHandler(HoverMouse);
            buttonItem.MouseLeave += new EventHandler(LeaveMouse);

            if (buttonItem.SubItems.Count > 0)
            {
                foreach (BaseItem item in buttonItem.SubItems)
                {
                    if (item is ItemContainer)
                    {
                        foreach (BaseItem chidItem in item.SubItems)
                        {
                            if (chidItem is ButtonItem)
                            {
                                SubscribleChildButtonEvents((ButtonItem)chidItem);
                            }
                        }
                    }
                    else if (item is ButtonItem)
                    {
                        SubscribleChildButtonEvents((ButtonItem)item);
                    }
                    else if (item is CheckBoxItem)
                    {
                        SubscribleChildButtonEvents((CheckBoxItem)item);
                    }
                }
            }
        }

        /// <summary>
        /// Check boxes have no sub items to walk, so this overload only attaches the two handlers.
        /// </summary>
        private void SubscribleChildButtonEvents(CheckBoxItem chkBoxItem)
        {
            chkBoxItem.MouseHover += new EventHandler(HoverMouse);
            chkBoxItem.MouseLeave += new EventHandler(LeaveMouse);
        }

        /// <summary>
        /// Copies each dock container's current Visible state and the wcfManager display flags into
        /// their menu check marks, then lets SelectDefaultZoomMenu set the zoom buttons. An
        /// exception part way through leaves the remaining check marks as they were.
        /// </summary>
        private void CheckUncheckMenu()
        {
            try
            {
                mnuViewWindowBtnProgMgrWindow.Checked = wcfProgramManagerContainerItem.Visible;
                mnuViewWindowBtnComponentListWindow.Checked = wcfComponentListContainerItem.Visible;
                mnuViewWindowBtnSysCfgWindow.Checked = wcfSystemConfigurationContainerItem.Visible;
                mnuViewWindowBtnTagCommentWindow.Checked = wcfTCEDockContainerItem.Visible;
                btnInfoWindow.Checked = infoWindowDockContainer.Visible;
                chkViewSysCfgComponentName.Checked = wcfManager.ShowName;
                chkViewSysCfgTypeNo.Checked = wcfManager.ShowType;
                chkViewSysCfgProgramFileName.Checked = wcfManager.ShowProgramFileName;
                chkViewBtnGrid.Checked = wcfManager.ShowGrid;
                SelectDefaultZoomMenu();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Accepts a file only if its extension matches ".wcf" in any letter case and its start
        /// decompresses as GZip. For example, "plant.WCF" passes the extension test, but
        /// "plant.wcf.bak" fails because its extension is ".bak". Each failure shows a localized
        /// message and returns false.
        /// </summary>
        private bool ValidateConfigurationFile(string systemConfigurationFilePath)
        {
            GZipStream zipper = null;
            FileStream input = null;
            byte[] b = new byte[4096];
            if (Path.GetExtension(systemConfigurationFilePath).ToUpper() != ".wcf".ToUpper())
            {
                MessageBoxEx.Show(MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_FILE_0"),
                    "Invalid Configuration File", MessageBoxButtons.OK);
                return false;
            }
            try
            {
                input = new FileStream(systemConfigurationFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                // leaveOpen is true, so closing the GZipStream does not close the FileStream; the
                // finally block closes both separately.
                zipper = new GZipStream(input, CompressionMode.Decompress, true);
                // The byte count returned is ignored. Only whether opening or decompressing throws
                // decides the result, and only the first 4096 decompressed bytes are ever read.
                zipper.Read(b, 0, 4096);
            }
            catch
            {
                MessageBoxEx.Show(MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_FILE_0"), "File Open Error",
                    MessageBoxButtons.OK);
                return false;
            }
            finally
            {
                // The decompressor is closed before its underlying file stream.
                if (zipper != null) zipper.Close();
                if (input != null) input.Close();
            }
            return true;
        }

        /// <summary>
        /// Rejects any path that contains a '~' anywhere, shows an error box and returns false. A
        /// null path throws inside the try, is caught, and the method returns true.
        /// </summary>
        private bool ValidateSavePath(string systemConfigurationFilePath)
        {
            try
            {
                if (systemConfigurationFilePath.LastIndexOf("~") != -1)
                {
                    MessageBoxEx.Show(MultiLanguage.Default.GetMLString("TEMP_FOLDER_SELECTED_FOR_SAVE_0"),
                            "Invalid Path",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            catch { }
            return true;
        }

        /// <summary>
        /// Sets only the button that matches the percentage and does not clear the others, so
        /// callers need DisableAllZoomMenus first to leave a single check. A value outside 50, 75,
        /// 100, 150 and 200 (for example 125) changes nothing.
        /// </summary>
        private void SynchronizeZoomSettings(int val)
        {
            switch (val)
            {
                case 50:
                    btnZoom50.Checked = true;
                    break;
                case 75:
                    btnZoom75.Checked = true;
                    break;
                case 100:
                    btnZoom100.Checked = true;
                    break;
                case 150:
                    btnZoom150.Checked = true;
                    break;
                case 200:
                    btnZoom200.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads a path relative to the startup folder from the GalroRia.ini profile. If that file
        /// exists, it registers it as an INI profile under the key given by the localized string
        /// UPDATECHECK_INI_0 and reads SETTINGS/NOTIFY, which defaults to "F". Only a value of
        /// exactly "T" (case-sensitive, so "t" does not count) starts LaunchUpgradeCheck.
        /// LaunchUpgradeCheck handles its own errors, so true means the launch was attempted, not
        /// that it succeeded. Any exception here returns false.
        /// </summary>
        private bool CheckAndLaunchUpgradeCheck()
        {
            try
            {
                // When the key is missing, the default empty string leaves just the startup folder
                // plus a backslash, a directory, so File.Exists returns false.
                string filePath = Application.StartupPath + "\\"
                + Configuration.Default.Profiles["GalroRia.ini"].GetValue("INI_BOM_DESCRIPTOR", "UPDATE_CHECK_INI_PATH",
                                                    string.Empty);

                if (File.Exists(filePath))
                {
                    // An empty localized key skips the whole check and returns false.
                    string iniPathKey = MultiLanguage.Default.GetMLString("UPDATECHECK_INI_0");
                    string sNotifyFlag = string.Empty;
                    if (iniPathKey != string.Empty)
                    {
                        // The profile is indexed by this key only after SetProfileInfo returns
                        // true; when it returns false the method falls through to false.
                        if (Configuration.Default.SetProfileInfo(ConfigType.IniFileType, iniPathKey))
                        {
                            Configuration.Default.Profiles[iniPathKey].Name = filePath;
                            if (File.Exists(Configuration.Default.Profiles[iniPathKey].Name))
                            {
                                Configuration.Default.Profiles[iniPathKey].Read();
                                sNotifyFlag = Configuration.Default.Profiles[iniPathKey].GetValue("SETTINGS",
                                    "NOTIFY", "F");
                                if (string.Compare(sNotifyFlag, "T") == 0)
                                {
                                    LaunchUpgradeCheck();
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Resolves the checker executable from CHECK_UPDATES/APPPATH relative to the startup
        /// folder and starts it without waiting for it. If the file is missing, or starting it
        /// throws, a localized message is shown. That message is formatted with the configured
        /// relative value, not the full path.
        /// </summary>
        public void LaunchUpgradeCheck()
        {
            try
            {
                string filePath = Application.StartupPath + "\\"
                    + Configuration.Default.Profiles["GalroRia.ini"].
                    GetValue("CHECK_UPDATES", "APPPATH", string.Empty);

                if (File.Exists(filePath))
                {
                    Process process = new Process();
                    process.StartInfo.FileName = filePath;
                    // These fixed switches are passed to the external program exactly as written.
                    process.StartInfo.Arguments = "/CHECK /WINDCFG";

                    process.Start();
                }
                else
                {
                    string displayMessage = string.Format(MultiLanguage.Default.GetMLString("FAIL_TO_LAUNCH_APPLICATION_0"), Configuration.Default.Profiles["GalroRia.ini"].
                    GetValue("CHECK_UPDATES", "APPPATH", string.Empty));
                    WCFMessageBox.Show(displayMessage);
                }
            }
            catch
            {
                string displayMessage = string.Format(MultiLanguage.Default.GetMLString("FAIL_TO_LAUNCH_APPLICATION_0"), Configuration.Default.Profiles["GalroRia.ini"].
                    GetValue("CHECK_UPDATES", "APPPATH", string.Empty));
                WCFMessageBox.Show(displayMessage);
            }
        }

        /// <summary>
        /// Returns true if any element equals the argument, ignoring case, with no partial
        /// matching. For example, {"/a", "/X"} matched against "/x" gives true. A null array gives
        /// false.
        /// </summary>
        private bool CheckArgument(string[] arguments, string argument)
        {
            if (arguments != null)
            {
                for (int i = 0; i < arguments.Length; i++)
                {
                    if (string.Compare(arguments[i], argument, true) == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Asks TCEManager to show the form, then looks for the first open form named
        /// "CrossRefWnd". That form is rehosted inside panelCRWDockContainer as a borderless child
        /// that fills the panel, and its dock item is shown. Exceptions are logged with their
        /// message only.
        /// </summary>
        public void DockCRWWindow()
        {
            try
            {
                TCEContainer.TCEManager.ShowCRW();
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.Name.Equals("CrossRefWnd"))
                    {
                        // WinForms refuses to add a top-level form to another control's Controls
                        // collection, so TopLevel must be cleared before the Add below.
                        frm.TopLevel = false;
                        frm.Dock = DockStyle.Fill;
                        frm.FormBorderStyle = FormBorderStyle.None;
                        frm.ShowInTaskbar = false;
                        panelCRWDockContainer.Controls.Add(frm);
                        crwdockContainerItem.Visible = true;
                        if (CrwBar.DockedSite != null)
                        {
                            if (!string.IsNullOrEmpty(CrwBar.DockedSite.Name))
                            {
                                // Growing and shrinking the docked site by one pixel leaves the
                                // width unchanged but makes the dock site lay out again, so the
                                // new child is sized. This is done only when the site has a
                                // non-empty name.
                                CrwBar.DockedSite.Width += 1;
                                CrwBar.DockedSite.Width -= 1;
                            }
                        }
                        // Only the first form with that name is moved.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.Error, ex.Message);
            }
        }

        private Boolean CheckInstalledFont()
        {
            bool isInstalled = false;
            // Create a new InstalledFontCollection object. This object holds
            // the system fonts available on this machine.
            System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection();

            // Get the array of FontFamily objects.
            FontFamily[] fontFamilies = installedFontCollection.Families;

            // Go thru the font families available to search for Verdana
            foreach (FontFamily font in fontFamilies)
            {
                // Matches the family name exactly and case-sensitively, and also requires the
                // regular style, so a family offering only bold or italic does not count.
                if (font.Name == "Verdana" && font.IsStyleAvailable(FontStyle.Regular))
                {
                    isInstalled = true;
                    break;
                }
            }
            return isInstalled;
        }

        #region Zoom
        /// <summary>
        /// Clears all five zoom buttons; SynchronizeZoomSettings can then check just one.
        /// </summary>
        private void DisableAllZoomMenus()
        {
            btnZoom100.Checked = false;
            btnZoom150.Checked = false;
            btnZoom200.Checked = false;
            btnZoom50.Checked = false;
            btnZoom75.Checked = false;
        }
        #endregion

        #region UIManagement Methods
        /// <summary>
        ///  Implementation of IObserver Interface
        /// </summary>
        /// <param name="systemConfigurationName"></param>
        /// <param name="componentList"></param>
        /// <param name="progrmaFiles"></param>
        public void Update(string systemConfigurationName, List<GalroRia.Common.IComponent> componentList, List<string> progrmaFiles)
        {
            try
            {
                // Builds the caption as folder, file name, then " - " and the product name. For
                // example, with folder "C:\Proj" and name "plant.wcf": "C:\Proj\" becomes
                // "C:\Proj\ - Prod", and the name is inserted after the last backslash to give
                // "C:\Proj\plant - Prod". A null ActiveDocument throws, the error is logged, and
                // the caption is left unchanged.
                string projFilePath = DocumentManager.GetInstance().ActiveDocument.GetSaveFolder();
                if (projFilePath != string.Empty && !projFilePath.EndsWith("\\"))
                    projFilePath += "\\";
                projFilePath = projFilePath + " - " + wcfManager.ProductName;//appName
                // Only the base name without folder or extension goes into the title.
                string filePath = Path.GetFileNameWithoutExtension(systemConfigurationName); ;

                if (!string.IsNullOrEmpty(systemConfigurationName))
                {
                    int lastBackSlash = 0;
                    lastBackSlash = projFilePath.LastIndexOf('\\');

                    if (DocumentManager.GetInstance().ActiveDocument.Mode == Mode.ReadWrite)
                    {
                        // With an empty save folder there is no backslash, so the name is put in
                        // front: "plant" + " - Prod".
                        if (lastBackSlash == -1)
                            filePath = filePath + projFilePath;
                        else
                            filePath = projFilePath.Insert(lastBackSlash + 1, filePath);
                    }
                    else
                    {
                        // In read-only mode the localized read-only marker is inserted after the
                        // name, followed by a trailing space. The result reads "plant (marker)  -
                        // Prod", with two spaces before the dash. With no backslash, lastBackSlash
                        // + 1 is 0, so the insert goes at the front.
                        filePath = projFilePath.Insert(lastBackSlash + 1, filePath + " (" + MultiLanguage.Default.GetMLString(READONLY) + ") ");
                    }
                }
                else
                {
                    // With no configuration name, the title is just the product name.
                    filePath = wcfManager.ProductName;//appName
                }

                this.Text = filePath;
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.Error, ex.Message);
            }
        }

        /// <summary>
        /// Implementation of IObserver's interface method
        /// </summary>
        public void UpdateData()
        {
        }

        #endregion
        private void mnuMRU_Click(object sender, EventArgs e)
        {
            // Uses the clicked button's displayed text as the file to open; the sender must be a
            // ButtonItem or the cast throws.
            wcfManager.OpenFile(((ButtonItem)sender).Text);
        }
        /// <summary>
        /// Copies a dock container's new visibility onto the menu or button check that belongs to
        /// it. Containers not listed here are ignored.
        /// </summary>
        private void BarVisibleChanged(DockContainerItem senderItem, bool status)
        {
            try
            {
                if (senderItem.Equals(wcfProgramManagerContainerItem))
                {
                    mnuViewWindowBtnProgMgrWindow.Checked = status;
                }
                else if (senderItem.Equals(wcfSystemConfigurationContainerItem))
                {
                    mnuViewWindowBtnSysCfgWindow.Checked = status;
                }
                else if (senderItem.Equals(wcfTCEDockContainerItem))
                {
                    mnuViewWindowBtnTagCommentWindow.Checked = status;
                }
                else if (senderItem.Equals(wcfComponentListContainerItem))
                {
                    mnuViewWindowBtnComponentListWindow.Checked = status;
                }
                else if (senderItem.Equals(infoWindowDockContainer))
                {
                    btnInfoWindow.Checked = status;
                }
                else if (senderItem.Equals(crwdockContainerItem))
                {
                    btnShowCRWWindow.Checked = status;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Decides from the menu's current check state instead of the container's Visible. It
        /// changes only visibility; the check mark itself is not set here.
        /// </summary>
        private void mnuViewWindowBtnProgMgrWindow_Click(object sender, EventArgs e)
        {
            try
            {
                if (mnuViewWindowBtnProgMgrWindow.Checked)
                {
                    wcfProgramManagerContainerItem.Visible = false;
                }
                else
                {
                    wcfProgramManagerContainerItem.Visible = true;
                    // The layout is recalculated first, and then the one-pixel width nudge makes
                    // the docked site lay out the shown window again.
                    wcfProgramManagerDockSite.RecalcLayout();
                    if (wcfProgramManagerBar.DockedSite != null)
                    {
                        wcfProgramManagerBar.DockedSite.Width += 1;
                        wcfProgramManagerBar.DockedSite.Width -= 1;
                    }
                }
            }
            catch
            {
            }
        }

        private void mnuViewWindowBtnComponentListWindow_Click(object sender, EventArgs e)
        {
            try
            {
                if (mnuViewWindowBtnComponentListWindow.Checked)
                {
                    wcfComponentListContainerItem.Visible = false;
                }
                else
                {
                    wcfComponentListContainerItem.Visible = true;

                    // The side bar and its parent are shown along with the container so the list
                    // actually appears; hiding goes through the container alone.
                    sideBarComponentList.Parent.Visible = wcfComponentListContainerItem.Visible;
                    sideBarComponentList.Visible = wcfComponentListContainerItem.Visible;

                    if (wcfComponentListBar.DockedSite != null)
                    {
                        wcfComponentListBar.DockedSite.Width += 1;
                        wcfComponentListBar.DockedSite.Width -= 1;
                    }
                }
            }
            catch
            {
            }
        }

        private void chkViewBtnGrid_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // The grid flag in wcfManager follows the check box every time its state changes.
            wcfManager.ShowGrid = chkViewBtnGrid.Checked;
        }

        private void mnuFileBtnProperties_Click(object sender, EventArgs e)
        {
            wcfManager.OpenFileProperties();
        }

        /// <summary>
        /// Shows the hovered item's AccessibleDescription in the status bar. The first branch needs
        /// the exact type ButtonItem, so a derived button type matches none of the branches.
        /// Disabled items leave the status text as it was.
        /// </summary>
        public void HoverMouse(Object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType().Equals(typeof(ButtonItem)))
                {
                    if (((ButtonItem)sender).Enabled)
                    {
                        lblStatusBar.Text = ((ButtonItem)sender).AccessibleDescription;
                    }
                }
                else if (sender is ToolStripDropDownItem)
                {
                    if (((ToolStripDropDownItem)sender).Enabled)
                    {
                        lblStatusBar.Text = ((ToolStripDropDownItem)sender).AccessibleDescription;
                    }
                }
                else if (sender is CheckBoxItem)
                {
                    if (((CheckBoxItem)sender).Enabled)
                    {
                        lblStatusBar.Text = ((CheckBoxItem)sender).AccessibleDescription;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Restores the idle status text: the localized ready text while a document is open,
        /// otherwise the no-project text.
        /// </summary>
        public void LeaveMouse(Object sender, EventArgs e)
        {
            try
            {
                if (DocumentManager.GetInstance().ActiveDocument != null)
                {
                    lblStatusBar.Text = MultiLanguage.Default.GetMLString("READY_0");
                }
                else
                {
                    lblStatusBar.Text = MultiLanguage.Default.GetMLString("NO_PROJECT");
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads status text from the button's Tag: when the Tag contains the separator character,
        /// the part after its first occurrence is shown. A null Tag throws inside the try, and the
        /// status bar is left unchanged.
        /// </summary>
        private void MenuMouseHover(Object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType().Equals(typeof(ButtonItem)) && ((ButtonItem)sender).Enabled)
                {
                    string tag = ((ButtonItem)sender).Tag.ToString();
                    if (tag.Contains("ｷ"))
                    {
                        string[] splitTags = tag.Split('ｷ');
                        lblStatusBar.Text = splitTags[1];
                    }
                }
            }
            catch { }
        }

        private void drawPanelSystemConfiguration_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Any dragged data is accepted as a move; the data format is not checked here.
                e.Effect = DragDropEffects.Move;
            }
            catch { }
        }

        private void lstComponentList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                // Dragging starts only with the left button, and the list item itself is the drag
                // data.
                if (e.Button == MouseButtons.Left)
                {
                    DoDragDrop(e.Item, DragDropEffects.Move);
                }
            }
            catch { }
        }

        private void mnuFileNewBtnSysConfig0_Click(object sender, EventArgs e)
        {
            // Creates the new configuration at the default path from the option settings.
            CreateNewSystemConfigurationFile(wcfManager.OptionSetting.DefaultPath);
        }
        /// <summary>
        /// After wcfManager creates the file, the system configuration bar and its container are
        /// forced visible and the menu check is set to match.
        /// </summary>
        private void CreateNewSystemConfigurationFile(string fileName)
        {
            wcfManager.NewFile(fileName);
            wcfSystemConfigurationBar.Visible = true;
            wcfSystemConfigurationContainerItem.Visible = true; ;
            mnuViewWindowBtnSysCfgWindow.Checked = true;
        }

        private void mnuFileBtnSave_Click(object sender, EventArgs e)
        {
            // A recovered configuration goes through Save As instead of saving to its current
            // path.
            if (wcfManager.documentManager.ActiveDocument.systemConfiguration.IsRecovered)
            {
                wcfManager.SaveAsFile();
            }
            else
            {
                wcfManager.SaveFile(string.Empty);
            }
            //Delete backup if startp save is done
            wcfManager.DeleteBackupFolder();
        }

        private void mnuFileBtnOpen_Click(object sender, EventArgs e)
        {
            wcfManager.OpenFile(string.Empty);
        }

        /// <summary>
        /// Reacts to file commands raised elsewhere. NewWCF loads the layout and calls
        /// ShowHideWindows with the given value. CloseWCF sets seven dock containers to the value.
        /// OpenWCF loads the layout. Each of these branches then passes its own Application_State
        /// to UIManagement.StartThread, and any other command does nothing.
        /// </summary>
        public void UpdateForm(FileCommands Command, bool value)
        {
            try
            {
                switch (Command)
                {
                    case FileCommands.NewWCF:
                        // The layout is loaded before ShowHideWindows, so the visibility checks in
                        // ShowHideWindows see the loaded bars.
                        LoadLayout();
                        ShowHideWindows(value);
                        UIManagement.StartThread(Application_State.SystemConfigurationWindowSelected);
                        break;
                    case FileCommands.CloseWCF:
                        wcfProgramManagerContainerItem.Visible = value;
                        wcfSystemConfigurationContainerItem.Visible = value;
                        wcfComponentListContainerItem.Visible = value;
                        wcfTCEDockContainerItem.Visible = value;
                        infoWindowDockContainer.Visible = value;
                        crwdockContainerItem.Visible = value;
                        ElectricDockContainerItem.Visible = value;
                        UIManagement.StartThread(Application_State.ClosedSystemConfiguration);
                        break;
                    case FileCommands.OpenWCF:
                        LoadLayout();
                        UIManagement.StartThread(Application_State.NewSystemConfiguration);
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.Error, ex.Message);
            }
        }

        /// <summary>
        /// Changes only windows whose bar is currently hidden, so windows already shown by the
        /// loaded layout keep their state. An exception stops the remaining windows from being
        /// updated.
        /// </summary>
        public void ShowHideWindows(bool status)
        {
            try
            {
                if (!wcfProgramManagerBar.Visible)
                {
                    wcfProgramManagerContainerItem.Visible = status;
                    trvProgramManager.Visible = status;
                }
                if (!wcfSystemConfigurationBar.Visible)
                {
                    wcfSystemConfigurationContainerItem.Visible = status;
                }
                if (!wcfComponentListBar.Visible)
                {
                    wcfComponentListContainerItem.Visible = status;
                }

                if (!wcfTCEListBar.Visible)
                {
                    wcfTCEDockContainerItem.Visible = status;
                    // The TCE container is made visible whatever the status is, and
                    // trvProgramManager is set here as well as in the program manager branch.
                    TCEContainer.Visible = true;
                    trvProgramManager.Visible = status;
                }

                if (!ErrorListBar.Visible)
                {
                    infoWindowDockContainer.Visible = status;
                }

            }
            catch { }
        }

        private void mnuFileBtnClose_Click(object sender, EventArgs e)
        {
            // Closing is left to wcfManager, which calls back UpdateForm with CloseWCF to hide the
            // windows.
            wcfManager.CloseFile();
        }
        private void wcfComponentListBar_ItemClick(object sender, EventArgs e)
        {
        }

        private void sideBarComponentList_Click(object sender, EventArgs e)
        {
            // Clicking the component list passes the ComponentListWindowSelected state to
            // UIManagement.StartThread.
            UIManagement.StartThread(Application_State.ComponentListWindowSelected);
        }
    }
}
