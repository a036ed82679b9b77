/*
 * Saves the active document, asking for a path with a file dialog only when the document has no
 * save folder yet. Execute clears the error list and looks for the connection diagram file of the
 * first non-power cable or multi-cable; when that gives nothing, it runs the error check and, if
 * that returns true, saves only after the user confirms. Save writes program files before the
 * document and records the outcome in fileSaved for the caller. Exceptions are logged and set
 * fileSaved to false.
 */
namespace GalroRia
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;
    using GalroRia.Common;
    using GalroRia.CommunicationManager;
    using GalroRia.Data;
    using GalroRia.ResourceManager;

    public class SaveFileCommand : IFileCommand
    {
        /// <summary>
        /// Public result flag: set true after a save, false on cancel or exception, and left as it
        /// was when the chosen path is rejected.
        /// </summary>
        public bool fileSaved;
        /// <summary>
        /// File name given to SetState and returned by GetState; the save itself never reads it.
        /// </summary>
        private string State = string.Empty;
        private WCFManager wcfManager = WCFManager.GetInstance();
        private DocumentManager documentManager = DocumentManager.GetInstance();

        public void SetState(string fileName)
        {
            State = fileName;
        }

        public string GetState()
        {
            return State;
        }

        /// <summary>
        /// Function : Execute
        /// Description :   This funtion will check for errors and execute the save functionality accordingly.
        /// </summary>
        public void Execute()
        {
            try
            {
                wcfManager.MainForm.errorListView.Items.Clear();

                string seminetFile = string.Empty;
                foreach (IComponent component in documentManager.ActiveDocument.Components.List)
                {
                    //a project with only power cables can be saved
                    if (component is CableComponent && ((CableComponent)component).NetworkType != "PowerCable")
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

                // An empty result, from no qualifying cable or from the lookup itself, leads to
                // the error check; otherwise the save goes ahead directly.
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
                            Save();
                        }
                    }
                    else
                    {
                        Save();
                    }
                }
                else
                {
                    Save();
                }
            }
            catch (Exception exp)
            {
                // Any exception, from the checks or the save, marks the save as failed and is
                // logged as a warning, not rethrown.
                fileSaved = false;
                Logger.Default.Log(WCFLogLevel.WARNING, exp.Message);
            }
        }

        /// <summary>
        /// Function : Save
        /// Description : This function is used for saving the file
        /// </summary>
        private void Save()
        {
            string currnetWorkingPath = wcfManager.OptionSetting.DefaultPath;

            // An empty save folder marks a document not yet saved; only then is the dialog shown.
            if (string.IsNullOrEmpty(documentManager.ActiveDocument.GetSaveFolder()))
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                // The dialog suggests the system configuration name as the file name.
                saveDialog.FileName = documentManager.ActiveDocument.SystemConfigurationName;
                saveDialog.Filter = ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_SYSTEM_0") + " (*.wcf)|*.wcf| " + ResourceManager.MultiLanguage.Default.GetMLString("ALL_FILES_0") + " (*.*)|*.*";

                // InitialDirectory is set only when the default path is set and exists; a set but
                // missing path leaves the dialog's own default.
                if (string.IsNullOrEmpty(currnetWorkingPath) == false)
                {
                    if (Directory.Exists(currnetWorkingPath))
                    {
                        saveDialog.InitialDirectory = currnetWorkingPath;
                    }
                }
                else
                {
                    saveDialog.InitialDirectory = string.Empty;
                }

                DialogResult result = saveDialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // GetDirectoryName drops the trailing backslash that GetTempPath keeps, so one
                    // is added before the case-sensitive comparison: "C:\Temp\a.wcf" gives
                    // "C:\Temp\", matching a temp path of "C:\Temp\".
                    string directoryPath = System.IO.Path.GetDirectoryName(saveDialog.FileName) + "\\";
                    if (directoryPath == System.IO.Path.GetTempPath())
                    {
                        WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("A_SYSTEM_CONFIGURATION_IS_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.WARNING);
                        // Restarts the whole command, including the error check, so the dialog
                        // reappears; this repeats as long as the temp folder is chosen.
                        Execute();
                        return;
                    }
                    // A path with '~' is refused after a message; fileSaved then keeps its
                    // previous value.
                    if (ValidateSavePath(saveDialog.FileName))
                    {
                        // Program file edit flags are recorded on the document before the program
                        // files and the document are saved.
                        CheckIfProgramFileIsEdited();
                        wcfManager.SaveProgramFile();
                        documentManager.SaveDocument(saveDialog.FileName);
                        //Update the originalFileName in WCFmanager to Active Document file location
                        wcfManager.OriginalFileName = documentManager.ActiveDocument.GetWorkingFolder() + "\\" + documentManager.ActiveDocument.FileProperties.FileName;
                        fileSaved = true;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    fileSaved = false;
                }
            }
            else
            {
                CheckIfProgramFileIsEdited();
                wcfManager.SaveProgramFile();
                // An already saved document is written back to its recorded location and file name
                // without a dialog; OriginalFileName is not updated on this path.
                documentManager.SaveDocument(documentManager.ActiveDocument.FileProperties.FileLocation + "\\" + documentManager.ActiveDocument.FileProperties.FileName);
                fileSaved = true;
            }
        }

        /// <summary>
        /// The document's flag ends up true when any program file in the list is modified.
        /// EditedProgramFileName keeps the last modified file seen.
        /// </summary>
        private void CheckIfProgramFileIsEdited()
        {
            // Remembers whether any earlier entry was modified, so a later unmodified entry cannot
            // clear the flag: A modified then B unmodified leaves true, both unmodified gives
            // false. An empty list leaves the flag and name untouched.
            bool modifiedSeen = false;
            foreach (KeyValuePair<string, GalroRia.CommunicationManager.Common.ProgramFileAppInfo> keyValue in CommunicationManager.CommunicationManager.Default.ProgramFileList)
            {
                if (CommunicationManager.CommunicationManager.Default.IsProgramFileModified(keyValue.Value.FileName))
                {
                    //mark the program file as edited
                    modifiedSeen = true;
                    documentManager.ActiveDocument.IsProgramFileModified = true;
                    // Only the file name part is kept, without its folder.
                    documentManager.ActiveDocument.EditedProgramFileName =Path.GetFileName(keyValue.Value.FileName);
                }
                else
                {
                    documentManager.ActiveDocument.IsProgramFileModified = modifiedSeen;
                }
            }
        }

        /// <summary>
        /// Same rule as the save-as command: any '~' in the path rejects it after a message.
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
