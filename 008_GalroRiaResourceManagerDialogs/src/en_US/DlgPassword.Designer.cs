#region DLL Added to the Project
using DevComponents.DotNetBar;
#endregion

namespace GalroRia.ResourceManager.Dialogs.en_US
{
    /// <summary>
    /// Password Input Formulaire
    /// </summary>
    public class DlgPassword : WCFBaseForm
    {
        #region Private Variables
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor & Destructor

        public DlgPassword()
        {
            InitializeComponent();
        }

        private void DlgPassword_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the dialog.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

        private void InitializeComponent()
        {
            this.lblNewPassword = new DevComponents.DotNetBar.LabelX();
            this.lblConfirmPassword = new DevComponents.DotNetBar.LabelX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.txtNewPasswordText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtConfirmPasswordText = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Location = new System.Drawing.Point(4, 23);
            this.lblFormDescription.Size = new System.Drawing.Size(211, 44);
            this.lblFormDescription.Tag = "TXT=THIS_DIALOG_SETS_PASSWORD_0";
            this.lblFormDescription.Text = "THIS_DIALOG_SETS_PASSWORD_0";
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
            this.wcfHeadPanel.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientAngle = 90;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.wcfHeadPanel.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.wcfHeadPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuBorder;
            this.wcfHeadPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderRightWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderTopWidth = 1;
            this.wcfHeadPanel.Size = new System.Drawing.Size(292, 74);
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblNewPassword.Location = new System.Drawing.Point(0, 80);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new System.Drawing.Size(105, 14);
            this.lblNewPassword.TabIndex = 0;
            this.lblNewPassword.Tag = "TXT=NEW_PASSWORD_0";
            this.lblNewPassword.Text = "NEW_PASSWORD_0:";
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblConfirmPassword.Location = new System.Drawing.Point(0, 127);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(128, 14);
            this.lblConfirmPassword.TabIndex = 1;
            this.lblConfirmPassword.Tag = "TXT=CONFIRM_PASSWORD_0";
            this.lblConfirmPassword.Text = "CONFIRM_PASSWORD_0:";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnOk.Location = new System.Drawing.Point(134, 174);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Tag = "TXT=OK_0";
            this.btnOk.Text = "OK_0";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(215, 174);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // txtNewPasswordText
            // 
            this.txtNewPasswordText.Border.Class = "TextBoxBorder";
            this.txtNewPasswordText.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.txtNewPasswordText.FocusHighlightEnabled = true;
            this.txtNewPasswordText.Location = new System.Drawing.Point(0, 100);
            this.txtNewPasswordText.MaxLength = 15;
            this.txtNewPasswordText.Name = "txtNewPasswordText";
            this.txtNewPasswordText.PasswordChar = '*';
            this.txtNewPasswordText.Size = new System.Drawing.Size(290, 21);
            this.txtNewPasswordText.TabIndex = 0;
            // 
            // txtConfirmPasswordText
            // 
            this.txtConfirmPasswordText.Border.Class = "TextBoxBorder";
            this.txtConfirmPasswordText.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.txtConfirmPasswordText.Location = new System.Drawing.Point(0, 147);
            this.txtConfirmPasswordText.MaxLength = 15;
            this.txtConfirmPasswordText.Name = "txtConfirmPasswordText";
            this.txtConfirmPasswordText.PasswordChar = '*';
            this.txtConfirmPasswordText.Size = new System.Drawing.Size(290, 21);
            this.txtConfirmPasswordText.TabIndex = 1;
            // 
            // DlgPassword
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 201);
            this.Controls.Add(this.lblNewPassword);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtNewPasswordText);
            this.Controls.Add(this.txtConfirmPasswordText);
            this.Controls.Add(this.lblConfirmPassword);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 235);
            this.Name = "DlgPassword";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=ENTER_PASSWORD_0";
            this.Text = "ENTER_PASSWORD_0";
            this.Load += new System.EventHandler(this.DlgPassword_Load);
            this.Controls.SetChildIndex(this.lblConfirmPassword, 0);
            this.Controls.SetChildIndex(this.txtConfirmPasswordText, 0);
            this.Controls.SetChildIndex(this.txtNewPasswordText, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.lblNewPassword, 0);
            this.Controls.SetChildIndex(this.wcfHeadPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Private Controls
        public DevComponents.DotNetBar.LabelX lblNewPassword;
        public DevComponents.DotNetBar.LabelX lblConfirmPassword;
        public DevComponents.DotNetBar.ButtonX btnOk;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.Controls.TextBoxX txtNewPasswordText;
        public DevComponents.DotNetBar.Controls.TextBoxX txtConfirmPasswordText;
        #endregion
    }
}
