/*
 * Opens a new system configuration from a template file. Execute creates a
 * SystemTemplateEventHandler and reads its SelectedTemplateFile. A non-empty name is validated and
 * the current file is closed through WCFManager. Only if that close succeeds is the document
 * opened from the template and the form switched to the OPEN state; when the template lists
 * program files, a selection handler is also created for them. SetState, Undo and Redo do nothing,
 * so GetState always returns an empty string.
 */
using GalroRia.Common;
using GalroRia.Data;
using GalroRia.ResourceManager;

namespace GalroRia
{
    /// <summary>
    /// Open system configuration from template command
    /// </summary>
    public class SystemTemplateCommand : IFileCommand
    {
        string state = string.Empty;
        WCFManager wcfManager = WCFManager.GetInstance();

        #region IFileCommand Members

        /// <summary>
        /// Set State
        /// </summary>
        /// <param name="component"></param>
        public void SetState(string component) { }

        /// <summary>
        /// Undo
        /// </summary>
        public void Undo() { }

        /// <summary>
        /// Redo
        /// </summary>
        public void Redo() { }

        /// <summary>
        /// Get State
        /// </summary>
        /// <returns></returns>
        public string GetState()
        {
            return state;
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        public void Execute()
        {
            // The handler is created outside the try, so an exception from its constructor is not
            // caught here.
            GalroRia.EventHandlers.SystemTemplateEventHandler templateHandler = new GalroRia.EventHandlers.SystemTemplateEventHandler();
            try
            {
                if (templateHandler.SelectedTemplateFile != string.Empty)
                {
                    // Validation comes before closing, so an invalid template leaves the current
                    // configuration open.
                    wcfManager.ValidateConfigurationFile(templateHandler.SelectedTemplateFile);
                    // A false result keeps the current document, and nothing is opened.
                    if (WCFManager.GetInstance().CloseFile())
                    {
                        DocumentManager.GetInstance().OpenDocumentFromTemplate(templateHandler.SelectedTemplateFile);
                        wcfManager.UpdateForm(Common.Types.FileCommands.OPEN, true);
                        //Let the user select the program files of the template
                        if (DocumentManager.GetInstance().ActiveDocument.GetProgramFiles().Count > 0)
                        {
                            new GalroRia.Event_Handlers.SelectProgramFileEventHandler(DocumentManager.GetInstance().ActiveDocument.GetProgramFiles());
                        }
                    }
                }
            }
            catch (InvalidFileExtensionException ex)
            {
                // The extension error is logged; any other exception only shows the same message.
                Logger.Default.Log(WCFLogLevel.ERROR, ex.ToString());
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_TEMPLATE_FILE_PL_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.MESSAGEBOXINFORMATION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
            }
            catch
            {
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_TEMPLATE_FILE_PL_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.MESSAGEBOXINFORMATION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
            }
        }
        #endregion
    }
}
