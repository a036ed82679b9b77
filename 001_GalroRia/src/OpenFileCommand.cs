/*
 * Opens a configuration document, either from a path set through SetState or from one chosen in a
 * dialog, once the current document has been closed with the user's agreement. OpenFile checks
 * whether another process holds the file and offers read-only opening, validates the file, hands
 * DocumentManager the password callback and opens the document. On success it refreshes the form
 * and the tag files and shows program file selection when the document has program files. A failed
 * open of a preset path closes any active document and starts a new file. The working path is
 * reset at the end unless the user backed out early.
 */
using System;
using GalroRia.Data;
using GalroRia.Common;
using GalroRia.Common.Types;
using GalroRia.ResourceManager;
using GalroRia.Event_Handlers;
using GalroRia.EventHandlers;
using System.Windows.Forms;
using System.IO;

namespace GalroRia
{
    /// <summary>
    /// Class for opening an existing file.
    /// </summary>
    public class OpenFileCommand : IFileCommand
    {
        #region IFileCommand Members


        /// <summary>
        /// Sets file to open
        /// </summary>
        /// <param name="fileName">File Name</param>
        public void SetState(string fileName)
        {
            State = fileName;
        }

        /// <summary>
        /// Returns file to be opened
        /// </summary>
        /// <returns>File Name</returns>
        public string GetState()
        {
            return State;
        }

        /// <summary>
        /// Initiate opening a .wcf file
        /// </summary>
        public void Execute()
        {
            try
            {
				// With a document already open, opening goes ahead only if CloseFile returns true.
				if (documentManager.ActiveDocument != null)
                {
                    if (wcfManager.CloseFile())
                    {
                        OpenFile();
                    }
                }
                else
                {
                    OpenFile();
                }
            }
            catch (Exception exce)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, exce.Message);
            }
        }

        /// <summary>
        /// Open a .wcf file
        /// </summary>
        private void OpenFile()
        {
            string cFolder = wcfManager.OptionSetting.DefaultPath;

			Common.Enums.Mode openMode = Common.Enums.Mode.READWRITE;
            try
            {
                // An empty State shows the file dialog. Otherwise State is opened directly.
                if (string.IsNullOrEmpty(State))
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = MultiLanguage.Default.GetMLString("GALRORIA_SYSTEM_0") + 
                        " (*.wcf)|*.wcf| " + MultiLanguage.Default.GetMLString("ALL_FILES_0") + 
                        " (*.*)|*.*";
					if(!string.IsNullOrEmpty(cFolder))
					{
						if(Directory.Exists(cFolder))
						{
							openFileDialog.InitialDirectory = cFolder;
						}
					}
					else
					{
						openFileDialog.InitialDirectory = string.Empty;
					}

                    DialogResult diaResult = openFileDialog.ShowDialog();

                    if (diaResult == DialogResult.OK)
                    {
                        // State is set at once, so the catch blocks below report and remove the
                        // chosen path.
                        State = openFileDialog.FileName;

                        // If the file is held elsewhere, the confirmation must return OK, and the
                        // document then opens read-only.
                        if (CheckIfFileIsOpenedInNetwork(openFileDialog.FileName))
                        {
                            ConfirmationForReadOnlyEventHandler confirmationForReadOnlyEventHandler =
                                new ConfirmationForReadOnlyEventHandler(State);

                            if (confirmationForReadOnlyEventHandler.Result != DialogResult.OK)
                            {
                                return;
                            }
                            else
                            {
								openMode = Common.Enums.Mode.READONLY;
                            }
                        }

                        wcfManager.ValidateConfigurationFile(openFileDialog.FileName);

						// The callback must be assigned before OpenDocument, so the document
						// manager can ask for a password while opening.
						documentManager.openPasswordDialog = new DocumentManager.OpenPasswordDialog(PasswordDialog);

						if (documentManager.OpenDocument(openFileDialog.FileName,
                            Application.StartupPath, false, openMode))
                        {
							wcfManager.MainForm.UpdateForm(FileCommands.OPEN, true);
                            wcfManager.OpenTagFiles();

                            // Program file selection is offered only when the opened document has
                            // at least one program file.
                            if (documentManager.ActiveDocument.GetProgramFiles().Count > 0)
                            {
                                new SelectProgramFileEventHandler(documentManager.ActiveDocument.GetProgramFiles());
                            }
                        }
                    }
                    else
                        if (diaResult == DialogResult.Cancel)
                        {
                            // On Cancel with no active document nothing happens. Otherwise the
                            // current document is reopened from its save folder: folder "D:\cfg"
                            // with system name "Plant" gives "D:\cfg\Plant.wcf", and an empty save
                            // folder gives "Plant.wcf".
                            if (documentManager.ActiveDocument == null)
                            {
                                return;
                            }
                            string path = documentManager.ActiveDocument.GetSaveFolder();

                            if (!string.IsNullOrEmpty(path))
                                path += "\\";

                            string systemName = path + documentManager.ActiveDocument.SystemConfigurationName;

                            documentManager.ReOpenDocument(systemName + ".wcf", Application.StartupPath);

                            //Open the tag fles
							wcfManager.MainForm.UpdateForm(FileCommands.OPEN, true);
                            wcfManager.OpenTagFiles();
                        }
                }
                else
                {
                    // A preset path goes through the same lock check and read-only confirmation as
                    // a picked one.
                    if (CheckIfFileIsOpenedInNetwork(State))
                    {
                        ConfirmationForReadOnlyEventHandler confirmationForReadOnlyEventHandler =
                            new ConfirmationForReadOnlyEventHandler(State);

                        if (confirmationForReadOnlyEventHandler.Result != DialogResult.OK)
                        {
                            return;
                        }
                        else
                        {
							openMode = Common.Enums.Mode.READONLY;
                        }
                    }

                    wcfManager.ValidateConfigurationFile(State);
					documentManager.openPasswordDialog = new DocumentManager.OpenPasswordDialog(PasswordDialog);
					if (documentManager.OpenDocument(State, Application.StartupPath, false, openMode))
					{
						wcfManager.UpdateForm(FileCommands.OPEN, true);
						wcfManager.OpenTagFiles();
						if (documentManager.ActiveDocument.GetProgramFiles().Count > 0)
						{
							new SelectProgramFileEventHandler(documentManager.ActiveDocument.GetProgramFiles());
						}
					}
					else
					{
						// On failure, any active document is closed without saving, the error list
						// and program configuration are cleared, and a new file is started at the
						// default path.
						if (documentManager.ActiveDocument != null)
						{
							documentManager.CloseDocumentWithoutSave();
							wcfManager.MainForm.errorListView.Items.Clear();
							wcfManager.ProgramManager.ClearConfig();
						}
						wcfManager.NewFile(wcfManager.OptionSetting.DefaultPath);
					}
                }
            }
            catch (InvalidConfigurationFileException exce)
            {
                Logger.Default.Log(WCFLogLevel.WARNING, exce.ToString());
                // The message embeds the path as "< path >", and the path is then removed from the
                // recent-file list.
                WCFMessageBox.Show(string.Format(MultiLanguage.Default.GetMLString("FILE_CANNOT_BE_OPENED_0"),
					"< " + State + " >"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.Error, WCFMessageBox.DEFAULTBUTTON.First);

				documentManager.removefromMRUList(State);
            }
            catch (InvalidFileExtensionException exce)
            {
                // A wrong extension shows a generic message and leaves the recent-file list
                // unchanged.
                Logger.Default.Log(WCFLogLevel.WARNING, exce.ToString());
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_FILE_0"), WCFMessageBox.BUTTON.OK,
                    WCFMessageBox.CODE.Error, WCFMessageBox.DEFAULTBUTTON.First);
            }
            catch (Exception exce)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, exce.Message);
            }

            // This reset also runs after caught exceptions, but not after the early returns above.
            wcfManager.SetWorkingPath();
        }

		private void PasswordDialog(DocumentProperties documentProperties)
		{
			// show passowrd dialog
			new EnterPasswordDialogEventHandler(documentProperties);
		}

        /// <summary>
        /// Determines whether the give file is opened in network
        /// </summary>
        /// <param name="FullFileName">Full FileName</param>
        /// <returns></returns>
        private bool IsNetworkFile(string FullFileName)
        {
            System.IO.FileInfo frInfo = new System.IO.FileInfo(FullFileName);

            // If the lock check succeeds on the first try, that result is returned at once. The
            // drive scan below repeats the same check, but only for paths that start with a
            // network drive's root, such as "Z:\".
            if (CheckIfFileIsOpenedInNetwork(@FullFileName))
                return true;

            System.IO.DriveInfo[] drInfo = System.IO.DriveInfo.GetDrives();

            foreach (System.IO.DriveInfo di in drInfo)
            {
                if (di.DriveType == System.IO.DriveType.Network)
                {
                    if ((FullFileName.Substring(0, di.Name.Length).CompareTo(di.Name) == 0))//this is a network drive
                    {
                        if (CheckIfFileIsOpenedInNetwork(@FullFileName))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks if the file is opened in network
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <returns>True or False</returns>
        public bool CheckIfFileIsOpenedInNetwork(string fileName)
        {
            try
            {
                // Opening for read-write while sharing only reading fails whenever another handle
                // has write access. Any failure, including a missing file, is reported as true.
                System.IO.FileStream fStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open,
                    System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read);
                // The stream is closed at once, so the check leaves no handle open.
                fStream.Close();
                fStream = null;
                return false;
            }
            catch
            {
                return true;
            }
        }

        #endregion

        #region variables

        /// <summary>
        /// Holds reference to <see cref="GalroRia.Data.DocumentManager">DocumentManager</see>
        /// </summary>
        private GalroRia.Data.DocumentManager documentManager = GalroRia.Data.DocumentManager.GetInstance();

        /// <summary>
        /// Holds reference to <see cref="WCFManager">WCFManager</see>
        /// </summary>
        private WCFManager wcfManager = WCFManager.GetInstance();

        /// <summary>
        /// Holds the name of the file to open
        /// </summary>
        private string State = string.Empty;

        #endregion
    }
}
