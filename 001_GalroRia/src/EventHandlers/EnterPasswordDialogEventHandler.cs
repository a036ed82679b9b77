/*
 * Asks the user for a document's password in a modal dialog and records the outcome on the shared
 * DocumentProperties object as a PasswordStatus. The constructor first marks the status Cancelled.
 * Init then builds the dialog, wires the OK and Cancel buttons, and blocks in ShowDialog, so the
 * caller can read IsPasswordValid as soon as the constructor returns. OK compares the typed text
 * with the stored password. A mismatch leaves the dialog open with status Error, and a match sets
 * Success and closes it.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.Common.Factory;
using GalroRia.Common;
using GalroRia.ResourceManager.Dialogs.en_US;
using GalroRia.ConfigurationManager;
using GalroRia.ResourceManager;
using GalroRia.Data;
using GalroRia.Common.Enums;
using System.Drawing;
using GalroRia.Data.Enums;
using GalroRia.ConfigurationManagement;

namespace GalroRia.EventHandlers
{
    /// <summary>
    /// Event handler class for enter password dialog.
    /// </summary>
    public class EnterPasswordDialogEventHandler : IEventHandler
    {
        /// <summary>
        /// Refers to the password dialog
        /// </summary>
        private DlgEnterPassword PasswordDlg = null;

        /// <summary>
        /// Refers to the file properties 
        /// </summary>
        private DocumentProperties documentProperties;

        /// <summary>
        /// Gets or sets the document properties.
        /// </summary>
        /// <value>The file properties.</value>
        public DocumentProperties FileProperties
        {
            get { return documentProperties; }
            set { documentProperties = value; }
        }

        /// <summary>
        /// Overloaded constructor.
        /// </summary>
        /// <param name="documentProp"></param>
        public EnterPasswordDialogEventHandler(DocumentProperties documentProp)
        {
            FileProperties = documentProp;
            // Set before the dialog opens so that closing the window without pressing OK, or the
            // factory returning no dialog, reports Cancelled.
            FileProperties.IsPasswordValid = PasswordStatus.Cancelled;
            Init();

        }

        /// <summary>
        /// Initializes password dialog and calls common event handler.
        /// </summary>
        private void Init()
        {
            //Create an instance of password dialog
            DialogFactory.Default.DialogType = WCFDialogs.dlgEnterPassword;
            // If the factory returns null, nothing below runs, no dialog appears and the status
            // stays Cancelled.
            PasswordDlg = (DlgEnterPassword)DialogFactory.Default.CreateMLDialog();

            //Updates the dialog srings
            if (PasswordDlg != null)
            {
                // Handlers are wired before ShowDialog because ShowDialog does not return until
                // the dialog closes.
                this.SubscribeEvents();
                MultiLanguage.Default.UpdateStrings(PasswordDlg);
                PasswordDlg.pBoxWCFImage.Image = (Image)MultiLanguage.Default.GetMLImage("IMG_PASSWORD_0");
                // Modal call: control comes back here only after a button handler or the window's
                // close box has closed the dialog.
                PasswordDlg.ShowDialog();
            }
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            PasswordDlg.btnCancel.Click += new EventHandler(btnCancel_Click);
            PasswordDlg.btnOK.Click += new EventHandler(btnOk_Click);
        }

        /// <summary>
        /// Validates the password.
        /// </summary>
        /// <returns></returns>
        private bool ValidatePassword()
        {
            // This is an exact, case-sensitive string comparison, so a stored empty password
            // matches only an empty text box.
            if (FileProperties.Password != PasswordDlg.txtPassword.Text)
            {
                PasswordDlg.txtPassword.Focus();
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INCORRECT_PASSWORD_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.ERROR, WCFMessageBox.DEFAULTBUTTON.BUTTON0);
                return false;
                
            }
            return true;
        }

        #region Event Handlers

        private void btnCancel_Click(object sender, EventArgs e)
        {
            FileProperties.IsPasswordValid = PasswordStatus.Cancelled;
            PasswordDlg.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            
            if(!ValidatePassword())
            {
                PasswordDlg.txtPassword.Focus();
                // The dialog stays open for another attempt. If the user then closes the window
                // with its close box instead of a button, Error is what the caller sees.
                FileProperties.IsPasswordValid = PasswordStatus.Error;
                return;
            }
            FileProperties.IsPasswordValid = PasswordStatus.Success;
            PasswordDlg.Close();
        }

        #endregion

        public void SetBackgroudImage()
        {
            IConfigurationManager configuration = Configuration.Default;
            IProfile profilehandler = configuration.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")];
            // When the key is absent, the empty default makes the path below name the
            // ConfigurationData folder itself rather than an image file, so no bitmap can be
            // loaded.
            string filename = profilehandler.GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty);

            Image bg = new Bitmap(string.Format("{0}\\ConfigurationData\\{1}", System.Windows.Forms.Application.StartupPath, filename));
            // Depends on PasswordDlg having been created by Init.
            PasswordDlg.BackgroundImage = bg;
            PasswordDlg.BackgroundImageLayout = ImageLayout.Stretch;
        }
    }
}
