namespace GalroRia.ResourceManager.Dialogs.en_US
{
    /// <summary>
    /// Name and picture file of a picture component; the file box only shows the chosen file, which
    /// is picked with the browse button.
    /// </summary>
    public class DlgEditPictureComponent : WCFBaseForm
    {
        public DlgEditPictureComponent()
        {
            InitializeComponent();
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.lblComponentName = new DevComponents.DotNetBar.LabelX();
            this.ComponentName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFiles = new DevComponents.DotNetBar.LabelX();
            this.cmbFiles = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnBrowseProgramFile = new DevComponents.DotNetBar.ButtonX();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Location = new System.Drawing.Point(3, 23);
            this.lblFormDescription.Size = new System.Drawing.Size(240, 44);
            this.lblFormDescription.Tag = "TXT=YOU_CAN_USE_THIS_DIALOG_TO_SET_THE_PICTURE_0";
            this.lblFormDescription.Text = "YOU_CAN_USE_THIS_DIALOG_TO_SET_THE_PICTURE_0";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Location = new System.Drawing.Point(3, 3);
            this.lblFromTopic.Size = new System.Drawing.Size(200, 14);
            this.lblFromTopic.Tag = "TXT=COMPONENT_PROPERTIES_FOR_5";
            this.lblFromTopic.Text = "COMPONENT_PROPERTIES_FOR_5";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(249, 3);
            // 
            // wcfHeadPanel
            // 
            this.wcfHeadPanel.Size = new System.Drawing.Size(320, 74);
            // 
            // lblComponentName
            // 
            this.lblComponentName.BackColor = System.Drawing.Color.Transparent;
            this.lblComponentName.Location = new System.Drawing.Point(4, 78);
            this.lblComponentName.Name = "lblComponentName";
            this.lblComponentName.Size = new System.Drawing.Size(312, 18);
            this.lblComponentName.TabIndex = 6;
            this.lblComponentName.Tag = "TXT=COMPONENT_NAME_2";
            this.lblComponentName.Text = "COMPONENT_NAME_2";
            // 
            // ComponentName
            // 
            this.ComponentName.Border.Class = "TextBoxBorder";
            this.ComponentName.Location = new System.Drawing.Point(4, 98);
            this.ComponentName.MaxLength = 50;
            this.ComponentName.Name = "ComponentName";
            this.ComponentName.Size = new System.Drawing.Size(312, 21);
            this.ComponentName.TabIndex = 0;
            // 
            // lblFiles
            // 
            this.lblFiles.BackColor = System.Drawing.Color.Transparent;
            this.lblFiles.Location = new System.Drawing.Point(4, 124);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new System.Drawing.Size(312, 18);
            this.lblFiles.TabIndex = 7;
            this.lblFiles.Tag = "TXT=PICTURE_FILE_0";
            this.lblFiles.Text = "PICTURE_FILE_0";
            // 
            // cmbFiles
            // 
            this.cmbFiles.FormattingEnabled = true;
            this.cmbFiles.Location = new System.Drawing.Point(4, 144);
            this.cmbFiles.Name = "cmbFiles";
            this.cmbFiles.Size = new System.Drawing.Size(231, 20);
            this.cmbFiles.TabIndex = 1;
            // 
            // btnBrowseProgramFile
            // 
            this.btnBrowseProgramFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowseProgramFile.Location = new System.Drawing.Point(241, 143);
            this.btnBrowseProgramFile.Name = "btnBrowseProgramFile";
            this.btnBrowseProgramFile.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseProgramFile.TabIndex = 2;
            this.btnBrowseProgramFile.Tag = "TXT=BROWSE_0";
            this.btnBrowseProgramFile.Text = "BROWSE_0";
            // 
            // picBox
            // 
            this.picBox.BackColor = System.Drawing.Color.White;
            this.picBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBox.Location = new System.Drawing.Point(4, 172);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(312, 120);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox.TabIndex = 8;
            this.picBox.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(160, 300);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Tag = "TXT=OK_0";
            this.btnOK.Text = "OK_0";
            // 
            // btnCancel
            // 
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(241, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // DlgEditPictureComponent
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 330);
            this.Controls.Add(this.lblComponentName);
            this.Controls.Add(this.ComponentName);
            this.Controls.Add(this.lblFiles);
            this.Controls.Add(this.cmbFiles);
            this.Controls.Add(this.btnBrowseProgramFile);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgEditPictureComponent";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=COMPONENT_PROPERTIES_FOR_5";
            this.Text = "COMPONENT_PROPERTIES_FOR_5";
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public DevComponents.DotNetBar.LabelX lblComponentName;
        public DevComponents.DotNetBar.Controls.TextBoxX ComponentName;
        public DevComponents.DotNetBar.LabelX lblFiles;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbFiles;
        public DevComponents.DotNetBar.ButtonX btnBrowseProgramFile;
        public System.Windows.Forms.PictureBox picBox;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
