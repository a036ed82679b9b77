/*
 * Shows the options dialog and keeps application settings in step with it. The constructor stores
 * the passed settings object and calls Init, which builds the dialog through the dialog factory.
 * Init then loads the check boxes and auto-save values from the configuration profile, hooks up
 * every event handler and shows the dialog modally, so the constructor returns only after the
 * dialog closes. While the dialog is open, the Load event fills in the default path and the
 * version label, and the side buttons switch tab pages. OK copies the values back into the
 * settings object and the profile, writes the profile and resets the backup timer.
 */
using System;
using System.Linq;
using DevComponents.DotNetBar;
using GalroRia.Common;
using GalroRia.ConfigurationManagement;
using GalroRia.ResourceManager.Dialogs.en_US;
using GalroRia.Common.Factory;
using GalroRia.ResourceManager;
using GalroRia.ConfigurationManager;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GalroRia.Data;

namespace GalroRia.Event_Handlers
{
    /// <summary>
    /// Event Handler for Options Dialog Box.
    /// </summary>
    class WCFOptionsDialogeventHandler : IEventHandler
    {

        /// <summary>
        /// Dialog Box
        /// </summary>
        private DlgOptionsDialog OptionsDialog;

        /// <summary>
        /// Refrences to OptionsSetting
        /// </summary>
        private OptionSettings optionsSetting;

        ///<summary>
        ///Section for Options ini
        ///</summary>
        private const string OPTIONS = "OPTIONS";

        ///<summary>
        ///Key for Default Path        
        ///</summary>
        private const string DEFAULT = "DEFAULT";

        
        /// <summary>
        /// The Load handler reads DefaultPath from this object, and OK writes the edited path back
        /// into it.
        /// </summary>
        public OptionSettings OptionsSetting
        {
            get { return optionsSetting; }
            set { optionsSetting = value; }
        }


        /// <summary>
        /// Constructor to show the Options Dialog.
        /// </summary>
        public WCFOptionsDialogeventHandler(OptionSettings optionsSettings)
        {
            // Must be assigned before Init, because Init shows the dialog and its Load event reads
            // OptionsSetting.DefaultPath.
            OptionsSetting = optionsSettings;
            // Blocks until the user closes the dialog, since Init ends with the modal ShowDialog
            // call.
            Init();
        }

        /// <summary>
        /// Function Init, Initializes and Show Options Dialog.
        /// </summary>
        private void Init()
        {
            try
            {
                // The factory uses this DialogType to decide what CreateMLDialog builds. If the
                // result is not a DlgOptionsDialog, the cast throws and the catch below only logs
                // it.
                DialogFactory.Default.DialogType = WCFDialogs.Options;
                OptionsDialog = (DlgOptionsDialog)DialogFactory.Default.CreateMLDialog();
                OptionsDialog.chkHideCommnet.Checked = WCFManager.GetInstance().WCFProp.TCEComponentSettings.HideComnnetColumn;
                OptionsDialog.chkHideTag.Checked = WCFManager.GetInstance().WCFProp.TCEComponentSettings.HideTagNameColumn;
                // Subscribed before ShowDialog so that the Load handler runs. Because this comes
                // before the Checked assignment below, that assignment also fires CheckedChanged
                // when the value changes.
                SubscribeEvents();
                // The stored text defaults to "True" when the key is absent. Text that
                // Convert.ToBoolean cannot parse throws FormatException, and the dialog is then
                // never shown.
                OptionsDialog.chkAutomaticFileSave.Checked= Convert.ToBoolean(ConfigurationManager.Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("AUTOSAVE", "ENABLED", true.ToString()));
                // The interval defaults to 10, its lower bound to 5 and its upper bound to 60 when
                // the profile has no value.
                OptionsDialog.autoSaveInterval.Value= ConfigurationManager.Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("AUTOSAVE", "INTERVAL", 10);
                OptionsDialog.autoSaveInterval.MinValue = ConfigurationManager.Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("AUTOSAVE", "MIN_INTERVAL", 5);
                OptionsDialog.autoSaveInterval.MaxValue = ConfigurationManager.Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("AUTOSAVE", "MAX_INTERVAL", 60);
                // The interval can be edited only while auto-save is ticked, matching what the
                // CheckedChanged handler keeps up later.
                OptionsDialog.autoSaveInterval.Enabled = OptionsDialog.chkAutomaticFileSave.Checked;
                // Runs after every value has been set, just before the dialog appears.
                GalroRia.ResourceManager.MultiLanguage.Default.UpdateStrings(OptionsDialog);
                // Both hide check boxes are hidden from the user, so the values loaded from
                // TCEComponentSettings pass unchanged to ShowHideTCEColumns when OK is pressed.
                OptionsDialog.chkHideCommnet.Visible = false;
                OptionsDialog.chkHideTag.Visible = false;
                OptionsDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure during setup is only logged. If the failure comes before ShowDialog,
                // no dialog appears and the constructor returns normally.
                Logger.Default.Log(WCFLogLevel.Error, ex.Message);
            }
        }

        /// <summary>
        /// Returns true if there is an active document and the given option setting path is different from its working folder.
        /// Returns false otherwise.
        /// </summary>
        /// <param name="path">Path to be validated.</param>
        /// <returns></returns>
        private bool ValidateOptionSettingPath(string path)
        {
            // Only the text is compared, so the same folder written with a different case or a
            // trailing slash counts as different; with no active document every path is allowed.
            if ((DocumentManager.GetInstance().ActiveDocument == null) || (path != DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder()))
            {
                // True means the path is accepted.
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Function subscribes all the event handlers for Options Dialog.
        /// </summary>
        private void SubscribeEvents()
        {
            //Event handler subscription for Options Dailog 
            OptionsDialog.btnGeneral.Click += new EventHandler(btnGeneral_Click);
            OptionsDialog.btnResources.Click += new EventHandler(btnResources_Click);
            OptionsDialog.btnDefaultPath.Click += new EventHandler(btnDefaultPath_Click);
            OptionsDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            OptionsDialog.btnOK.Click += new EventHandler(btnOK_Click);
            OptionsDialog.btnAbout.Click += new EventHandler(btnAbout_Click);
            OptionsDialog.btnGoOnline.Click += new EventHandler(btnGoOnline_Click);
            OptionsDialog.btnCheckForUpdates.Click += new EventHandler(btnCheckForUpdates_Click);
            // Load fires when the dialog is first shown and fills the default path text box and
            // the version label.
            OptionsDialog.Load += new EventHandler(OptionsDialog_Load);
            OptionsDialog.chkAutomaticFileSave.CheckedChanged += new EventHandler(chkAutomaticFileSave_CheckedChanged);
            this.OptionsDialog.btnPrefrences.Click += new System.EventHandler(this.btnPrefrences_Click);
        }

        /// <summary>
        /// The three side buttons act as one group: each handler checks its own button, clears the
        /// other two and selects its tab (General 0, Resources 1, Preferences 2).
        /// </summary>
        void btnPrefrences_Click(object sender, EventArgs e)
        {
            OptionsDialog.btnGeneral.Checked = false;
            OptionsDialog.btnResources.Checked = false;
            OptionsDialog.btnPrefrences.Checked = true;
            OptionsDialog.tbcMain.SelectedTabIndex = 2;
        }

        void chkAutomaticFileSave_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the interval input enabled only while auto-save is ticked.
            OptionsDialog.autoSaveInterval.Enabled = OptionsDialog.chkAutomaticFileSave.Checked;
        }

        void btnCheckForUpdates_Click(object sender, EventArgs e)
        {
            try
            {
                // Joins the startup folder with the configured relative name, for example startup
                // folder D:\App and APPPATH "Updater.exe" give D:\App\Updater.exe. An empty key
                // leaves only the folder plus a backslash, which File.Exists rejects, so the
                // message branch runs.
                string applicationPath = Application.StartupPath + "\\" + ConfigurationManager.Configuration.Default.Profiles["GalroRia.ini"].GetValue("CHECK_UPDATES", "APPPATH", string.Empty);
                if (File.Exists(applicationPath))
                {
                    Process updateProcess = new Process();
                    updateProcess.StartInfo.FileName = applicationPath;
                    // The updater is started with these fixed switches. Its exit is not waited
                    // for.
                    updateProcess.StartInfo.Arguments = "/CHECK /WINDCFG /SHOWMSG";
                    updateProcess.Start();
                }
                else
                {
                    // The message shows the configured name from the profile, not the full path
                    // that was tested.
                    string message = string.Format(MultiLanguage.Default.GetMLString("FAIL_TO_LAUNCH_APPLICATION_0"), ConfigurationManager.Configuration.Default.Profiles["GalroRia.ini"].GetValue("CHECK_UPDATES", "APPPATH", string.Empty));
                    WCFMessageBox.Show(message);
                }
            }
            catch
            {
                // Any exception while reading the profile or starting the process ends up with the
                // same failure message.
                string message = string.Format(MultiLanguage.Default.GetMLString("FAIL_TO_LAUNCH_APPLICATION_0"), ConfigurationManager.Configuration.Default.Profiles["GalroRia.ini"].GetValue("CHECK_UPDATES", "APPPATH", string.Empty));                
                WCFMessageBox.Show(message);
            }
        }

        /// <summary>
        /// Called only from the Load event, so it runs once, after the dialog's controls exist.
        /// </summary>
        private void LoadOptionsData() 
        {
            OptionsDialog.txtDefaultPath.Text = OptionsSetting.DefaultPath;
            // For example, product name "Tool" and VERSION "2.1" give "Tool Ver.2.1". A missing
            // key gives "Tool Ver.".
            OptionsDialog.lblVersion.Text = WCFManager.GetInstance().ProductName + " Ver." + ConfigurationManager.Configuration.Default.Profiles["GalroRia.ini"].GetValue("VERSION_NUMBER", "VERSION", string.Empty);
        }

        /// <summary>
        /// Updates the optionsettings as per Options Dialog values
        /// </summary>
        private void UpdateOptionsSettings()
        {
            // The text box may hold a path typed by hand, which does not go through
            // ValidateOptionSettingPath. Only paths picked through the browse button are checked.
            OptionsSetting.DefaultPath = OptionsDialog.txtDefaultPath.Text;
            WCFManager.GetInstance().ShowHideTCEColumns("TAG_NAME_0", OptionsDialog.chkHideTag.Checked);
            WCFManager.GetInstance().ShowHideTCEColumns("COMMENT_0", OptionsDialog.chkHideCommnet.Checked);
        }

        /// <summary>
        ///Options Dialog Load Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptionsDialog_Load(object sender, EventArgs e)
        {
            LoadOptionsData();
        }

        /// <summary>
        /// OK Button Click Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The settings object and column visibility are updated first. The two auto-save
            // values are then set and persisted by Write, and SetBackupTimer runs only after the
            // profile has been written.
            UpdateOptionsSettings();
            ConfigurationManager.Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].SetValue("AUTOSAVE", "ENABLED", OptionsDialog.chkAutomaticFileSave.Checked.ToString());
            ConfigurationManager.Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].SetValue("AUTOSAVE", "INTERVAL", OptionsDialog.autoSaveInterval.Value.ToString());
            ConfigurationManager.Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].Write();
            WCFManager.GetInstance().MainForm.SetBackupTimer();
            // Closing ends the modal ShowDialog in Init, which lets the constructor return.
            OptionsDialog.Close();
        }

        /// <summary>
        /// DefaultPath button click Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnDefaultPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog defaultPathBrowserDialog = new FolderBrowserDialog();
            defaultPathBrowserDialog.Description = MultiLanguage.Default.GetMLString("SELECT_PATH_0");
            
            // The browser starts in the current path only when that text names an existing folder.
            // Otherwise the browser opens at its own default location.
            if (!String.IsNullOrEmpty(OptionsDialog.txtDefaultPath.Text) && (Directory.Exists(OptionsDialog.txtDefaultPath.Text)))
            {
                defaultPathBrowserDialog.SelectedPath = OptionsDialog.txtDefaultPath.Text;
            }

            DialogResult dlgResult = defaultPathBrowserDialog.ShowDialog();
            if (dlgResult == DialogResult.OK)
            {
                // A path equal to the active document's working folder is refused, and the text
                // box keeps its previous value.
                if (ValidateOptionSettingPath(defaultPathBrowserDialog.SelectedPath))
                {
                    OptionsDialog.txtDefaultPath.Text = defaultPathBrowserDialog.SelectedPath;
                }
                else
                {
                    // Only shown when the chosen folder matches the active document's working
                    // folder.
                    WCFMessageBox.Show(MultiLanguage.Default.GetMLString("DEFAULT_PATH_IS_NOT_ALLOW_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.INFORMATION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                }
            }
        }

        /// <summary>
        /// Goonline Button click event to launch the web browser with the specified URL.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnGoOnline_Click(object sender, EventArgs e)
        {
            try
            {
                 Process GoOnline = new Process();
                 // The configured COMPANY_INFORMATION value is started as the process file name.
                 // Any failure, including an empty value, is swallowed by the empty catch without
                 // a message.
                 GoOnline.StartInfo.FileName = ConfigurationManager.Configuration.Default.Profiles["GalroRia.ini"].GetValue("COMPANY_INFORMATION", "URl", string.Empty);
                 GoOnline.Start();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Button Cancel Click Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog without writing anything. The settings object and the profile keep
            // their earlier values.
            OptionsDialog.Close();
        }

        /// <summary>
        /// General Button Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGeneral_Click(object sender, EventArgs e)
        {
            OptionsDialog.btnGeneral.Checked = true;
            OptionsDialog.btnResources.Checked = false;
            OptionsDialog.btnPrefrences.Checked = false;
            OptionsDialog.tbcMain.SelectedTabIndex = 0;
            // Moves focus to the browse button on the General page.
            OptionsDialog.btnDefaultPath.Focus();
        }

        /// <summary>
        /// Resources Button click Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnResources_Click(object sender, EventArgs e)
        {
            OptionsDialog.btnGeneral.Checked = false;
            OptionsDialog.btnPrefrences.Checked = false;
            OptionsDialog.btnResources.Checked = true;
            OptionsDialog.tbcMain.SelectedTabIndex = 1;
        }

        /// <summary>
        /// About Button event to launch the about dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnAbout_Click(object sender, EventArgs e)
        {
            // The profile name is passed as a fixed string rather than through the GALRORIA_INI_0
            // lookup used elsewhere.
            new GalroRia.EventHandlers.AboutDialogEventHandler("GalroRia.ini");
        }

        /// <summary>
        /// Set the Background Image Function.
        /// </summary>
        public void SetBackgroudImage()
        {
            //Set the BackGroundImage for the Dialogbox
            System.Drawing.Image backgroundImageStatic = new System.Drawing.Bitmap(string.Format("{0}\\ConfigurationData\\{1}", System.Windows.Forms.Application.StartupPath, ConfigurationManager.Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty)));
            // Depends on Init having set OptionsDialog, which is null before that. The image file
            // name is read from the RESOURCE section and resolved under the ConfigurationData
            // folder beside the executable.
            OptionsDialog.BackgroundImage = backgroundImageStatic;
            OptionsDialog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;    
        }
    }
}
