#region DLL Added to the Project
using DevComponents.DotNetBar;
#endregion

namespace GalroRia.ResourceManager.Dialogs.en_US
{
    /// <summary>
    /// Options Formulaire
    /// </summary>
    public class DlgOptionSettings : WCFBaseForm
    {
        #region Private Variables
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor & Destructor
        public DlgOptionSettings()
        {
            InitializeComponent();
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
            this.lblDefaultPath = new DevComponents.DotNetBar.LabelX();
            this.DefaultPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDefaultPath = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Size = new System.Drawing.Size(283, 35);
            this.lblFormDescription.Tag = "TXT=THIS_DIALOG_SET_THE_DEFAU_0";
            this.lblFormDescription.Text = "THIS_DIALOG_SET_THE_DEFAU_0";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Size = new System.Drawing.Size(68, 14);
            this.lblFromTopic.Tag = "TXT=OPTIONS_1";
            this.lblFromTopic.Text = "OPTIONS_1";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(308, 3);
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
            this.wcfHeadPanel.Size = new System.Drawing.Size(377, 74);
            // 
            // lblDefaultPath
            // 
            this.lblDefaultPath.BackColor = System.Drawing.Color.Transparent;
            this.lblDefaultPath.Location = new System.Drawing.Point(0, 80);
            this.lblDefaultPath.Name = "lblDefaultPath";
            this.lblDefaultPath.Size = new System.Drawing.Size(114, 23);
            this.lblDefaultPath.TabIndex = 0;
            this.lblDefaultPath.Tag = "TXT=DEFAULT_PATH_0";
            this.lblDefaultPath.Text = "DEFAULT_PATH_0:";
            // 
            // DefaultPath
            // 
            this.DefaultPath.BackColor = System.Drawing.SystemColors.Window;
            this.DefaultPath.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Center;
            this.DefaultPath.Border.Class = "TextBoxBorder";
            this.DefaultPath.Location = new System.Drawing.Point(0, 109);
            this.DefaultPath.Name = "DefaultPath";
            this.DefaultPath.ReadOnly = true;
            this.DefaultPath.Size = new System.Drawing.Size(338, 21);
            this.DefaultPath.TabIndex = 1;
            // 
            // btnDefaultPath
            // 
            this.btnDefaultPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDefaultPath.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnDefaultPath.Location = new System.Drawing.Point(344, 109);
            this.btnDefaultPath.Name = "btnDefaultPath";
            this.btnDefaultPath.Size = new System.Drawing.Size(30, 21);
            this.btnDefaultPath.TabIndex = 3;
            this.btnDefaultPath.Text = "...";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnOK.Location = new System.Drawing.Point(220, 138);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Tag = "TXT=OK_0";
            this.btnOK.Text = "OK_0";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(301, 138);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // DlgOptionSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(377, 166);
            this.Controls.Add(this.lblDefaultPath);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.DefaultPath);
            this.Controls.Add(this.btnDefaultPath);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(385, 200);
            this.Name = "DlgOptionSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=OPTIONS_1";
            this.Text = "OPTIONS_1";
            this.Controls.SetChildIndex(this.btnDefaultPath, 0);
            this.Controls.SetChildIndex(this.DefaultPath, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.lblDefaultPath, 0);
            this.Controls.SetChildIndex(this.wcfHeadPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Controls
        private DevComponents.DotNetBar.LabelX lblDefaultPath;
        public DevComponents.DotNetBar.Controls.TextBoxX DefaultPath;
        public DevComponents.DotNetBar.ButtonX btnDefaultPath;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        #endregion
    }
}
