//System usings
using System;
//WCF usings
using GalroRia;
using GalroRia.Common;
using GalroRia.Data;
using System.IO;
using System.Windows.Forms;
using GalroRia.ResourceManager;


namespace GalroRia
{
    /// <summary>
    /// Delete Program file command
    /// </summary>
    internal class DeletePMCommand : IFileCommand
    {
        /// <summary>
        /// Name of the program file, relative to the working folder. SetState sets it, and it is
        /// used in the prompt, the export and each delete step.
        /// </summary>
        string state = string.Empty;

        #region IFileCommand Members

        /// <summary>
        /// Set State
        /// </summary>
        /// <param name="programFileName"></param>
        public void SetState(string programFileName)
        {
            this.state = programFileName;
        }

        /// <summary>
        /// Get State
        /// </summary>
        /// <returns></returns>
        public string GetState()
        {
            return (state);
        }
        /// <summary>
        /// Execute command.
        /// </summary>
        public void Execute()
        {
            // The prompt has three outcomes. Yes exports the file and then deletes it, No deletes
            // it without exporting, and Cancel or any other answer does nothing.
            try
            {
                //Ask the user to export file to Work backup area or delete file.
                DialogResult result = WCFMessageBox.Show(
                    MultiLanguage.Default.GetMLString("DO_YOU_WANT_TO_0"),
                    MultiLanguage.Default.GetMLString("DELETE_PROGRAM_FILE_0") + " ' " + state + " ' ", 
                    WCFMessageBox.BUTTON.YESNOCANCEL,
                    WCFMessageBox.CODE.QUESTION, 
                    WCFMessageBox.DEFAULTBUTTON.BUTTON2
                    );
                    //Make same as export program file and delete program file.
                    if (result.Equals(DialogResult.Yes))
                    {
                        // Both Yes and No go ahead only when IsProgramFileAttachedWithComponent
                        // returns true. Otherwise the CANNOT_DELETE_FILE message is shown and
                        // nothing is removed.
                        if (!WCFManager.GetInstance().IsProgramFileAttachedWithComponent())
                        {
                            WCFMessageBox.Show(
                                MultiLanguage.Default.GetMLString("CANNOT_DELETE_FILE_0"),
                                WCFMessageBox.BUTTON.OK,
                                WCFMessageBox.CODE.MESSAGEBOXINFORMATION,
                                WCFMessageBox.DEFAULTBUTTON.BUTTON1); 
                        }
                        else
                        {
                            // The export runs before the delete, while the file is still on disk.
                            WCFManager.GetInstance().ExportProgramFile(this.state);
                            //Delete program file an remove it from work backup folder.
                            DeleteProgramFile();
                        }
                       
                       
                    }
                    else if (result.Equals(DialogResult.No))
                    {
                        if (!WCFManager.GetInstance().IsProgramFileAttachedWithComponent())
                        {
                            WCFMessageBox.Show(
                                MultiLanguage.Default.GetMLString("CANNOT_DELETE_FILE_0"),
                                WCFMessageBox.BUTTON.OK,
                                WCFMessageBox.CODE.MESSAGEBOXINFORMATION,
                                WCFMessageBox.DEFAULTBUTTON.BUTTON1); 
                        }
                        else
                        {
                            DeleteProgramFile();
                        }
                    }
            }
                catch (Exception ex)
                {
                     
                    Logger.Default.Log(WCFLogLevel.FATAL, ex.Message);
                }
                
            }
        
        /// <summary>
        /// Delete program file and delete from work backup folder.
        /// </summary>
        private void DeleteProgramFile()
        {
            // Any failure is logged and stops the remaining steps. A file already deleted from
            // disk can therefore stay listed in the document, in the program manager or on the
            // clipboard.
            try
            {
                string workingFolder = DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder();

                // File.Delete raises no error when the file is already gone, but it does when the
                // folder is missing.
                File.Delete(string.Format("{0}\\{1}", workingFolder, state));

                // The tag file shares the program file's base name: a state of Main.prg gives
                // Main.tag in the same folder.
                if (File.Exists(string.Format("{0}\\{1}{2}", workingFolder, Path.GetFileNameWithoutExtension(state), ".tag")))
                {
                    File.Delete(string.Format("{0}\\{1}{2}", workingFolder, Path.GetFileNameWithoutExtension(state), ".tag"));
                }

                //Delete program file from Document Manager Program Files List.
                DocumentManager.GetInstance().DeleteProgramFile(this.state);
                // After the document's list, the name is removed from the program manager and then
                // from the file clipboard.
                WCFManager.GetInstance().ProgramManager.RemoveProgramFile(state);

                //Remove ProgramFile from file clipboard.
                FileClipBoard.Default.Remove(state);
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.FATAL, ex.Message);
            }
        }
        #endregion
    }
}
