/*
 * Asks the user, in a modal dialog, whether to save the modified system configuration file, and
 * records the answer. The constructor builds the dialog through DialogFactory, wires the button
 * and Load handlers, lists the configuration file's name and shows the dialog, so it returns only
 * after the dialog closes. The button handlers set Result and, for Yes, fill FileListForSave while
 * the dialog is still open. Callers read both once construction returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalroRia.Common.Factory;
using GalroRia.ResourceManager.Dialogs.en_US;
using GalroRia.ResourceManager;
using GalroRia.Common;
using GalroRia.ConfigurationManager;
using System.IO;
using GalroRia.Data;
namespace GalroRia.EventHandlers
{
    public class ConfirmationForSavingDialogEventHandler : IEventHandler
    {
        #region
        private DlgConfirmationForSaving ConfirmationForSaving;
        /// <summary>
        /// Stays DialogResult.None if the dialog is closed without any of its three buttons, or if
        /// the dialog was never shown.
        /// </summary>
        private DialogResult result;
        public DialogResult Result
        {
            get { return result; }
            set { result = value; }
        }
        public List<String> FileListForSave
        {
            get { return fileListForSave; }
            set { fileListForSave = value; }
        }
        private List<String> fileListForSave = new List<String>();

        public ConfirmationForSavingDialogEventHandler(string systemConfigurationFileName)
        {
            Init(systemConfigurationFileName);
        }

        private void Init(string systemConfigurationFileName)
        {
            DialogFactory.Default.DialogType = WCFDialogs.Confirmation;
            // `as` yields null if the factory returns another dialog type; the null check below
            // then skips setup and nothing is shown.
            ConfirmationForSaving = DialogFactory.Default.CreateMLDialog() as DlgConfirmationForSaving;
            if (ConfirmationForSaving != null)
            {
                SubscribeEvents();

                // Update Labels with ML
                MultiLanguage.Default.UpdateStrings(ConfirmationForSaving);
                // Only the bare file name is listed, e.g. "cfg\system.ini" shows as "system.ini".
                // This is also the text btnYes_Click copies into FileListForSave.
                ConfirmationForSaving.lstModifiedContents.Items.Add(Path.GetFileName(systemConfigurationFileName));

                ConfirmationForSaving.pBoxWCFImage.Image = MultiLanguage.Default.GetMLImage("IMG_SAVE_2");
                // In Display mode Yes is disabled, so only No or Cancel can close the dialog
                // through a button.
                if (DocumentManager.GetInstance().ActiveDocument.Mode == GalroRia.Common.Enums.Mode.Display)
                {
                    ConfirmationForSaving.btnYes.Enabled = false;
                }
                // Modal call: the constructor blocks here until one of the handlers below closes
                // the dialog.
                ConfirmationForSaving.ShowDialog();
            }
        }
        #endregion

        #region 事件处理
        private void SubscribeEvents()
        {
            ConfirmationForSaving.btnCancel.Click += new EventHandler(btnCancel_Click);
            ConfirmationForSaving.btnYes.Click += new EventHandler(btnYes_Click);
            ConfirmationForSaving.btnNo.Click += new EventHandler(btnNo_Click);
            ConfirmationForSaving.Load += new EventHandler(ConfirmationForSaving_Load);
        }

        private void ConfirmationForSaving_Load(object sender, EventArgs e)
        {
             // Marks every listed file as selected when the dialog loads.
             foreach (ListViewItem item in ConfirmationForSaving.lstModifiedContents.Items)
             {
                item.Selected = true;
             }
        }
        private void btnNo_Click(object sender, EventArgs e)
        {
            Result = DialogResult.No;
            ConfirmationForSaving.Close();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Yes;
             // Every item is added whatever its selection state; Init filled the list with the
             // single configuration file name.
             foreach (ListViewItem item in ConfirmationForSaving.lstModifiedContents.Items)
             {
                FileListForSave.Add(item.Text);
             }           
            ConfirmationForSaving.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Cancel;
            ConfirmationForSaving.Close();
        }
        #endregion
        #region 设置窗体背景图片
        /// <summary>
        /// 设置窗体背景图片
        /// </summary>
        public void SetBackgroudImage()
        {
            Image img = new Bitmap(string.Format("{0}\\ConfigurationData\\{1}", Application.StartupPath,Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty)));

            ConfirmationForSaving.BackgroundImage = img;
            ConfirmationForSaving.BackgroundImageLayout = ImageLayout.Stretch;

        }
        #endregion
    }

}
