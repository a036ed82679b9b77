/*
 * Puts a program file name on the file clipboard. SetState stores the name and GetState returns
 * it. Execute copies the name to FileClipBoard.Default.Data and starts the UI update for the
 * program file manager window; a failure there is only logged as a warning.
 */
using System;
using GalroRia.Common;

namespace GalroRia
{
    public class CopyPMCommand : IFileCommand
    {
        #region Private Variable
        string state;
        #endregion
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
            try
            {
                // If Execute runs before SetState, null goes onto the clipboard, because the field
                // starts unset.
                FileClipBoard.Default.Data = state;
                UIManagement.StartThread(Application_State.ProgramFileManagerWindowSelected);
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.WARN, ex.Message);
            }
        }
        #endregion
    }
}
