/*
 * Sets or clears a document's password through a modal dialog and writes the result into the
 * caller's DocumentProperties object. The constructor stores that object and runs Init, which
 * creates the dialog, wires OK and Cancel, pre-fills the current password and blocks in
 * ShowDialog. OK validates length and confirmation, then stores the new text. Cancel and the close
 * box leave the stored password unchanged.
 */
using System;
using GalroRia.Common.Factory;
using GalroRia.Common;
using GalroRia.Data;
using GalroRia.ResourceManager.Dialogs.en_US;
using GalroRia.ResourceManager;
using GalroRia.ConfigurationManager;
using GalroRia.Data.Enums;
using GalroRia.ConfigurationManagement;
using System.Drawing;
using System.Windows.Forms;

namespace GalroRia.EventHandlers
{
    public class PasswordDialogEventHandler : IEventHandler
    {
        /// <summary>
        /// Inclusive bounds: 4 to 15 characters are accepted. An empty password is exempt and
        /// clears the stored one.
        /// </summary>
        private const int MINPASSWORDLENGTH = 4;
        private const int MAXPASSWORDLENGTH = 15;
        /// <summary>
        /// Refers to the password dialog
        /// </summary>
        private DlgPassword Password = null;
        
        /// <summary>
        /// Refers to the document properties 
        /// </summary>
        private DocumentProperties documentProperties;

        /// <summary>
        /// Gets or sets the document properties.
        /// </summary>
        /// <value>The document properties.</value>
        public DocumentProperties FileProperties
        {
            get { return documentProperties; }
            set { documentProperties = value; }
        }
      
        public PasswordDialogEventHandler(DocumentProperties documentProp)
        {
            FileProperties = documentProp;
            // The dialog is modal, so the new password is already in FileProperties when the
            // constructor returns.
            Init();
        }

        /// <summary>
        /// Initializes password dialog and calls common event handler.
        /// </summary>
        private void Init()
        {
            //Create an instance of password dialog
            DialogFactory.Default.DialogType = WCFDialogs.dlgPassword;           
            Password= (DlgPassword)DialogFactory.Default.CreateMLDialog();

            //Updates the dialog srings
            if (Password != null)
            {
                this.SubscribeEvents();
                MultiLanguage.Default.UpdateStrings(Password);
                Password.pBoxWCFImage.Image = (Image)MultiLanguage.Default.GetMLImage("IMG_PASSWORD_0");
                
                // With no password set, a watermark hint is shown instead of text. Otherwise the
                // current password is pre-filled, but the confirm box starts empty and must be
                // retyped to match.
                if (string.IsNullOrEmpty(FileProperties.Password))
                {
                    Password.txtNewPasswordText.WatermarkText = MultiLanguage.Default.GetMLString("PASSWORD_NOT_SET_0");

                }
                else
                {
                    Password.txtNewPasswordText.Text = FileProperties.Password;
                }

                Password.ShowDialog();
            }
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            Password.btnCancel.Click += new EventHandler(btnCancel_Click);
            Password.btnOk.Click += new EventHandler(btnOk_Click);
        }
        
        /// <summary>
        /// Validates the password.
        /// </summary>
        /// <returns></returns>
        private bool ValidatePassword()
        {
            
            // For example, "abc" has 3 characters and fails, a 16-character entry fails, and
            // "abcd" passes to the confirmation check.
            if ((Password.txtNewPasswordText.Text.Length < MINPASSWORDLENGTH) || (Password.txtNewPasswordText.Text.Length > MAXPASSWORDLENGTH))
            {
                // An empty new password skips the length error, which allows the password to be
                // removed.
                if (Password.txtNewPasswordText.Text != string.Empty)
                {
                    Password.txtNewPasswordText.Focus();
                    WCFMessageBox.Show(MultiLanguage.Default.GetMLString("PLEASE_ENTER_A_PASSWORD_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.ERROR);
                    return false;
                }
            }

            // This also applies to an empty password: both boxes must be empty for clearing to
            // pass.
            if (Password.txtNewPasswordText.Text != Password.txtConfirmPasswordText.Text)
            {
                Password.txtConfirmPasswordText.Focus();
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INCORRECT_PASSWORD_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.ERROR);
                return false;
            }

            return true;
        }

        public void SetBackgroudImage()
        {
            IConfigurationManager configuration = Configuration.Default;
            IProfile profilehandler = configuration.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")];
            string filename = profilehandler.GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty);

            Image bg = new Bitmap(string.Format("{0}\\ConfigurationData\\{1}", System.Windows.Forms.Application.StartupPath, filename));
            Password.BackgroundImage = bg;
            Password.BackgroundImageLayout = ImageLayout.Stretch;
        } 
       
        #region Event Handlers

            private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing, so FileProperties.Password keeps its previous value.
            Password.Close();
        }

            private void btnOk_Click(object sender, EventArgs e)
        {
            if (!ValidatePassword())
            {
                // Returning keeps the dialog open with the entered text so the user can correct
                // it.
                return;
            }
            // Empty text stores an empty password, so the document no longer has one.
            FileProperties.Password = Password.txtNewPasswordText.Text;
            Password.Close();
            
        }

            private void btnReset_Click(object sender, EventArgs e)
        {
            // Clears both boxes and the stored password at once, without validation and without
            // closing the dialog.
            Password.txtNewPasswordText.Text=string.Empty ;
            Password.txtConfirmPasswordText.Text = string.Empty;
            FileProperties.Password = string.Empty;
        }
        #endregion
    }
}
