using System;
using GalroRia.ConfigurationManager;
using GalroRia.Common;
using GalroRia.Common.Factory;
using GalroRia.ConfigurationManagement;
using GalroRia.ResourceManager;
using GalroRia.ResourceManager.Dialogs.en_US;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace GalroRia.EventHandlers
{
    ///<summary>
    /// It is a OptionsDialogEventHandler class that normally
    /// Handler's Event for OptionsDialog
    ///</summary>
    public class OptionsDialogEventHandler : IEventHandler
    {
        #region Constants

        private const string OPTIONS_DIALOG_NAME = "OPTIONS_1";
        private const string SELECT_PATH = "SELECT_PATH_0";
       #endregion

        #region Class Members
        private DlgOptionSettings dlgOptions;
        private OptionSettings optionsSetting;

        /// <summary>
        /// Gets or sets the Options Dialog instance
        /// </summary>
        public DlgOptionSettings OptionsDialog
        {
            get { return dlgOptions; }
            set { dlgOptions = value; }
        }

        /// <summary>
        /// Gets or Sets the Option Setting Object instance       
        /// </summary>
        public OptionSettings OptionsSetting
        {
            get { return optionsSetting; }
            set { optionsSetting = value; }
        }

        /// <summary>
        /// Represents the dialog box's result
        /// </summary>
        public DialogResult DlgResult
        {
            get { return dlgResult; }
            set { dlgResult = value; }
        }

        #endregion

        /// <summary>
        /// Defaults to Cancel, so closing the window by any route other than OK reports Cancel.
        /// </summary>
        private DialogResult dlgResult = DialogResult.Cancel;

        /// <summary>
        /// Initializes Options Dialog and calls Subscribe Events
        /// Loads Option Settings
        /// </summary>
        public OptionsDialogEventHandler(OptionSettings optionsSettings)
        {
            // Init shows the dialog modally, so DlgResult is final when the constructor returns.
            OptionsSetting = optionsSettings;
            Init();
        }

        /// <summary>
        /// Initializes Option Settings Dialog and calls Subscribe Events
        /// Loads Option Settings
        /// </summary>
        private void Init()
        {
            // Only DirectoryNotFoundException is caught. The dialog is not null-checked, so a null
            // from the factory fails in SubscribeEvents.
            try
            {
                DialogFactory.Default.DialogType = WCFDialogs.dlgOptionSettings;
                OptionsDialog = (DlgOptionSettings)DialogFactory.Default.CreateMLDialog();
                this.SubscribeEvents();
                MultiLanguage.Default.UpdateStrings(OptionsDialog);
                LoadOptionsData();
                OptionsDialog.pBoxWCFImage.Image = (Image)MultiLanguage.Default.GetMLImage("IMG_GRIDSETTINGS_1");
                OptionsDialog.ShowDialog();
            }
            catch (DirectoryNotFoundException ex)
            {
                Logger.Default.Log(WCFLogLevel.CRITICAL, ex.ToString());
            }
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            OptionsDialog.btnOK.Click += new EventHandler(btnOK_Click);
            OptionsDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            OptionsDialog.btnDefaultPath.Click += new EventHandler(btnDefaultPath_Click);
        }

        /// <summary>
        /// Loads the configured Options Settings values to Dialog
        /// </summary>
        private void LoadOptionsData()
        {
            OptionsDialog.DefaultPath.Text = OptionsSetting.DefaultPath;
        }

        /// <summary>
        /// Updates the default Options Settings values to Option Setting Object
        /// </summary>
        private void UpdateOptionsSettings()
        {

            //Set DefaultPath to the Option Setting Object.
            OptionsSetting.DefaultPath = OptionsDialog.DefaultPath.Text.ToString();

        }

        /// <summary>
        /// Validates the selected path.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool ValidateOptionSettingPath(string path)
        {
            // A path is accepted when no document is open or it differs from the active document's
            // working folder. The comparison is an exact string match, so different letter case
            // counts as different.
            return GalroRia.Data.DocumentManager.GetInstance().ActiveDocument == null || path != GalroRia.Data.DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder();
        }

        public void SetBackgroudImage()
        {
            IConfigurationManager configuration = Configuration.Default;
            IProfile profilehandler = configuration.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")];
            string filename = profilehandler.GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty);

            Image bg = new Bitmap(string.Format("{0}\\ConfigurationData\\{1}", System.Windows.Forms.Application.StartupPath, filename));
            OptionsDialog.BackgroundImage = bg;
            OptionsDialog.BackgroundImageLayout = ImageLayout.Stretch;
        }

        #region Event Handlers
        /// <summary>
        /// Handles btnOk Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The path reaches OptionsSetting only on OK, and DlgResult is set before Close so the
            // caller sees OK.
            UpdateOptionsSettings();
            DlgResult = DialogResult.OK;
            OptionsDialog.Close();
        }

        /// <summary>
        /// Handles btnCancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DlgResult = DialogResult.Cancel;
            OptionsDialog.Close();
        }
        
        /// <summary>
        /// Handles btnDefaultPath Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefaultPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog oFolderDlg = new FolderBrowserDialog();
            oFolderDlg.Description = MultiLanguage.Default.GetMLString(SELECT_PATH);

            // The browser starts at the saved path only when it is set and still exists.
            if (!string.IsNullOrEmpty(OptionsSetting.DefaultPath))
            {
                if (Directory.Exists(OptionsSetting.DefaultPath))
                {
                    oFolderDlg.SelectedPath = OptionsSetting.DefaultPath;
                }
            }

            DialogResult result = oFolderDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                // A rejected folder leaves the path box as it was.
                if (ValidateOptionSettingPath(oFolderDlg.SelectedPath))
                {
                    OptionsDialog.DefaultPath.Text = oFolderDlg.SelectedPath;
                }
                else
                {
                    WCFMessageBox.Show(MultiLanguage.Default.GetMLString("DEFAULT_PATH_IS_NOT_ALLOW_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.ERROR);
                }
            }
        }
        #endregion Event Handlers
    }
}
