using System;
using GalroRia.Common;
using GalroRia.Common.Types;

namespace GalroRia.Command
{
    /// <summary>
    /// Class for creating new file
    /// </summary>
    class NewFileCommand : IFileCommand
    {
        #region IFileCommand Members

        /// <summary>
        /// Writes the path to New fiile
        /// </summary>
        /// <param name="filePath">File path</param>
        public void SetState(string filePath)
        {
            State = filePath;
        }

        /// <summary>
        /// Meant for returning the file path
        /// </summary>
        /// <returns>File Path</returns>
        public string GetState()
        {
            return State;
        }

        /// <summary>
        /// Initiate creating a new file
        /// </summary>
        public void Execute()
        {
            try
            {
                // The master-slave table is cleared only once the current file is closed or absent.
                if (documentManager.ActiveDocument != null)
                {
                    // A false result means the user cancelled closing the open document, so no new
                    // one is made.
                    if (wcfManager.CloseFile())
                    {
                        wcfManager.MasterSlaveDictionary.Clear();
                        CreateNewDocument(State);
                    }
                }
                else
                {
                    wcfManager.MasterSlaveDictionary.Clear();
                    CreateNewDocument(State);
                }
            }
            catch (Exception exce)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, exce.Message);
            }
        }

        /// <summary>
        /// Create a new document.
        /// </summary>
        /// <param name="state">New documment state</param>
        public void CreateNewDocument(string state)
        {
            // The document must exist before the working and backup paths are set from it, and the
            // form is updated last.
            documentManager.NewDocument(state);
            wcfManager.CreateNewDocument();
            wcfManager.SetWorkingPath();
            wcfManager.SetBackupWorkingPath();
			wcfManager.MainForm.UpdateForm(FileCommands.NEW, true);
        }

        #endregion

        #region Varialable

        /// <summary>
        /// Holds the file path
        /// </summary>
        private string State = string.Empty;

        /// <summary>
        /// Holds reference to <see cref="WCFManager">WCFManager</see>
        /// </summary>
        private WCFManager wcfManager = WCFManager.GetInstance();

        /// <summary>
        /// Holds reference to <see cref="GalroRia.Data.DocumentManager">DocumentManager</see>
        /// </summary>
        GalroRia.Data.DocumentManager documentManager = GalroRia.Data.DocumentManager.GetInstance();

        #endregion
    }
}
