/*
 * Saves the active document under a new path chosen in a file dialog. Execute first clears the
 * error list and asks for the connection diagram file of the first cable or multi-cable component;
 * when that gives nothing, it runs the error check and, if ProcessErrorCheck returns true, saves
 * only after the user confirms. SaveAs then clears recovery backups, saves tag and program files,
 * deletes the file passed to SetState and writes the document to the new path. Any exception shows
 * the disk-full message and is logged.
 */
namespace GalroRia.Command
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;
    using GalroRia.Common;
    using GalroRia.CommunicationManager;
    using GalroRia.Data;
    using GalroRia.ResourceManager;

    class SaveAsFileCommand : IFileCommand
    {

        /// <summary>
        /// Both managers are singletons fetched once when the command is created.
        /// </summary>
        private WCFManager wcfManager = WCFManager.GetInstance();
        private DocumentManager documentManager = DocumentManager.GetInstance();
        /// <summary>
        /// Path given to SetState; GetState still returns an empty string.
        /// </summary>
        private string originalFileName = string.Empty;

        public void SetState(string fileName)
        {
            this.originalFileName = fileName;
        }

        public string GetState()
        {
            return string.Empty;
        }

        public void Execute()
        {
            try
            {
                string seminetFile = string.Empty;

                wcfManager.MainForm.errorListView.Items.Clear();
                // The loop stops at the first cable or multi-cable component whatever the result;
                // unlike the plain save, power cables count here too.
                foreach (IComponent component in documentManager.ActiveDocument.Components.List)
                {
                    if(component is CableComponent)
                    {
                        seminetFile = wcfManager.GetConnectionDiagramFile(component);
                        break;
                    }

                    if (component is MultiCableComponent)
                    {
                        seminetFile = wcfManager.GetConnectionDiagramFile(component);
                        break;
                    }
                }

                // Only an empty diagram file result leads to the error check; a non-empty one
                // saves at once.
                if (string.IsNullOrEmpty(seminetFile))
                {

                    wcfManager.ToggleInfoWindowDisplay();
                    if (wcfManager.ProcessErrorCheck(false, true))
                    {
                        DialogResult result = WCFMessageBox.Show(MultiLanguage.Default.GetMLString("DO_YOU_WANT_TO_SAVE_THE_0")
                            , WCFMessageBox.BUTTON.OKCancel, WCFMessageBox.CODE.QUESTION);

                        //document saving cancelled when there are errors
                        if (result == DialogResult.OK)
                        {
                            SaveAs();
                        }
                    }
                    else 
                    {
                        SaveAs();
                    }
                }
                else
                {
                    SaveAs();
                }

            }
            catch (Exception exp)
            {
                // Every exception, not only a full disk, gets the same disk-full message before
                // being logged.
                WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("DISK_IS_FULL_CANNOT_WRIT_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.INFORMATION);
                Logger.Default.Log(WCFLogLevel.WARNING, exp.Message);
            }
        }

        /// <summary>
        /// Function : SaveAs
        /// Description : This function is used for Save As file
        /// </summary>
        private void SaveAs()
        {
            string currnetWorkingPath = wcfManager.OptionSetting.DefaultPath;

            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_SYSTEM_0") + " (*.wcf)|*.wcf| " + ResourceManager.MultiLanguage.Default.GetMLString("ALL_FILES_0") + " (*.*)|*.*";

            // The dialog opens in the default path only when it is set and exists.
            if (string.IsNullOrEmpty(currnetWorkingPath) == false && Directory.Exists(currnetWorkingPath))
            {
                saveDialog.InitialDirectory = currnetWorkingPath;
            }
            else
            {
                saveDialog.InitialDirectory = string.Empty;
            }

            DialogResult result = saveDialog.ShowDialog();

            // A cancelled dialog or a path with '~' ends the command with nothing saved.
            if (result == DialogResult.OK && ValidateSavePath(saveDialog.FileName))
            {
                // A recovered document drops its recovered flag and has its backup file and,
                // recursively, its backup folder removed before saving.
                if (documentManager.ActiveDocument.systemConfiguration.IsRecovered)
                {
                    documentManager.ActiveDocument.systemConfiguration.IsRecovered = false;
                    if (File.Exists(documentManager.ActiveDocument.systemConfiguration.BackupDeletePath))
                    {
                        File.Delete(documentManager.ActiveDocument.systemConfiguration.BackupDeletePath);   
                    }

                    if (Directory.Exists(documentManager.ActiveDocument.systemConfiguration.BackupFolderDeletePath))
                    {
                        Directory.Delete(documentManager.ActiveDocument.systemConfiguration.BackupFolderDeletePath, true);
                    }
                }
                // void the duplicated TAG file created when default Tag file can not be generated properly was SaveAs for the first time  
                CommunicationManager.Default.SaveTagFile();
                // Program files are saved under the new name before the document itself.
                wcfManager.SaveAsProgramFile(saveDialog.FileName);

                // Delete the original file if it is present.
                if (File.Exists(originalFileName))
                {
                    // The old file is removed before SaveDocumentAs writes the new one; with an
                    // empty path File.Exists is false and nothing is deleted.
                    File.Delete(originalFileName);
                }

                documentManager.SaveDocumentAs(saveDialog.FileName);

                //Update the originalFileName in WCFmanager to Active Document file location
                wcfManager.OriginalFileName = documentManager.ActiveDocument.GetWorkingFolder() + "\\" + documentManager.ActiveDocument.FileProperties.FileName;
            }
        }

        /// <summary>
        /// Rejects any path containing '~' anywhere, e.g. "C:\A~B\x.wcf", after telling the user;
        /// returns true otherwise.
        /// </summary>
        private bool ValidateSavePath(string systemConfigurationFilePath)
        {
            if (systemConfigurationFilePath.LastIndexOf("~") != -1)
            {
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("TEMP_FOLDER_SELECTED_FOR_SAVE_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.INFORMATION);
                return false;
            }

            return true;
        }
    }
}
