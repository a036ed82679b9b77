/*
 * Shows a modal dialog that displays and edits the metadata held in a shared DocumentProperties
 * object. The constructor runs Init to create and wire the dialog, then LoadFileProperties to fill
 * it, and then blocks in ShowDialog, so all edits are done when it returns. User name, company and
 * comments are copied back only on OK or Enter. The revision-history checkbox and the password
 * button write to the same object at once, so Cancel does not undo those two changes.
 */
using System;
using GalroRia.Data;
using GalroRia.Common;
using GalroRia.ResourceManager.Dialogs.en_US;
using GalroRia.ResourceManager;
using System.IO;
using GalroRia.ConfigurationManager;
using System.Windows.Forms;
using GalroRia.Common.Factory;
using System.Drawing;

namespace GalroRia.EventHandlers
{
    /// <summary>
    /// Event handler class for file properties dialog.
    /// </summary>
    public class FilePropertiesDialogEventHandler : IEventHandler
    {
        /// <summary>
        /// Refers to the file properties dialog
        /// </summary>
        private DlgFileProperties FileProperties = null;
        
        /// <summary>
        /// Refers to the file property
        /// </summary>
        private DocumentProperties documentProperties;

        /// <summary>
        /// Gets or sets the document properties.
        /// </summary>
        /// <value>The file properties.</value>
        public DocumentProperties DocProperties
        {
            get { return documentProperties; }
            set { documentProperties = value; }
        }

        /// <summary>
        /// Overloaded constructor.
        /// </summary>
        /// <param name="documentProp"></param>
        public FilePropertiesDialogEventHandler(DocumentProperties documentProp)
        {
            DocProperties = documentProp;

            // Init subscribes the CheckedChanged handler before LoadFileProperties sets the
            // checkbox. Loading can therefore fire that handler, which only writes the same flag
            // back to DocProperties.
            Init();
            LoadFileProperties();
            // Modal: the constructor returns only after OK, Cancel, Enter or the close box ends
            // the dialog.
            FileProperties.ShowDialog();
        }

        /// <summary>
        /// Initializes file properties dialog and calls common event handler.
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = WCFDialogs.dlgFileProperties;
            FileProperties = (DlgFileProperties)DialogFactory.Default.CreateMLDialog();

            if (FileProperties != null)
            {
                this.SubscribeEvents();
                MultiLanguage.Default.UpdateStrings(FileProperties);
                FileProperties.pBoxWCFImage.Image = (Image)MultiLanguage.Default.GetMLImage("IMG_FILE_PROPERTIES_0");
               
            }
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            FileProperties.btnCancel.Click += new EventHandler(btnCancel_Click);
            FileProperties.btnPassword.Click += new EventHandler(btnPassword_Click);
            FileProperties.btnOk.Click += new EventHandler(btnOk_Click);
            FileProperties.cbsaveRevisionHistroy.CheckedChanged += new EventHandler(cbsaveRevisionHistroy_CheckedChanged);
            // The form-level KeyUp handler receives keys typed in child controls only because
            // LoadFileProperties sets KeyPreview.
            FileProperties.KeyUp += new KeyEventHandler(FileProperties_KeyUp);
        }

        /// <summary>
        /// Loads file properties to the dialog.
        /// </summary>
        private void LoadFileProperties()
        {
            // The extension is stripped for display only. The OK handler never writes the file
            // name or location back.
            FileProperties.txtFileName.Text = Path.GetFileNameWithoutExtension(DocProperties.FileName);
            FileProperties.txtLocation.Text = DocProperties.FileLocation;
            
            FileProperties.lblFileSizeText.Text = DocProperties.Size.ToString();
           FileProperties.lblCreatedText.Text = DocProperties.CreatedDateTime.ToString(); 
            FileProperties.lblModifiedText.Text =DocProperties.ModifiedDateTime.ToString() ;
           FileProperties.lblAccessedText.Text =DocProperties.AccessedDateTime.ToString() ;

            // The registered user name comes from the USER_INFORMATION/NAME entry of the profile
            // selected by the GALRORIA_INI_0 string, and defaults to empty.
            string registeredUser = Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("USER_INFORMATION", "NAME", string.Empty);

            FileProperties.txtUser.Text=registeredUser;
            // The document's own user name wins when it is non-empty and differs. For example,
            // registered "X" with a document value of "" shows "X", and a document value of "Y"
            // shows "Y".
            if (registeredUser != DocProperties.UserName && !string.IsNullOrEmpty(DocProperties.UserName))
            {
                FileProperties.txtUser.Text = DocProperties.UserName;
            }

            FileProperties.txtCompany.Text = DocProperties.CompanyName;
            // Comments are stored with each line break replaced by the literal text \rr. The text
            // is decoded here and re-encoded in btnOk_Click, so both replacements must stay
            // symmetric.
            FileProperties.txtComments.Text = DocProperties.Comments.Replace("\\rr","\r\n");
            FileProperties.cbsaveRevisionHistroy.Checked = DocProperties.IsRevisionHistoryEnabled;

            FileProperties.KeyPreview = true;

            int id = 1;
            foreach (GalroRia.Data.RevisionHistory history in DocProperties.RevisionList)
            {
                
                // Post-increment numbers the rows 1, 2, 3 in list order. The returned item
                // receives the remaining columns.
                ListViewItem item = FileProperties.lvRevisionList.Items.Add(id++.ToString());
                item.SubItems.Add(history.StartTime.ToString());
                item.SubItems.Add(history.EndTime.ToString());
                // The user column shows the current Windows login name for every row, whatever the
                // revision entry itself holds.
                item.SubItems.Add(Environment.UserName);
                item.SubItems.Add(history.ModifiedContents.Replace("\\rr", "\r\n"));
            }

            // The list is enabled exactly when history saving is on, matching what
            // cbsaveRevisionHistroy_CheckedChanged does later.
            if (DocProperties.IsRevisionHistoryEnabled)
            {
                FileProperties.lvRevisionList.Enabled = true;
            }
            else
            {
                FileProperties.lvRevisionList.Enabled = false;
            }
        }

        public void SetBackgroudImage()
        {
            IConfigurationManager configuration = Configuration.Default;
            IProfile profilehandler = configuration.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")];
            string filename = profilehandler.GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty);

            Image bg = new Bitmap(string.Format("{0}\\ConfigurationData\\{1}", System.Windows.Forms.Application.StartupPath, filename));
            FileProperties.BackgroundImage = bg;
            FileProperties.BackgroundImageLayout = ImageLayout.Stretch;
        }

        #region Event Handlers

        /// <summary>
        /// Handles password button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPassword_Click(object sender, EventArgs e)
        {
            // The password handler shows its own modal dialog inside its constructor and writes
            // any new password straight into DocProperties. Nothing is read back from the
            // instance, and Cancel here does not revert that change.
            PasswordDialogEventHandler passwordDlg = new PasswordDialogEventHandler(DocProperties);
                
        }

        /// <summary>
        /// Handles cancel button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without copying the text boxes. Changes already made by the checkbox or the
            // password dialog stay in DocProperties.
            FileProperties.Close();
        }

        /// <summary>
        /// Handles ok button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The user name shown was either the document's or the registered one, and whichever
            // was shown is stored here.
            DocProperties.UserName = FileProperties.txtUser.Text;
            DocProperties.CompanyName = FileProperties.txtCompany.Text;
            
            string revComments=FileProperties.txtComments.Text;
            // Multi-line text is re-encoded into the stored \rr form before saving.
            DocProperties.Comments = revComments.Replace("\r\n", "\\rr");
            
            FileProperties.Close();
        }

        /// <summary>
        /// Handles checkbox saveRevisionhistroy checked changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbsaveRevisionHistroy_CheckedChanged(object sender, EventArgs e)
        {
            // Updates both the list state and the document flag on every toggle, so the setting
            // takes effect before OK is pressed.
            if (FileProperties.cbsaveRevisionHistroy.Checked)
            {
                 FileProperties.lvRevisionList.Enabled = true;
                 DocProperties.IsRevisionHistoryEnabled = true;
                
            }
            else
            {
                FileProperties.lvRevisionList.Enabled = false;
                DocProperties.IsRevisionHistoryEnabled = false;
            }
        }
        /// <summary>
        /// Handles the Fileproperties Keyup event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileProperties_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter acts as OK everywhere except in the comments box, where it must insert a new
            // line.
            if (!FileProperties.txtComments.Focused )
            {
                // KeyData includes modifier keys, so only a bare Enter matches and Shift+Enter
                // does not trigger OK.
                if (e.KeyData == Keys.Return)
                {
                    btnOk_Click(sender, new EventArgs());
                }
            }
                          
        }
       
        #endregion
    }
}
