/*
 * Renames a program file of the active document: SetState takes the current file name and the
 * caller sets NewName before Execute. Execute refuses the rename when a PLC or HG tree node
 * already has NewName as its tag, or, if the old file is on disk, when a file named NewName is
 * there too; it then shows a message and leaves FileRenamed false. Otherwise it moves the file
 * when present, updates the document, the selected tree node and observers, and RenameTagFile
 * renames matching .tag and .XRF files and tells the communication manager. Errors are logged, not
 * rethrown.
 */
namespace GalroRia.Command
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using GalroRia.Windows;

    /// <summary>
    /// This command renames a program file
    /// </summary> 
    internal class RenameProgramFilePMCommand : IFileCommand
    {
        /// <summary>
        /// Old file name given to SetState; RenameTagFile later cuts it down to its name without
        /// extension.
        /// </summary>
        private string State = string.Empty;
        /// <summary>
        /// Result read by the caller through FileRenamed; set true only after a rename finished its
        /// document and tree updates.
        /// </summary>
        private bool fileRenamed;
        private string newName = string.Empty;

        public bool FileRenamed
        {
            get
            {
                return fileRenamed;
            }
            set
            {
                fileRenamed = value;
            }
        }
        public string NewName
        {
            get
            {
                return newName;
            }
            set
            {
                newName = value;
            }
        }

        public void SetState(string fileName)
        {
            this.State = fileName;
        }

        public string GetState()
        {
            return State;
        }

        public void Execute()
        {
            try
            {
                GalroRia.Data.DocumentManager documentManager = GalroRia.Data.DocumentManager.GetInstance();

                // Files are addressed as working folder + backslash + name. When the old file is
                // absent from disk, the else branch renames only in the document and tree.
                if (File.Exists(documentManager.ActiveDocument.GetWorkingFolder() + "\\" + this.State))
                {
                    // CheckIfFileExists returns false on a clash, so the negation makes a
                    // duplicate tree name block the rename just as an existing file does.
                    if(File.Exists(documentManager.ActiveDocument.GetWorkingFolder() + "\\" + this.NewName) || !CheckIfFileExists())
                    {
                        GalroRia.Common.WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("SAME_PROGRAM_FILE_NAME_AL_0"), GalroRia.Common.WCFMessageBox.BUTTON.OK, GalroRia.Common.WCFMessageBox.CODE.INFORMATION);
                        fileRenamed = false;
                    }
                    else
                    {
                        File.Move(documentManager.ActiveDocument.GetWorkingFolder() + "\\" + this.State, documentManager.ActiveDocument.GetWorkingFolder() + "\\" + this.NewName);
                        File.Delete(documentManager.ActiveDocument.GetWorkingFolder() + "\\" + this.State);
                        // After the disk move, the document, then the selected node (Text without
                        // extension, Tag with it), then observers are updated before fileRenamed
                        // is set.
                        documentManager.ActiveDocument.RenameProgramFile(this.State, this.NewName);
                        ProgramManager.SelectedNode.Text = Path.GetFileNameWithoutExtension(this.NewName);
                        ProgramManager.SelectedNode.Tag = this.NewName;
                        documentManager.NotifyObservers();
                        fileRenamed = true;
                        // RenameTagFile runs last and overwrites State and NewName with their
                        // names without extension, so GetState afterwards no longer returns the
                        // full old file name.
                        RenameTagFile();
                    } 
                }
                else
                {
                    // Same duplicate-name rule as above, checked against the tree nodes only.
                    if (!CheckIfFileExists())
                    {
                        GalroRia.Common.WCFMessageBox.Show(ResourceManager.MultiLanguage.Default.GetMLString("SAME_PROGRAM_FILE_NAME_AL_0"), GalroRia.Common.WCFMessageBox.BUTTON.OK, GalroRia.Common.WCFMessageBox.CODE.INFORMATION);
                        fileRenamed = false;
                    }
                    else
                    {
                        documentManager.ActiveDocument.RenameProgramFile(this.State, this.NewName);
                        ProgramManager.SelectedNode.Text = Path.GetFileNameWithoutExtension(this.NewName);
                        ProgramManager.SelectedNode.Tag = this.NewName;
                        documentManager.NotifyObservers();
                        fileRenamed = true;
                        RenameTagFile();
                    }
                }

            }
            catch (Exception exp)
            {
                // Any failure, including one partway through the disk and document updates, is
                // logged; steps already done stay done and fileRenamed keeps its last value.
                Common.Logger.Default.Log(Common.WCFLogLevel.EXCEPTION, exp.Message);
            }
        }

        /// <summary>
        /// Renames every .tag and .XRF file that has the old base name as one dot-separated part
        /// of its file name, such as "Prog1.tag", "Prog1.HG.tag" or "Panel.Prog1.tag"; only that
        /// part changes.
        /// </summary>
        private void RenameTagFile()
        {
            // Only the top level of the working folder is searched.
            string[] tagFiles = Directory.GetFiles(GalroRia.Data.DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder()
                          , string.Format("*.tag"), SearchOption.TopDirectoryOnly);

            string destinationFile = string.Empty;
            // Both names lose their extension so they can match the dot-separated parts of tag
            // file names.
            this.State = Path.GetFileNameWithoutExtension(this.State);
            this.NewName = Path.GetFileNameWithoutExtension(this.NewName);
            foreach (string tagFile in tagFiles)
            {
                string[] nameParts = Path.GetFileName(tagFile).Split('.');
                // Array.IndexOf finds the first part equal to the old base name, case-sensitively;
                // e.g. "Panel.Prog1.tag" splits into Panel, Prog1, tag, index 1, and with NewName
                // "Prog2" becomes "Panel.Prog2.tag". A second equal part would be left unchanged.
                int index = Array.IndexOf(nameParts, this.State);
                if (index != -1)
                {
                    // Only the file name changes; the folder stays the same.
                    nameParts[index] = this.NewName;
                    destinationFile = Path.Combine(Path.GetDirectoryName(tagFile), string.Join(".", nameParts));
                    File.Move(tagFile, destinationFile);
                    File.Delete(tagFile);
                }
            }

            string[] xrfFiles = Directory.GetFiles(GalroRia.Data.DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder()
                          , string.Format("*.XRF"), SearchOption.TopDirectoryOnly);

            string xrfDestinationFile = string.Empty;
            foreach (string xrfFile in xrfFiles)
            {
                // .XRF files get the same single-part replacement as the .tag files.
                string[] nameParts = Path.GetFileName(xrfFile).Split('.');
                int index = Array.IndexOf(nameParts, this.State);
                if (index != -1)
                {
                    nameParts[index] = this.NewName;
                    xrfDestinationFile = Path.Combine(Path.GetDirectoryName(xrfFile), string.Join(".", nameParts));
                    File.Move(xrfFile, xrfDestinationFile);
                    File.Delete(xrfFile);
                }
            }

            // rename the program file in the communication manager
            GalroRia.CommunicationManager.CommunicationManager.Default.RenameFile(this.State,this.NewName);
        }

        /// <summary>
        /// Returns true when NewName is free and false, also clearing fileRenamed, when any PLC or
        /// HG node's Tag text equals NewName under a culture-aware, case-sensitive compare. A node
        /// with a null Tag throws, which Execute logs.
        /// </summary>
        private bool CheckIfFileExists()
        {
            foreach (TreeNode node in ProgramManager.PLCNodes)
            {
                if (string.Compare(node.Tag.ToString(), this.NewName) == 0)
                {
                    fileRenamed = false;
                    return fileRenamed;
                }
            }
            foreach (TreeNode node in ProgramManager.HGNodes)
            {
                if (string.Compare(node.Tag.ToString(), this.NewName) == 0)
                {
                    fileRenamed = false;
                    return fileRenamed;
                }
            }
            return true;
        }
    }
}
