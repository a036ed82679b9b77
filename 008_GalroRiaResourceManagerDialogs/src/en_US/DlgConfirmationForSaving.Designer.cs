namespace GalroRia.ResourceManager.Dialogs.en_US
{
    /// <summary>
    /// Asks whether the listed system configurations are saved before closing (Yes, No or Cancel).
    /// </summary>
    public class DlgConfirmationForSaving : WCFBaseForm
    {
        public DlgConfirmationForSaving()
        {
            InitializeComponent();
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.lblModifiedContents = new DevComponents.DotNetBar.LabelX();
            this.lstModifiedContents = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.btnYes = new DevComponents.DotNetBar.ButtonX();
            this.btnNo = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Location = new System.Drawing.Point(3, 23);
            this.lblFormDescription.Size = new System.Drawing.Size(240, 44);
            this.lblFormDescription.Tag = "TXT=DO_YOU_WANT_TO_SAVE_THE_CHANGES_0";
            this.lblFormDescription.Text = "DO_YOU_WANT_TO_SAVE_THE_CHANGES_0";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Location = new System.Drawing.Point(3, 3);
            this.lblFromTopic.Size = new System.Drawing.Size(153, 14);
            this.lblFromTopic.Tag = "TXT=CONFIRMATION_FOR_SAVING_0";
            this.lblFromTopic.Text = "CONFIRMATION_FOR_SAVING_0";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(249, 3);
            // 
            // wcfHeadPanel
            // 
            this.wcfHeadPanel.Size = new System.Drawing.Size(320, 74);
            // 
            // lblModifiedContents
            // 
            this.lblModifiedContents.BackColor = System.Drawing.Color.Transparent;
            this.lblModifiedContents.Location = new System.Drawing.Point(4, 80);
            this.lblModifiedContents.Name = "lblModifiedContents";
            this.lblModifiedContents.Size = new System.Drawing.Size(312, 18);
            this.lblModifiedContents.TabIndex = 4;
            this.lblModifiedContents.Tag = "TXT=MODIFIED_CONTENTS_0";
            this.lblModifiedContents.Text = "MODIFIED_CONTENTS_0";
            // 
            // lstModifiedContents
            // 
            this.lstModifiedContents.Border.Class = "ListViewBorder";
            this.lstModifiedContents.Location = new System.Drawing.Point(4, 100);
            this.lstModifiedContents.Name = "lstModifiedContents";
            this.lstModifiedContents.Size = new System.Drawing.Size(312, 110);
            this.lstModifiedContents.TabIndex = 3;
            this.lstModifiedContents.UseCompatibleStateImageBehavior = false;
            this.lstModifiedContents.View = System.Windows.Forms.View.List;
            // 
            // btnYes
            // 
            this.btnYes.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnYes.Location = new System.Drawing.Point(79, 218);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 0;
            this.btnYes.Tag = "TXT=YES_1";
            this.btnYes.Text = "YES_1";
            // 
            // btnNo
            // 
            this.btnNo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNo.Location = new System.Drawing.Point(160, 218);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 1;
            this.btnNo.Tag = "TXT=NO_0";
            this.btnNo.Text = "NO_0";
            // 
            // btnCancel
            // 
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(241, 218);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // DlgConfirmationForSaving
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 248);
            this.Controls.Add(this.lblModifiedContents);
            this.Controls.Add(this.lstModifiedContents);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgConfirmationForSaving";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=CONFIRMATION_FOR_SAVING_0";
            this.Text = "CONFIRMATION_FOR_SAVING_0";
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public DevComponents.DotNetBar.LabelX lblModifiedContents;
        public DevComponents.DotNetBar.Controls.ListViewEx lstModifiedContents;
        public DevComponents.DotNetBar.ButtonX btnYes;
        public DevComponents.DotNetBar.ButtonX btnNo;
        public DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
