namespace GalroRia.ResourceManager.Dialogs.en_US
{
    partial class DlgCompletingSystemAssistant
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
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.btnPrivious = new DevComponents.DotNetBar.ButtonX();
            this.btnCompleted = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Size = new System.Drawing.Size(155, 35);
            this.lblFormDescription.Tag = "TXT=GALRORIA_0";
            this.lblFormDescription.Text = "GALRORIA_0";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Size = new System.Drawing.Size(117, 14);
            this.lblFromTopic.Tag = "TXT=GALRORIA_0";
            this.lblFromTopic.Text = "GALRORIA_0";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(338, 2);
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
            this.wcfHeadPanel.Size = new System.Drawing.Size(409, 71);
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(0, 77);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(403, 78);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Tag = "TXT=SYSTEM_ASSISTANT_IS_COMPL_0";
            this.lblMessage.Text = "SYSTEM_ASSISTANT_IS_COMPL_0";
            this.lblMessage.WordWrap = true;
            // 
            // btnPrivious
            // 
            this.btnPrivious.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrivious.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPrivious.Location = new System.Drawing.Point(252, 161);
            this.btnPrivious.Name = "btnPrivious";
            this.btnPrivious.Size = new System.Drawing.Size(75, 23);
            this.btnPrivious.TabIndex = 7;
            this.btnPrivious.Tag = "TXT=PREVIOUS_0";
            this.btnPrivious.Text = "PREVIOUS_0";
            // 
            // btnCompleted
            // 
            this.btnCompleted.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCompleted.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCompleted.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCompleted.Location = new System.Drawing.Point(333, 161);
            this.btnCompleted.Name = "btnCompleted";
            this.btnCompleted.Size = new System.Drawing.Size(75, 23);
            this.btnCompleted.TabIndex = 8;
            this.btnCompleted.Tag = "TXT=COMPLETED_0";
            this.btnCompleted.Text = "COMPLETED_0";
            // 
            // DlgCompletingSystemAssistant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 186);
            this.Controls.Add(this.btnPrivious);
            this.Controls.Add(this.btnCompleted);
            this.Controls.Add(this.lblMessage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgCompletingSystemAssistant";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=GALRORIA_0";
            this.Text = "GALRORIA_0";
            this.Controls.SetChildIndex(this.wcfHeadPanel, 0);
            this.Controls.SetChildIndex(this.lblMessage, 0);
            this.Controls.SetChildIndex(this.btnCompleted, 0);
            this.Controls.SetChildIndex(this.btnPrivious, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.LabelX lblMessage;
        public DevComponents.DotNetBar.ButtonX btnPrivious;
        public DevComponents.DotNetBar.ButtonX btnCompleted;
    }
}
