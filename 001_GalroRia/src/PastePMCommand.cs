/*
 * Pastes a program file by copying it inside the active document's working folder: FileClipBoard
 * supplies the source name (FileName) and the new name (Data), and the copy is registered with the
 * document under the new name. SetState ignores its argument and GetState always returns an empty
 * string.
 */
namespace GalroRia
{
    using System;
    using System.Windows.Forms;
    using System.IO;

    public class PastePMCommand : IFileCommand
    {
        private string state = string.Empty;

        public void SetState(string programFileName)
        {
        }

        public string GetState()
        {
            return state;
        }

        public void Execute()
        {
            try
            {
                string str = FileClipBoard.Default.Data;
                string sourceFileName = FileClipBoard.Default.FileName;
                string destinationFileName = GalroRia.Data.DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder();
                // Only a source already in the working folder is copied; an existing file with the
                // new name is overwritten.
                if (File.Exists(destinationFileName + "\\" + sourceFileName))
                {
                    File.Copy(destinationFileName + "\\" + sourceFileName, destinationFileName + "\\" + str, true);
                    GalroRia.Data.DocumentManager.GetInstance().AddProgramFile(str, string.Empty);
                }
                else
                {
                    // A missing source is shown to the user and logged at info level; nothing is
                    // registered.
                    GalroRia.Common.WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("CANNOT_COPY_FILE_0"), GalroRia.Common.WCFMessageBox.BUTTON.OK, GalroRia.Common.WCFMessageBox.CODE.INFORMATION);
                    GalroRia.Common.Logger.Default.Log(GalroRia.Common.WCFLogLevel.INFO, ResourceManager.MultiLanguage.Default.GetMLString("CANNOT_COPY_FILE_0"));
                }
                
            }
            catch (Exception exp)
            {
                GalroRia.Common.Logger.Default.Log(GalroRia.Common.WCFLogLevel.EXCEPTION, exp.Message);
            }
        }
    }
}
