/*
 * Closes the active system configuration, asking the user first when a document is open. Execute
 * calls CheckAndSaveCurrentSystemConfiguration, which saves and closes, closes without saving, or
 * stops, and returns whether closing may go ahead. Only on true does Execute clear the program
 * manager's configuration again and set DocumentClosed. The name passed to SetState is stored and
 * returned by GetState but not used by Execute.
 */
using System;
//.Net Usings
using System.IO;
//WCF Usings
using GalroRia.Common;
using GalroRia.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.ResourceManager;

namespace GalroRia
{
    /// <summary>
    /// Close File command
    /// </summary>
    public class CloseFileCommand : IFileCommand
    {
        /// <summary>
        /// Holds the name given to SetState; only GetState reads it.
        /// </summary>
        string State = string.Empty;
        DocumentManager documentManager = DocumentManager.GetInstance();
        WCFManager wcfManager = WCFManager.GetInstance();
        /// <summary>
        /// Outcome of the last Execute; false until Execute has run.
        /// </summary>
        bool documentClosed = false;

        public bool DocumentClosed
        {
            get { return (documentClosed); }
        }

        #region IFileCommand Members

        /// <summary>
        /// Set State
        /// </summary>
        /// <param name="fileName"></param>
        public void SetState(string fileName)
        {
            this.State = fileName;
        }

        /// <summary>
        /// Get State
        /// </summary>
        /// <returns></returns>
        public string GetState()
        {
            return (State);
        }
        /// <summary>
        /// Execute command.
        /// </summary>
        public void Execute()
        {
            // Closing is refused only when the user cancels or the save fails, and in those cases
            // the configuration is left as it is.
            if (CheckAndSaveCurrentSystemConfiguration() == true)
            {
                //Close current system configuration.
                wcfManager.ProgramManager.ClearConfig();
                documentClosed = true;
            }
            else
            {
                documentClosed = false; 
            }
        }

        /// <summary>
        /// Method call against when user destroys 
        /// the file with making changes or deleting it.
        /// </summary>
        /// <returns></returns>
        bool CheckAndSaveCurrentSystemConfiguration()
        {
            // Returns false only on Cancel or a failed save. Every other path returns true,
            // including an exception, which is logged, so Execute then treats the document as
            // closed.
            try
            { 
                //Check if document is already opened
                string saveFolderName = documentManager.ActiveDocument.GetSaveFolder();
                // The separator is added only for a non-empty save folder. Folder Proj with
                // configuration Plant.cfg gives Proj\Plant, and no folder gives just Plant.
                if (string.IsNullOrEmpty(saveFolderName) == false)
                {
                    saveFolderName += "\\";
                }
                string selectedConfigurationFile = saveFolderName +
                            Path.GetFileNameWithoutExtension(documentManager.ActiveDocument.SystemConfigurationName);
                // With no document open there is nothing to save, so the else branch closes
                // without asking.
                if (wcfManager.IsDocumentAlreadyOpen())
                {
                    DialogResult userSelectedOption =
                    MessageBoxEx.Show(
                        MultiLanguage.Default.GetMLString("CLOSE_EDITING_SYSTEM_CONFIGURATION_0"),
                        MultiLanguage.Default.GetMLString("GALRORIA_0"),
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);

                    if (userSelectedOption == DialogResult.Yes)
                    {
                        // When SaveFile reports failure, nothing is closed and returning false
                        // keeps the document open.
                        if (wcfManager.SaveFile(selectedConfigurationFile))
                        {
                            wcfManager.MainForm.SaveLayout();
                            wcfManager.CloseProgramFile();
                            CloseFile();
                            return true;
                        }

                        return false;
                    }
                    else if (userSelectedOption == DialogResult.No)
                    {
                        // The changes are discarded, but the layout is still saved before the
                        // program file and the document are closed.
                        wcfManager.MainForm.SaveLayout();
                        wcfManager.CloseProgramFile();
                        CloseDocumentWithoutSave();
                        return true;
                    }
                    else if (userSelectedOption == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
                else
                {
                    // The program file is closed inside CloseDocumentWithoutSave.
                    wcfManager.MainForm.SaveLayout();
                    CloseDocumentWithoutSave();
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.FATAL, ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Close File.
        /// </summary>
        private void CloseFile()
        {
            // Used after a successful save: closes the document, clears the configuration and the
            // error list, then resets the form to the NEW state.
            documentManager.CloseDocument();
            //Create new File
            wcfManager.ProgramManager.ClearConfig();
            wcfManager.MainForm.errorListView.Items.Clear();
            wcfManager.UpdateForm(Common.Types.FileCommands.NEW, false);
        }

        /// <summary>
        /// Close Document and create new File
        /// </summary>
        private void CloseDocumentWithoutSave()
        {
            // Unlike CloseFile, this asks the document manager to drop the document without saving
            // it.
            wcfManager.CloseProgramFile();
            //Close current system configuration.
            documentManager.CloseDocumentWithoutSave();
            //Clear Workspace
            wcfManager.MainForm.errorListView.Items.Clear();
            wcfManager.ProgramManager.ClearConfig();
            //Create new File
            wcfManager.UpdateForm(Common.Types.FileCommands.NEW, false);
        }
        #endregion
    }
}
