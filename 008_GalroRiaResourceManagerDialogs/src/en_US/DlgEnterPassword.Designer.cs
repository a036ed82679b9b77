namespace GalroRia.ResourceManager.Dialogs.en_US
{
    /// <summary>
    /// Asks for the password of a protected system configuration; OK does not close the dialog by
    /// itself, so the handler can keep it open after a wrong password.
    /// </summary>
    public class DlgEnterPassword : WCFBaseForm
    {
        public DlgEnterPassword()
        {
            InitializeComponent();
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.lblPassword = new DevComponents.DotNetBar.LabelX();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Location = new System.Drawing.Point(4, 23);
            this.lblFormDescription.Size = new System.Drawing.Size(211, 44);
            this.lblFormDescription.Tag = "TXT=THIS_SYSTEM_CONFIGURATION_IS_PROTECTED_0";
            this.lblFormDescription.Text = "THIS_SYSTEM_CONFIGURATION_IS_PROTECTED_0";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Location = new System.Drawing.Point(3, 3);
            this.lblFromTopic.Size = new System.Drawing.Size(125, 14);
            this.lblFromTopic.Tag = "TXT=ENTER_PASSWORD_0";
            this.lblFromTopic.Text = "ENTER_PASSWORD_0";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(221, 3);
            // 
            // wcfHeadPanel
            // 
            this.wcfHeadPanel.Size = new System.Drawing.Size(292, 74);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.Location = new System.Drawing.Point(0, 80);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(105, 14);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Tag = "TXT=PASSWORD_0";
            this.lblPassword.Text = "PASSWORD_0";
            // 
            // txtPassword
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.txtPassword.FocusHighlightEnabled = true;
            this.txtPassword.Location = new System.Drawing.Point(0, 100);
            this.txtPassword.MaxLength = 15;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(290, 21);
            this.txtPassword.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnOK.Location = new System.Drawing.Point(134, 127);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Tag = "TXT=OK_0";
            this.btnOK.Text = "OK_0";
            // 
            // btnCancel
            // 
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(215, 127);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // DlgEnterPassword
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 154);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgEnterPassword";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=ENTER_PASSWORD_0";
            this.Text = "ENTER_PASSWORD_0";
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public DevComponents.DotNetBar.LabelX lblPassword;
        public DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
