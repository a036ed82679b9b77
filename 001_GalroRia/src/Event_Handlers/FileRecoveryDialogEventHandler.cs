/*
 * Shows a modal dialog that lists recovery files and lets the user recover one through the
 * document manager, delete one or all of them, or cancel and open a default file instead. The
 * constructor stores the file list and default path and then runs Init. Init builds the dialog
 * through the shared factory, wires every handler, fills the list and blocks on ShowDialog, so all
 * handler work happens before the constructor returns. Each file is treated as a pair: the file
 * itself plus a folder beside it named after the file's base name. Click and selection handlers
 * recompute which buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalroRia.Common;
using GalroRia.Common.Enums;
using GalroRia.Common.Factory;
using GalroRia.Common.Types;
using GalroRia.Data;
using GalroRia.ResourceManager;
using GalroRia.ResourceManager.Dialogs;
using GalroRia.ResourceManager.Dialogs.en_US;

namespace GalroRia.Event_Handlers
{
    #region Class FileRecoveryDialogEventHandler
    public class FileRecoveryDialogEventHandler : IEventHandler
    {
        #region Variables and Properties
        /// <summary>
        /// Set by Init from the factory. If the factory yields null, no handlers are wired and
        /// nothing is shown.
        /// </summary>
        private GalroRia.ResourceManager.Dialogs.en_US.DlgFileRecovery dlgFileRecovery;

        public GalroRia.ResourceManager.Dialogs.en_US.DlgFileRecovery FileRecoveryDialog
        {
            get { return dlgFileRecovery; }
            set { dlgFileRecovery = value; }
        }

        /// <summary>
        /// Read only while Init fills the list. Because Init runs inside the constructor, assigning
        /// this afterwards does not change what is displayed.
        /// </summary>
        public List<string> RecoveryFiles
        {
            get
            {
                return this.recoveryFiles;
            }
            set
            {
                this.recoveryFiles = value;
            }
        }

        /// <summary>
        /// Path passed to WCFManager.Open when the user presses Cancel.
        /// </summary>
        public string DefaultOpenFile
        {
            get
            {
                return this.defaultOpenFile;
            }
            set
            {
                this.defaultOpenFile = value;
            }
        }


        #endregion

        #region Handler Specific Variables and Properties

        private List<string> recoveryFiles = new List<string>();

        private string defaultOpenFile = string.Empty;

        #endregion


        /// <summary>
        /// The list reference is stored, not copied. Init runs last and blocks until the dialog
        /// closes.
        /// </summary>
        public FileRecoveryDialogEventHandler(List<string> recoveryFilesList, string defaultFile)
        {
            this.recoveryFiles = recoveryFilesList;
            this.DefaultOpenFile = defaultFile;
            this.Init();
        }

        /// <summary>
        /// Init
        /// </summary>
        private void Init()
        {
            try
            {
                // The dialog type is set on the shared factory instance before CreateMLDialog
                // builds the dialog.
                DialogFactory.Default.DialogType = WCFDialogs.Dialog_ML_FILE_RECOVERY;
                this.FileRecoveryDialog = (DlgFileRecovery)DialogFactory.Default.CreateMLDialog();

                if (this.FileRecoveryDialog != null)
                {
                    this.SubscribeEvents();

                    GalroRia.ResourceManager.MultiLanguage.Default.UpdateStrings(this.FileRecoveryDialog);

                    // The image list holds a single icon at index 0, which every list item points
                    // to.
                    ImageList imageList = new ImageList();

                    imageList.Images.Add(MultiLanguage.Default.GetMLIcon("IMG_GALRORIA_0"));

                    this.FileRecoveryDialog.lstRecoveryFiles.SmallImageList = imageList;

                    this.FileRecoveryDialog.pBoxWCFImage.Image = (Image)MultiLanguage.Default.GetMLImage("FILE_RECOVERY_0");

                    FileInfo fileInfo;

                    ListViewItem item;

                    foreach (string file in this.RecoveryFiles)
                    {
                        // If the file no longer exists, FileInfo does not throw here. It reports a
                        // fixed default LastWriteTime instead.
                        fileInfo = new FileInfo(file);

                        // The first column shows only the file name. The full path is kept in Tag.
                        item = new ListViewItem(Path.GetFileName(fileInfo.Name));

                        item.SubItems.Add(fileInfo.LastWriteTime.ToString());

                        item.ImageIndex = 0;

                        // The recover and delete handlers read the full path back from Tag.
                        item.Tag = file;

                        this.FileRecoveryDialog.lstRecoveryFiles.Items.Add(item);
                    }

                    // Delete All starts enabled only when more than one file is listed. With
                    // exactly one file the user must select it and use Delete.
                    if (this.FileRecoveryDialog.lstRecoveryFiles.Items.Count > 1)
                    {
                        this.FileRecoveryDialog.btnDeleteAll.Enabled = true;
                    }
                    else
                    {
                        this.FileRecoveryDialog.btnDeleteAll.Enabled = false;
                    }



                    // This is a modal call, so the code after it, and the constructor's return,
                    // wait until the dialog closes.
                    this.FileRecoveryDialog.ShowDialog();
                }
            }
            catch (DialogNotFoundException ex)
            {
                // Only DialogNotFoundException is caught here. Any other exception propagates to
                // whoever constructed the handler.
                Logger.Default.Log(WCFLogLevel.ERROR, ex.ToString());
            }

        }

        /// <summary>
        /// Subscribe to events
        /// </summary>
        private void SubscribeEvents()
        {
            //Subscribe to the button events
            this.FileRecoveryDialog.btnRecover.Click += new EventHandler(btnRecover_Click);
            this.FileRecoveryDialog.btnDelete.Click += new EventHandler(btnDelete_Click);
            this.FileRecoveryDialog.btnDeleteAll.Click += new EventHandler(btnDeleteAll_Click);
            this.FileRecoveryDialog.btnCancel.Click += new EventHandler(btnCancel_Click);

            this.FileRecoveryDialog.lstRecoveryFiles.SelectedIndexChanged += new EventHandler(lstRecoveryFiles_SelectedIndexChanged);
            this.FileRecoveryDialog.lstRecoveryFiles.DoubleClick += new EventHandler(lstRecoveryFiles_DoubleClick);
            this.FileRecoveryDialog.lstRecoveryFiles.KeyDown += new KeyEventHandler(lstRecoveryFiles_KeyDown);
            this.FileRecoveryDialog.lstRecoveryFiles.Click += new EventHandler(lstRecoveryFiles_Click);
            // The closing handler is empty, so closing the window by other means opens nothing.
            this.FileRecoveryDialog.FormClosing += new FormClosingEventHandler(FileRecoveryDialog_FormClosing);
        }

        /// <summary>
        /// Recovers the first selected item. The outer finally closes the dialog whether the open
        /// succeeds, returns false or throws.
        /// </summary>
        private void RecoverDocument()
        {
            try
            {
                try
                {
                    DocumentManager documentManager = DocumentManager.GetInstance();

                    // Callers guard this with a selection check, or use a button that is only
                    // enabled with exactly one selection.
                    string file = this.FileRecoveryDialog.lstRecoveryFiles.SelectedItems[0].Tag.ToString();

                    // Only when OpenDocument reports success is the main form updated and are the
                    // tag files opened.
                    if (documentManager.OpenDocument(file, Application.StartupPath, true, Mode.RECOVER))
                    {
                        WCFManager.GetInstance().MainForm.UpdateForm(FileCommands.OpenFileCommand, true);
                        WCFManager.GetInstance().OpenTagFiles();
                    }
                }
                catch (Exception ex)
                {

                    // Any failure is logged with its message only. The finally below still closes
                    // the dialog.
                    Logger.Default.Log(WCFLogLevel.FATAL, ex.Message);
                }
            }
            finally
            {
                this.FileRecoveryDialog.Close();
            }
        }

        void FileRecoveryDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        void lstRecoveryFiles_Click(object sender, EventArgs e)
        {
            try
            {
                // Counts selected items, not listed items. For example, clicking one of three
                // files disables Delete All.
                if (this.FileRecoveryDialog.lstRecoveryFiles.SelectedItems.Count > 1)
                {
                    this.FileRecoveryDialog.btnDeleteAll.Enabled = true;
                }
                else
                {
                    this.FileRecoveryDialog.btnDeleteAll.Enabled = false;
                }
            }
            catch (DialogNotFoundException ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        void btnDeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an OK answer to the confirmation deletes anything.
                DialogResult dlgResult = WCFMessageBox.Show(this.FileRecoveryDialog, MultiLanguage.Default.GetMLString("ALL_SYSTEM_WILL_BE_0"), MultiLanguage.Default.GetMLString("SYSTEM_CONFIGURATION_RECOVERY_0"), WCFMessageBox.BUTTON.OKCancel, WCFMessageBox.CODE.None, WCFMessageBox.DEFAULTBUTTON.FIRSTBUTTON, true);

                if (dlgResult == System.Windows.Forms.DialogResult.OK)
                {
                    string fileName;

                    string folderName;

                    foreach (ListViewItem item in this.FileRecoveryDialog.lstRecoveryFiles.Items)
                    {
                        fileName = item.Tag.ToString();

                        // The companion folder sits beside the file and has the file's name
                        // without its extension, e.g. C:\Rec\Doc1.xml gives C:\Rec\Doc1.
                        folderName = Path.GetDirectoryName(fileName) + @"\" + Path.GetFileNameWithoutExtension(fileName);

                        // Pairs whose file or folder is missing are skipped and stay in the list.
                        if (File.Exists(fileName) && Directory.Exists(folderName))
                        {
                            File.Delete(fileName);

                            // Deletes recursively, including everything inside the folder.
                            Directory.Delete(folderName, true);

                            this.FileRecoveryDialog.lstRecoveryFiles.Items.Remove(item);

                        }

                    }

                    // Disabled after the pass even if some skipped items remain.
                    this.FileRecoveryDialog.btnDeleteAll.Enabled = false;
                }
            }
            catch (DialogNotFoundException ex)
            {
                // File-system errors from the deletes are not this exception type, so they are not
                // caught here.
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }

        }

        void lstRecoveryFiles_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter recovers the first selected item, even when several are selected.
            if (e.KeyCode == Keys.Return && this.FileRecoveryDialog.lstRecoveryFiles.SelectedItems.Count > 0)
            {
                RecoverDocument();
            }
        }

        void lstRecoveryFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Exactly one selection enables Recover and Delete and disables Delete All. Zero
                // or two or more selections do the reverse, so clearing the selection enables
                // Delete All.
                if (this.FileRecoveryDialog.lstRecoveryFiles.SelectedItems.Count > 0 && this.FileRecoveryDialog.lstRecoveryFiles.SelectedItems.Count < 2)
                {
                    this.FileRecoveryDialog.btnRecover.Enabled = true;
                    this.FileRecoveryDialog.btnDelete.Enabled = true;
                    this.FileRecoveryDialog.btnDeleteAll.Enabled = false;
                }
                else
                {
                    this.FileRecoveryDialog.btnRecover.Enabled = false;
                    this.FileRecoveryDialog.btnDelete.Enabled = false;
                    this.FileRecoveryDialog.btnDeleteAll.Enabled = true;
                }

            }
            catch (DialogNotFoundException ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }

        }

        void btnRecover_Click(object sender, EventArgs e)
        {
            RecoverDocument();
        }

        void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Relies on the Delete button being enabled only with exactly one selection.
                string fileName = this.FileRecoveryDialog.lstRecoveryFiles.SelectedItems[0].Tag.ToString();

                // Same companion-folder rule as in Delete All.
                string folderName = string.Format(@"{0}\{1}", Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));

                if (File.Exists(fileName) && Directory.Exists(folderName))
                {
                    File.Delete(fileName);

                    Directory.Delete(folderName, true);

                    // The list entry is removed only after both the file and the folder have been
                    // deleted.
                    this.FileRecoveryDialog.lstRecoveryFiles.Items.Remove(this.FileRecoveryDialog.lstRecoveryFiles.SelectedItems[0]);

                    // Selecting the first remaining item keeps a selection, so the selection
                    // handler can enable Recover and Delete again.
                    if (this.FileRecoveryDialog.lstRecoveryFiles.Items.Count > 0)
                    {
                        this.FileRecoveryDialog.lstRecoveryFiles.Focus();

                        this.FileRecoveryDialog.lstRecoveryFiles.Items[0].Selected = true;

                    }

                }

            }
            catch (Exception ex)
            {
                // Any exception, including one from the delete calls, is logged with its message
                // only.
                Logger.Default.Log(WCFLogLevel.FATAL, ex.Message);
            }
        }

        void lstRecoveryFiles_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with nothing selected does nothing.
            if (this.FileRecoveryDialog.lstRecoveryFiles.SelectedItems.Count > 0)
            {
                RecoverDocument();
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is closed and disposed before the default file is opened. That
                // opening still runs inside this handler, before the modal call in Init returns.
                this.FileRecoveryDialog.Close();

                this.FileRecoveryDialog.Dispose();

                WCFManager.GetInstance().Open(this.DefaultOpenFile);
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.FATAL, ex.Message);
            }
        }

        #region IEventHandler Members




        /// <summary>
        /// Left empty, so no background image is applied.
        /// </summary>
        public void SetBackgroudImage()
        {

        }

        #endregion
    }
    #endregion

}
