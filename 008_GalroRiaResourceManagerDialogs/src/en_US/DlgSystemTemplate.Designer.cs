namespace GalroRia.ResourceManager.Dialogs.en_US
{
    /// <summary>
    /// Lists the system templates with the details and preview of the selected one; OK stays
    /// disabled until a template is selected.
    /// </summary>
    public class DlgSystemTemplate : WCFBaseForm
    {
        public DlgSystemTemplate()
        {
            InitializeComponent();
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.lblTemplates = new DevComponents.DotNetBar.LabelX();
            this.lstTemplates = new System.Windows.Forms.ListBox();
            this.lblPreview = new DevComponents.DotNetBar.LabelX();
            this.Preview = new System.Windows.Forms.PictureBox();
            this.lblDetails = new DevComponents.DotNetBar.LabelX();
            this.txtDetails = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnManual = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.Preview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Location = new System.Drawing.Point(3, 23);
            this.lblFormDescription.Size = new System.Drawing.Size(360, 44);
            this.lblFormDescription.Tag = "TXT=YOU_CAN_SELECT_A_TEMPLATE_0";
            this.lblFormDescription.Text = "YOU_CAN_SELECT_A_TEMPLATE_0";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Location = new System.Drawing.Point(3, 3);
            this.lblFromTopic.Size = new System.Drawing.Size(174, 14);
            this.lblFromTopic.Tag = "TXT=SELECT_SYSTEM_TEMPLATE_0";
            this.lblFromTopic.Text = "SELECT_SYSTEM_TEMPLATE_0";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(371, 3);
            // 
            // wcfHeadPanel
            // 
            this.wcfHeadPanel.Size = new System.Drawing.Size(438, 74);
            // 
            // lblTemplates
            // 
            this.lblTemplates.BackColor = System.Drawing.Color.Transparent;
            this.lblTemplates.Location = new System.Drawing.Point(4, 78);
            this.lblTemplates.Name = "lblTemplates";
            this.lblTemplates.Size = new System.Drawing.Size(200, 18);
            this.lblTemplates.TabIndex = 5;
            this.lblTemplates.Tag = "TXT=TEMPLATES_0";
            this.lblTemplates.Text = "TEMPLATES_0";
            // 
            // lstTemplates
            // 
            this.lstTemplates.FormattingEnabled = true;
            this.lstTemplates.Location = new System.Drawing.Point(4, 98);
            this.lstTemplates.Name = "lstTemplates";
            this.lstTemplates.Size = new System.Drawing.Size(200, 147);
            this.lstTemplates.TabIndex = 0;
            // 
            // lblPreview
            // 
            this.lblPreview.BackColor = System.Drawing.Color.Transparent;
            this.lblPreview.Location = new System.Drawing.Point(212, 78);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(222, 18);
            this.lblPreview.TabIndex = 6;
            this.lblPreview.Tag = "TXT=PREVIEW_0";
            this.lblPreview.Text = "PREVIEW_0";
            // 
            // Preview
            // 
            this.Preview.BackColor = System.Drawing.Color.White;
            this.Preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Preview.Location = new System.Drawing.Point(212, 98);
            this.Preview.Name = "Preview";
            this.Preview.Size = new System.Drawing.Size(222, 147);
            this.Preview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Preview.TabIndex = 7;
            this.Preview.TabStop = false;
            // 
            // lblDetails
            // 
            this.lblDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblDetails.Location = new System.Drawing.Point(4, 249);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(200, 18);
            this.lblDetails.TabIndex = 8;
            this.lblDetails.Tag = "TXT=DETAILS_0";
            this.lblDetails.Text = "DETAILS_0";
            // 
            // txtDetails
            // 
            this.txtDetails.Border.Class = "TextBoxBorder";
            this.txtDetails.Location = new System.Drawing.Point(4, 269);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDetails.Size = new System.Drawing.Size(430, 45);
            this.txtDetails.TabIndex = 1;
            // 
            // btnManual
            // 
            this.btnManual.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnManual.Location = new System.Drawing.Point(4, 320);
            this.btnManual.Name = "btnManual";
            this.btnManual.Size = new System.Drawing.Size(75, 23);
            this.btnManual.TabIndex = 4;
            this.btnManual.Tag = "TXT=MANUAL_0";
            this.btnManual.Text = "MANUAL_0";
            // 
            // btnOK
            // 
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(278, 320);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "TXT=OK_0";
            this.btnOK.Text = "OK_0";
            // 
            // btnCancel
            // 
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(359, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // DlgSystemTemplate
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(438, 349);
            this.Controls.Add(this.lblTemplates);
            this.Controls.Add(this.lstTemplates);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.Preview);
            this.Controls.Add(this.lblDetails);
            this.Controls.Add(this.txtDetails);
            this.Controls.Add(this.btnManual);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSystemTemplate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=SELECT_SYSTEM_TEMPLATE_0";
            this.Text = "SELECT_SYSTEM_TEMPLATE_0";
            ((System.ComponentModel.ISupportInitialize)(this.Preview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public DevComponents.DotNetBar.LabelX lblTemplates;
        public System.Windows.Forms.ListBox lstTemplates;
        public DevComponents.DotNetBar.LabelX lblPreview;
        public System.Windows.Forms.PictureBox Preview;
        public DevComponents.DotNetBar.LabelX lblDetails;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDetails;
        public DevComponents.DotNetBar.ButtonX btnManual;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
