using System;
using System.IO;
using System.Collections.Generic;
using GalroRia.Common;
using GalroRia.Data;

namespace GalroRia
{
    /// <summary>
    /// AutoSave file command
    /// </summary>
    public class AutoSaveFileCommand : IFileCommand
    {
        WCFManager wcfManager = WCFManager.GetInstance();
        DocumentManager documentManager = DocumentManager.GetInstance();
        #region IFileCommand Members

        public void SetState(string fileName)
        {
        }

        public string GetState()
        {
            return string.Empty;
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        public void Execute()
        {
            try
            {
                // The destination path is built from the backup working folder and the backup file
                // name before any folder is created, so it names the place the document will be
                // written at the end of this method.
                string destFolderPath = string.Format("{0}\\{1}", documentManager.ActiveDocument.GetBackUpWorkingFolder(), documentManager.ActiveDocument.FileProperties.BackUpFileName);

                // This runs before the program files are autosaved, so the document's modified
                // flag is set from the state the program files are in before they are saved.
                CheckIfProgramFileIsEdited();

                //if folder doesnot exits make folder
                if (!Directory.Exists(documentManager.ActiveDocument.systemConfiguration.BackUpWorkingFolder))
                {
                   // The created backup folder is marked hidden. If it already exists, its
                   // attributes are left as they are.
                   DirectoryInfo di = Directory.CreateDirectory(documentManager.ActiveDocument.systemConfiguration.BackUpWorkingFolder);
                   di.Attributes = FileAttributes.Hidden;
                }

                //Save ProgramFile
                wcfManager.AutoSaveProgramFile();
                
                //Backup cross reference files.
                this.BackUpCrossReference();

                //Save the document in the backup folder
                documentManager.AutoSaveDocument(destFolderPath);
            }
            catch (Exception ex)
            {
                // Any failure in the autosave sequence is only logged. The steps after the failing
                // one are skipped, and no error reaches the caller.
                Logger.Default.Log(WCFLogLevel.FATAL, ex.Message);
            }
        }

        /// <summary>
        /// Saves a copy of cross references in the autosave folder.
        /// </summary>
        private void BackUpCrossReference()
        {
            try
            {
                // Only top-level .xrf files in the working folder are copied. Subfolders are not
                // searched.
                List<string> files = new List<string>(Directory.GetFiles(documentManager.ActiveDocument.GetWorkingFolder(), "*.xrf", SearchOption.TopDirectoryOnly));
                foreach (string file in files)
                {
                    // File.Copy is called with overwrite, so a cross reference file that
                    // already exists in the backup folder is replaced by the current copy.
                    File.Copy(file, string.Format("{0}\\{1}", documentManager.ActiveDocument.GetBackUpWorkingFolder(), Path.GetFileName(file)), true);
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.FATAL, ex.Message);
            }
        }

        /// <summary>
        /// Check if program file is edited
        /// </summary>
        private void CheckIfProgramFileIsEdited()
        {
            // IsProgramFileModified ends up true when any program file in the list is modified.
            // The edited file name keeps the last modified file
            // seen. An empty list leaves both untouched.
            bool modifiedSeen = false;
            foreach (var kvp in CommunicationManager.CommunicationManager.Default.ProgramFileList)
            {
                if (CommunicationManager.CommunicationManager.Default.IsProgramFileModified(kvp.Value.FileName))
                {
                    modifiedSeen = true;
                    documentManager.ActiveDocument.IsProgramFileModified = true;
                    documentManager.ActiveDocument.EditedProgramFileName = Path.GetFileName(kvp.Value.FileName);
                }
                else
                {
                    documentManager.ActiveDocument.IsProgramFileModified = modifiedSeen;
                }
            }    
        }
        #endregion
    }
}
