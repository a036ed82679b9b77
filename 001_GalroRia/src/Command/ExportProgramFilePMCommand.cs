/*
 * Copies one program file out of the active document's working folder to a location the user picks
 * in a save dialog. SetState stores the file name, and Execute reads it for the dialog's filter,
 * its default name and the copy source, so SetState must be called first. Any exception raised
 * while showing the dialog or copying is logged at critical level and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using GalroRia.Data;
using GalroRia.Common;
using GalroRia.ResourceManager;

namespace GalroRia.Command
{
    /// <summary>
    /// Class for exporting Project file.
    /// Systemonfiguration with .pm01, .pm02 and .wcf extension.
    /// </summary>
    class ExportProgramFilePMCommand : IFileCommand
    {
        /// <summary>
        /// Implements interface method
        /// </summary>
        /// <param name="fileName">FileName</param>
        public void SetState(string fileName)
        {
            State = fileName;
        }

        /// <summary>
        /// Implements interface method.
        /// </summary>
        /// <returns>Returns File Name</returns>
        public string GetState()
        {
            return State;
        }

        /// <summary>
        /// Implements interface method.
        /// </summary>
        public void Execute()
        {
            try
            {
                WCFManager wcfManager=WCFManager.GetInstance();

                SaveFileDialog saveFileDialog = new SaveFileDialog();

                // The filter allows only the extension of the stored name: State "main.pm01" gives
                // a filter ending "(*.pm01)|*.pm01".
                saveFileDialog.Filter = MultiLanguage.Default.GetMLString("PROGRAM_FILES_0") + 
                    "(*" + Path.GetExtension(State) + ")|*" + Path.GetExtension(State);
                saveFileDialog.Title = MultiLanguage.Default.GetMLString("EXPORT_PROGRAM_FILE_1");
                // The suggested name drops the extension, so "main.pm01" is offered as "main".
                saveFileDialog.FileName = Path.GetFileNameWithoutExtension(State);

                string path = wcfManager.OptionSetting.DefaultPath;

                // The configured default folder is used only when it is set and exists on disk. A
                // set but missing folder leaves InitialDirectory unchanged.
                if (!string.IsNullOrEmpty(path))
                {
                    if (Directory.Exists(path))
                    {
                        saveFileDialog.InitialDirectory = path;
                    }
                }
                else
                {
                    saveFileDialog.InitialDirectory = string.Empty;
                }

                DialogResult diaResult = saveFileDialog.ShowDialog();

                if (diaResult == DialogResult.OK)
                {
                    // The source is the working folder plus "\\" plus State. Passing true replaces
                    // an existing file at the chosen target without asking.
                    File.Copy(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + State,
                        saveFileDialog.FileName, true);
                }
                else
                {
                }
            }
            catch (Exception exce)
            {
                Logger.Default.Log(WCFLogLevel.CRITICAL, exce.Message);
            }
        }

        /// <summary>
        /// Delete Program File.
        /// </summary>
        private void DeleteProgramFile()
        {
            // The file is deleted from disk first and then removed from the document, the program
            // manager and the clipboard, in that order. If the delete throws, none of the later
            // removals run.
            File.Delete(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + State);
            DocumentManager.GetInstance().DeleteProgramFile(State);
            WCFManager.GetInstance().ProgramManager.RemoveProgramFile(State);
            FileClipBoard.Default.Remove(State);
        }

        #region variables

        /// <summary>
        /// Stores the name of the file.
        /// </summary>
        private string State = string.Empty;

        #endregion
    }
}
