/*
 * Subclasses the en_US DlgSystemTemplate; on construction it re-applies text-box borders, label
 * size, image position, header-panel gradient and client size to the inherited controls.
 */
using DevComponents.DotNetBar;
using GalroRia.ResourceManager.Dialogs.en_US;

namespace GalroRia.ResourceManager.Dialogs.ja_JP
{
    public class DlgSystemTemplate_ja_JP : DlgSystemTemplate
    {
        #region Fields (1) 

        private System.ComponentModel.IContainer components = null;

        #endregion Fields 

        #region Constructors (1) 

        public DlgSystemTemplate_ja_JP()
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (2) 

        // Protected Methods (1) 

        protected override void Dispose(bool disposing)
        {
            // Only the disposing path frees the container; base.Dispose still runs last so the
            // inherited controls are released too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Private Methods (1) 

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.Preview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDetails
            // 
            this.txtDetails.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtDetails.Border.BorderBottomWidth = 5;
            this.txtDetails.Border.BorderColor = System.Drawing.SystemColors.ControlText;
            this.txtDetails.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtDetails.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtDetails.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtDetails.Border.Class = "TextBoxBorder";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Size = new System.Drawing.Size(174, 14);
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(371, 3);
            // 
            // wcfHeadPanel
            // 
            this.wcfHeadPanel.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientAngle = 90;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Radial;
            this.wcfHeadPanel.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.wcfHeadPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.wcfHeadPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderRightWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderTopWidth = 1;
            // 
            // DlgSystemTemplate_ja_JP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 349);
            this.Name = "DlgSystemTemplate_ja_JP";
            ((System.ComponentModel.ISupportInitialize)(this.Preview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Methods 
    }
}
