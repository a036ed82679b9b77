#region DLL Added to the Project
using DevComponents.DotNetBar;
#endregion

namespace GalroRia.ResourceManager.Dialogs.en_US
{
    public class DlgConfirmationForReadOnly : WCFBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        public DlgConfirmationForReadOnly()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMessageForReadOnly = new DevComponents.DotNetBar.LabelX();
            this.btnReadOnly = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Size = new System.Drawing.Size(224, 35);
            this.lblFormDescription.Tag = "TXT=CONFIRMATION_FOR_FILE_IS_0";
            this.lblFormDescription.Text = "CONFIRMATION_FOR_FILE_IS_0";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Size = new System.Drawing.Size(205, 14);
            this.lblFromTopic.Tag = "TXT=CONFIRMATION_FOR_READONLY_0";
            this.lblFromTopic.Text = "CONFIRMATION_FOR_READONLY_0";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(275, 4);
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
            this.wcfHeadPanel.Size = new System.Drawing.Size(347, 74);
            // 
            // lblMessageForReadOnly
            // 
            this.lblMessageForReadOnly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageForReadOnly.Location = new System.Drawing.Point(0, 80);
            this.lblMessageForReadOnly.Name = "lblMessageForReadOnly";
            this.lblMessageForReadOnly.Size = new System.Drawing.Size(346, 35);
            this.lblMessageForReadOnly.TabIndex = 3;
            this.lblMessageForReadOnly.Text = "Message For ReadOnly";
            this.lblMessageForReadOnly.WordWrap = true;
            // 
            // btnReadOnly
            // 
            this.btnReadOnly.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReadOnly.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnReadOnly.Location = new System.Drawing.Point(188, 126);
            this.btnReadOnly.Name = "btnReadOnly";
            this.btnReadOnly.Size = new System.Drawing.Size(75, 23);
            this.btnReadOnly.TabIndex = 5;
            this.btnReadOnly.Tag = "TXT=READONLY_0";
            this.btnReadOnly.Text = "READONLY_0";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(269, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // DlgConfirmationForReadOnly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(347, 152);
            this.Controls.Add(this.btnReadOnly);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMessageForReadOnly);
            this.MinimumSize = new System.Drawing.Size(355, 186);
            this.Name = "DlgConfirmationForReadOnly";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=CONFIRMATION_FOR_READONLY_0";
            this.Text = "CONFIRMATION_FOR_READONLY_0";
            this.Controls.SetChildIndex(this.wcfHeadPanel, 0);
            this.Controls.SetChildIndex(this.lblMessageForReadOnly, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnReadOnly, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        public DevComponents.DotNetBar.LabelX lblMessageForReadOnly;
        public DevComponents.DotNetBar.ButtonX btnReadOnly;
        public DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
