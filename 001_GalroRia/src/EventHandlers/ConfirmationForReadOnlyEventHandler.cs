/*
 * Asks the user whether to open a locked file read-only. It builds the confirmation dialog through
 * the shared factory, puts the file name into a localized message, shows the dialog modally from
 * the constructor, and leaves the choice in Result. Result is OK for the read-only button and
 * Cancel for the cancel button. If the dialog closes another way or the factory returns null,
 * Result keeps the default DialogResult value, None.
 */
using System;
using GalroRia.Common;
using GalroRia.ResourceManager;
using GalroRia.ResourceManager.Dialogs;
using GalroRia.ResourceManager.Dialogs.en_US;
using GalroRia.ConfigurationManager;
using System.Windows.Forms;
using System.Drawing;
using GalroRia.Common.Factory;

namespace GalroRia.EventHandlers
{
    public class ConfirmationForReadOnlyEventHandler : IEventHandler
    {
        DlgConfirmationForReadOnly ConfirmationForReadOnlyDlg;

        private DialogResult result;
        public DialogResult Result
        {
            get{return result;}
            set{result=value;}
        }
        /// <summary>
        /// Only used as the format argument of the message; it is not checked or opened here.
        /// </summary>
        string FileName=string.Empty;
        public ConfirmationForReadOnlyEventHandler(string filename)
        {
            FileName = filename;
            Init();
        }

        private void Init()
        {
            DialogFactory.Default.DialogType = WCFDialogs.CONFIRM_FOR_READ_ONLY;
            // DialogType must be set on the shared factory just before creation so that the cast
            // to DlgConfirmationForReadOnly holds.
            ConfirmationForReadOnlyDlg = (DlgConfirmationForReadOnly)DialogFactory.Default.CreateMLDialog();
            if (ConfirmationForReadOnlyDlg != null)
            {
                SubscribeEvents();
                MultiLanguage.Default.UpdateStrings(ConfirmationForReadOnlyDlg);
                // The localized string is used as a format pattern with the file name as its
                // single argument, so the text must contain {0} where the name belongs.
                ConfirmationForReadOnlyDlg.lblMessageForReadOnly.Text = string.Format(MultiLanguage.Default.GetMLString("IS_LOCKED_FOR_EDITING_BY_0"), FileName);
                ConfirmationForReadOnlyDlg.pBoxWCFImage.Image = MultiLanguage.Default.GetMLImage("IMG_READONLY_0");
                ConfirmationForReadOnlyDlg.ShowDialog();
            }
        }

        private void SubscribeEvents()
        {
            ConfirmationForReadOnlyDlg.btnReadOnly.Click += new EventHandler(btnReadOnly_Click);
            ConfirmationForReadOnlyDlg.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            result = DialogResult.Cancel;
            ConfirmationForReadOnlyDlg.Close();
        }

        private void btnReadOnly_Click(object sender, EventArgs e)
        {
            // OK here means "open read-only", not "proceed normally"; callers must read it that
            // way.
            result = DialogResult.OK;
            ConfirmationForReadOnlyDlg.Close();
        }

        public void SetBackgroudImage()
        {
            // Unlike the about handler, the profile name comes from the localized string
            // GALRORIA_INI_0 rather than a constructor argument. The image file is then looked up
            // under ConfigurationData beside the executable.
            Image image = new Bitmap(string.Format("{0}\\ConfigurationData\\{1}", Application.StartupPath, Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty)));
            ConfirmationForReadOnlyDlg.BackgroundImage = image;
            ConfirmationForReadOnlyDlg.BackgroundImageLayout = ImageLayout.Stretch;
        }
    }
}
