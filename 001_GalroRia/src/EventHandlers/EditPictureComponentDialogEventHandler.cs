/*
 * Lets the user rename a picture component and choose a bitmap or JPEG image for it in a modal
 * dialog. The constructors store the component and make a clone used only for validation, then
 * call Init. Init builds the dialog, loads the current image from the active document's working
 * folder if it is there, and shows the dialog modally. The browse handler keeps the chosen file's
 * name in cmbFiles.Text and its full path in cmbFiles.Tag. btnOK_Click reads both, validates the
 * new name on the clone, and copies the image into the working folder before writing name, image
 * and size back to the component.
 */
using System;
using System.Windows.Forms;
using GalroRia.Common.Factory;
using GalroRia.Common;
using GalroRia.ResourceManager;
using GalroRia.ResourceManager.Dialogs.en_US;
using GalroRia.Data;
using GalroRia.ConfigurationManager;
using System.IO;
using System.Drawing;

namespace GalroRia.EventHandlers
{
    public class EditPictureComponentDialogEventHandler : IEventHandler
    {
        #region
        private const string DLGCLASSNAME = "COMPONENT_PROPERTIES_FOR_5";
        DlgEditPictureComponent componentPropertiesDialog;
        private PictureComponent selectedComponent;
        /// <summary>
        /// Clone that receives the edited name for Validate, so a rejected name never reaches
        /// selectedComponent.
        /// </summary>
        private PictureComponent ValidateStandardComponent;
        /// <summary>
        /// Set only by the browse handler: PictureFileName holds the bare file name and
        /// PictureFilePath the full path.
        /// </summary>
        private String PictureFileName = string.Empty;
        private String PictureFilePath = string.Empty;
        public EditPictureComponentDialogEventHandler(IComponent component)
        {
            this.selectedComponent = (PictureComponent)component;
            this.ValidateStandardComponent = (PictureComponent)component.Clone();
            Init();
        }
        public EditPictureComponentDialogEventHandler(IComponent component,bool issysteAssitantEdit,bool ispreviousvisible)
        {
            this.selectedComponent = (PictureComponent)component;
            this.ValidateStandardComponent = (PictureComponent)component.Clone();
            Init();
        }
        public PictureComponent SelectedComponent
        {
            get { return selectedComponent; }
            set { selectedComponent = value; }
        }
        private void Init()
        {
            try
            {
                DialogFactory.Default.DialogType = WCFDialogs.EditPicture;
                componentPropertiesDialog = DialogFactory.Default.CreateMLDialog() as DlgEditPictureComponent;

                SubscribeEvents();
                MultiLanguage.Default.UpdateStrings(componentPropertiesDialog);

                // Set Current AttributeValue
                componentPropertiesDialog.cmbFiles.Enabled = false;
                componentPropertiesDialog.ComponentName.Text = selectedComponent.Name;             
                componentPropertiesDialog.pBoxWCFImage.Image = MultiLanguage.Default.GetMLImage("IMG_EDIT_0");

                // The image is looked up by bare file name in the working folder, e.g. ImageName
                // "pics\logo.bmp" is looked for as <working folder>\logo.bmp.
                if (File.Exists(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + @"\" + Path.GetFileName(this.selectedComponent.ImageName)))
                {
                    componentPropertiesDialog.picBox.Load(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + @"\" + Path.GetFileName(this.selectedComponent.ImageName) );
                }
                // cmbFiles.Tag stays null here. Pressing OK without browsing therefore skips the
                // copy and size update and keeps this name.
                componentPropertiesDialog.cmbFiles.Text = this.selectedComponent.ImageName;

                // Blocks the constructor until the dialog closes.
                componentPropertiesDialog.ShowDialog();               

            }
            catch (DialogNotFoundException e)
            {
                // Only DialogNotFoundException is handled here; it is logged at FATAL level and no
                // dialog is shown.
                Logger.Default.Log(WCFLogLevel.FATAL, e.ToString());
            }
        }

        #endregion
        #region 事件处理
        private void SubscribeEvents()
        {
            componentPropertiesDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            componentPropertiesDialog.btnOK.Click += new EventHandler(btnOK_Click);
            componentPropertiesDialog.btnBrowseProgramFile.Click += new EventHandler(btnBrowseProgramFile_Click);
        }
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                componentPropertiesDialog.Close();

            }
            catch (Exception e1)
            {

                Logger.Default.Log(WCFLogLevel.FATAL, e1.ToString()); 
            }
        }

        private void btnBrowseProgramFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog selectFile = new OpenFileDialog();
                // The filter offers two choices, .bmp files and .jpg/.jpeg files, labelled with
                // multi-language strings.
                selectFile.Filter = MultiLanguage.Default.GetMLString("BITMAP_FILES_0") + " (*.bmp)|*.bmp|" + MultiLanguage.Default.GetMLString("JPEG_FILES_0") + " (*.jpg,*.jpeg)|*.jpeg;*.jpg";
                DialogResult result = selectFile.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.PictureFileName = Path.GetFileName(selectFile.FileName);
                    this.PictureFilePath = selectFile.FileName;

                    componentPropertiesDialog.cmbFiles.Text = this.PictureFileName;
                    // Tag carries the full source path to btnOK_Click, which copies from it.
                    componentPropertiesDialog.cmbFiles.Tag = this.PictureFilePath;
                    Bitmap temp = new Bitmap(this.PictureFilePath);

                    componentPropertiesDialog.picBox.Load(this.PictureFilePath);

                }
            }
            catch
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                componentPropertiesDialog.Close();
            }
            catch
            {
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The name is checked on the clone first, so selectedComponent is untouched if
                // validation fails.
                ValidateStandardComponent.Name = componentPropertiesDialog.ComponentName.Text;
                IError error = ValidateStandardComponent.Validate();
                if (error != null)
                {
                    // Error number "2" moves focus to the name box. The first message is then
                    // shown and the dialog stays open for correction.
                    if (error.ErrorNo == "2")
                    {
                        componentPropertiesDialog.ComponentName.Focus();
                    }
                    WCFMessageBox.Show(error.ErrorList[0].ToString(), WCFMessageBox.BUTTON.OK);
                    return;
                }

                // The copy and size update run only after a file was browsed and its source path
                // still exists.
                if (componentPropertiesDialog.cmbFiles.Tag != null && File.Exists(componentPropertiesDialog.cmbFiles.Tag.ToString()))
                {
                    // Copies only when no file of that name is in the working folder yet, so an
                    // existing file with the same name is kept.
                    if (!File.Exists(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + @"\" + Path.GetFileName(componentPropertiesDialog.cmbFiles.Text)))
                    {
                        File.Copy(componentPropertiesDialog.cmbFiles.Tag.ToString(), DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + @"\" + Path.GetFileName(componentPropertiesDialog.cmbFiles.Text), true);
                    }
                    selectedComponent.ImageName = Path.GetFileName(componentPropertiesDialog.cmbFiles.Tag.ToString());
                    // Reads the working-folder copy to take its pixel size.
                    Bitmap b = new Bitmap(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + @"\" + Path.GetFileName(componentPropertiesDialog.cmbFiles.Text));

                    // The size is taken over only when both sides exceed 5 pixels; a 4x200 image
                    // leaves the component's size unchanged.
                    if (b.Height > 5 && b.Width > 5)
                    {
                        this.selectedComponent.Height = b.Height;
                        this.selectedComponent.Width  = b.Width;
                    }
                }
                selectedComponent.Name = componentPropertiesDialog.ComponentName.Text;
                // ImageName ends up as cmbFiles.Text: either the bare name set by the browse
                // handler or the name loaded in Init.
                selectedComponent.ImageName =  componentPropertiesDialog.cmbFiles.Text;
                // Reached only after validation succeeds and any copy has been made.
                selectedComponent.IsModified = true;
                componentPropertiesDialog.Close();
            }
            catch
            {
            }
        }
        #endregion
        #region 设置窗体背景图片
        /// <summary>
        /// 设置窗体背景图片
        /// </summary>
        public void SetBackgroudImage()
        {
            // Same background rule: StartupPath\ConfigurationData plus the profile's
            // RESOURCE/WINDOW_BACKGROUND_IMAGE value, stretched over the dialog.
            Image img = new Bitmap(string.Format("{0}\\ConfigurationData\\{1}", Application.StartupPath,
            Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty)));
            componentPropertiesDialog.BackgroundImage = img;
            componentPropertiesDialog.BackgroundImageLayout = ImageLayout.Stretch;

        }
        #endregion
    }
}
