namespace GalroRia.ResourceManager.Dialogs.en_US
{
    partial class DlgAbout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCopyRight = new DevComponents.DotNetBar.LabelX();
            this.gBLicenseInfo = new System.Windows.Forms.GroupBox();
            this.lblCompanyNameCaption = new DevComponents.DotNetBar.LabelX();
            this.lblUserNameCaption = new DevComponents.DotNetBar.LabelX();
            this.lblCompanyName = new DevComponents.DotNetBar.LabelX();
            this.lblUserName = new DevComponents.DotNetBar.LabelX();
            this.lblVersionNo = new DevComponents.DotNetBar.LabelX();
            this.lblWarning = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.gBProductInfo = new System.Windows.Forms.GroupBox();
            this.lblVersionNoCaption = new DevComponents.DotNetBar.LabelX();
            this.lblProductNameCaption = new DevComponents.DotNetBar.LabelX();
            this.lblProductName = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.gBLicenseInfo.SuspendLayout();
            this.gBProductInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Size = new System.Drawing.Size(360, 35);
            this.lblFormDescription.Tag = "TXT=THIS_DIALOG_PROVIDES_THE_0";
            this.lblFormDescription.Text = "THIS_DIALOG_PROVIDES_THE_0";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Size = new System.Drawing.Size(85, 14);
            this.lblFromTopic.Tag = "TXT=ABOUT_BOX_1";
            this.lblFromTopic.Text = "ABOUT_BOX_1";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(398, 3);
            // 
            // wcfHeadPanel
            // 
            this.wcfHeadPanel.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientAngle = 90;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Radial;
            this.wcfHeadPanel.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.wcfHeadPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.wcfHeadPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderRightWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderTopWidth = 1;
            this.wcfHeadPanel.Size = new System.Drawing.Size(467, 74);
            // 
            // lblCopyRight
            // 
            this.lblCopyRight.AutoSize = true;
            this.lblCopyRight.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyRight.Location = new System.Drawing.Point(14, 80);
            this.lblCopyRight.Name = "lblCopyRight";
            this.lblCopyRight.Size = new System.Drawing.Size(167, 14);
            this.lblCopyRight.TabIndex = 1;
            this.lblCopyRight.Tag = "TXT=COPYRIGHT_(C)_2008_TALVINIA_C_0";
            this.lblCopyRight.Text = "COPYRIGHT_(C)_2008_TALVINIA_C_0";
            this.lblCopyRight.WordWrap = true;
            // 
            // gBLicenseInfo
            // 
            this.gBLicenseInfo.BackColor = System.Drawing.Color.Transparent;
            this.gBLicenseInfo.Controls.Add(this.lblCompanyNameCaption);
            this.gBLicenseInfo.Controls.Add(this.lblUserNameCaption);
            this.gBLicenseInfo.Controls.Add(this.lblCompanyName);
            this.gBLicenseInfo.Controls.Add(this.lblUserName);
            this.gBLicenseInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gBLicenseInfo.Location = new System.Drawing.Point(14, 106);
            this.gBLicenseInfo.Name = "gBLicenseInfo";
            this.gBLicenseInfo.Size = new System.Drawing.Size(441, 100);
            this.gBLicenseInfo.TabIndex = 0;
            this.gBLicenseInfo.TabStop = false;
            this.gBLicenseInfo.Tag = "TXT=THIS_PRODUCT_IS_LICENSED_0";
            this.gBLicenseInfo.Text = "THIS_PRODUCT_IS_LICENSED_0";
            // 
            // lblCompanyNameCaption
            // 
            this.lblCompanyNameCaption.AutoSize = true;
            this.lblCompanyNameCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCompanyNameCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyNameCaption.Location = new System.Drawing.Point(8, 60);
            this.lblCompanyNameCaption.Name = "lblCompanyNameCaption";
            this.lblCompanyNameCaption.Size = new System.Drawing.Size(98, 14);
            this.lblCompanyNameCaption.TabIndex = 5;
            this.lblCompanyNameCaption.Tag = "TXT=COMPANY_NAME_0";
            this.lblCompanyNameCaption.Text = "COMPANY_NAME_0";
            // 
            // lblUserNameCaption
            // 
            this.lblUserNameCaption.AutoSize = true;
            this.lblUserNameCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblUserNameCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserNameCaption.Location = new System.Drawing.Point(10, 20);
            this.lblUserNameCaption.Name = "lblUserNameCaption";
            this.lblUserNameCaption.Size = new System.Drawing.Size(75, 14);
            this.lblUserNameCaption.TabIndex = 4;
            this.lblUserNameCaption.Tag = "TXT=USER_NAME_0";
            this.lblUserNameCaption.Text = "USER_NAME_0";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.lblCompanyName.Location = new System.Drawing.Point(112, 60);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(98, 14);
            this.lblCompanyName.TabIndex = 3;
            this.lblCompanyName.Tag = "TXT=COMPANY_NAME_0";
            this.lblCompanyName.Text = "COMPANY_NAME_0";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblUserName.Location = new System.Drawing.Point(112, 20);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(75, 14);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Tag = "TXT=USER_NAME_0";
            this.lblUserName.Text = "USER_NAME_0";
            // 
            // lblVersionNo
            // 
            this.lblVersionNo.AutoSize = true;
            this.lblVersionNo.BackColor = System.Drawing.Color.Transparent;
            this.lblVersionNo.Location = new System.Drawing.Point(112, 54);
            this.lblVersionNo.Name = "lblVersionNo";
            this.lblVersionNo.Size = new System.Drawing.Size(108, 14);
            this.lblVersionNo.TabIndex = 1;
            this.lblVersionNo.Tag = "TXT=VERSION_NUMBER_0";
            this.lblVersionNo.Text = "VERSION_NUMBER_0";
            // 
            // lblWarning
            // 
            this.lblWarning.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning.Location = new System.Drawing.Point(12, 313);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(360, 81);
            this.lblWarning.TabIndex = 3;
            this.lblWarning.Tag = "TXT=THIS_COMPUTER_PROGRAM_IS_0";
            this.lblWarning.Text = "THIS_COMPUTER_PROGRAM_IS_0";
            this.lblWarning.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblWarning.WordWrap = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(378, 371);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Tag = "TXT=OK_0";
            this.btnOK.Text = "OK_0";
            // 
            // gBProductInfo
            // 
            this.gBProductInfo.BackColor = System.Drawing.Color.Transparent;
            this.gBProductInfo.Controls.Add(this.lblVersionNoCaption);
            this.gBProductInfo.Controls.Add(this.lblProductNameCaption);
            this.gBProductInfo.Controls.Add(this.lblVersionNo);
            this.gBProductInfo.Controls.Add(this.lblProductName);
            this.gBProductInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gBProductInfo.Location = new System.Drawing.Point(14, 212);
            this.gBProductInfo.Name = "gBProductInfo";
            this.gBProductInfo.Size = new System.Drawing.Size(441, 95);
            this.gBProductInfo.TabIndex = 5;
            this.gBProductInfo.TabStop = false;
            this.gBProductInfo.Tag = "TXT=PRODUCT_INFORMATION_0";
            this.gBProductInfo.Text = "PRODUCT_INFORMATION_0";
            // 
            // lblVersionNoCaption
            // 
            this.lblVersionNoCaption.AutoSize = true;
            this.lblVersionNoCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblVersionNoCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersionNoCaption.Location = new System.Drawing.Point(10, 54);
            this.lblVersionNoCaption.Name = "lblVersionNoCaption";
            this.lblVersionNoCaption.Size = new System.Drawing.Size(108, 14);
            this.lblVersionNoCaption.TabIndex = 3;
            this.lblVersionNoCaption.Tag = "TXT=VERSION_NUMBER_0";
            this.lblVersionNoCaption.Text = "VERSION_NUMBER_0";
            // 
            // lblProductNameCaption
            // 
            this.lblProductNameCaption.AutoSize = true;
            this.lblProductNameCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblProductNameCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductNameCaption.Location = new System.Drawing.Point(8, 18);
            this.lblProductNameCaption.Name = "lblProductNameCaption";
            this.lblProductNameCaption.Size = new System.Drawing.Size(97, 14);
            this.lblProductNameCaption.TabIndex = 2;
            this.lblProductNameCaption.Tag = "TXT=PRODUCT_NAME_0";
            this.lblProductNameCaption.Text = "PRODUCT_NAME_0";
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.BackColor = System.Drawing.Color.Transparent;
            this.lblProductName.Location = new System.Drawing.Point(112, 18);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(97, 14);
            this.lblProductName.TabIndex = 0;
            this.lblProductName.Tag = "TXT=PRODUCT_NAME_0";
            this.lblProductName.Text = "PRODUCT_NAME_0";
            // 
            // DlgAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(467, 406);
            this.Controls.Add(this.gBProductInfo);
            this.Controls.Add(this.lblCopyRight);
            this.Controls.Add(this.gBLicenseInfo);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(475, 440);
            this.Name = "DlgAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=ABOUT_GALRORIA_0";
            this.Text = "ABOUT_GALRORIA_0";
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.lblWarning, 0);
            this.Controls.SetChildIndex(this.gBLicenseInfo, 0);
            this.Controls.SetChildIndex(this.lblCopyRight, 0);
            this.Controls.SetChildIndex(this.wcfHeadPanel, 0);
            this.Controls.SetChildIndex(this.gBProductInfo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.gBLicenseInfo.ResumeLayout(false);
            this.gBLicenseInfo.PerformLayout();
            this.gBProductInfo.ResumeLayout(false);
            this.gBProductInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DevComponents.DotNetBar.LabelX lblCopyRight;
        public System.Windows.Forms.GroupBox gBLicenseInfo;
        public DevComponents.DotNetBar.LabelX lblWarning;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.LabelX lblCompanyName;
        public DevComponents.DotNetBar.LabelX lblUserName;
        public DevComponents.DotNetBar.LabelX lblVersionNo;
        public System.Windows.Forms.GroupBox gBProductInfo;
        public DevComponents.DotNetBar.LabelX lblProductName;
        private DevComponents.DotNetBar.LabelX lblVersionNoCaption;
        private DevComponents.DotNetBar.LabelX lblProductNameCaption;
        private DevComponents.DotNetBar.LabelX lblCompanyNameCaption;
        private DevComponents.DotNetBar.LabelX lblUserNameCaption;
    }
}
