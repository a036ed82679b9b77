/*
 * Fills a modal list with the given program file names and, when OK is pressed with a row
 * selected, opens that program file for editing through WCFManager.
 */
namespace GalroRia.Event_Handlers
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Common;
    using Common.Factory;
    using ConfigurationManager;
    using ResourceManager;
    using ResourceManager.Dialogs.en_US;

    /// <summary>
    /// Lists the program files of the document just opened; OK opens the selected one for editing.
    /// The dialog is shown modally from the constructor.
    /// </summary>
    internal class SelectProgramFileEventHandler : IEventHandler
    {
        private DlgSelectProgramFile selectProgramFileDlg;

        public SelectProgramFileEventHandler(List<string> programFiles)
        {
            DialogFactory.Default.DialogType = WCFDialogs.SelectProgramFiles;
            selectProgramFileDlg = (DlgSelectProgramFile)DialogFactory.Default.CreateMLDialog();
            // If the factory returns no dialog, nothing is shown and the constructor returns at
            // once.
            if (selectProgramFileDlg != null)
            {
                MultiLanguage.Default.UpdateStrings(selectProgramFileDlg);
                foreach (string programFile in programFiles)
                {
                    selectProgramFileDlg.lstProgramFiles.Items.Add(programFile);
                }
                // The handler is attached before ShowDialog, which blocks until the dialog closes.
                selectProgramFileDlg.btnOK.Click += new EventHandler(btnOK_Click);
                selectProgramFileDlg.ShowDialog();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closing first only hides the modal dialog, so its list and selection can still be
            // read afterwards.
            selectProgramFileDlg.Close();
            if (selectProgramFileDlg.lstProgramFiles.SelectedItems.Count > 0)
            {
                // With no row selected, the dialog just closes and nothing is opened.
                WCFManager.GetInstance().EditProgramFile(selectProgramFileDlg.lstProgramFiles.SelectedItems[0].Text);
            }
        }

        public void SetBackgroudImage()
        {
            selectProgramFileDlg.BackgroundImage = new Bitmap(string.Format("{0}\\ConfigurationData\\{1}", Application.StartupPath, Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty)));
            selectProgramFileDlg.BackgroundImageLayout = ImageLayout.Stretch;
        }
    }
}
