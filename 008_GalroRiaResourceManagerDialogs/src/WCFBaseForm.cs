/*
 * Builds a shared dialog frame on an Office2007Form. A header panel docked at the top holds a bold
 * topic label, a word-wrapping description label and a 64x64 image read from the form's resources.
 * Derived dialogs run this constructor first, then adjust the header controls in their own layout
 * code.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace GalroRia.ResourceManager.Dialogs
{
    /// <summary>
    /// Base form of the WCF. Derive your forms from this form.
    /// </summary>
    public class WCFBaseForm : Office2007Form
    {
        /// <summary>
        /// Public so derived dialogs can replace the header text and resize it to their own width.
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblFormDescription;
        public DevComponents.DotNetBar.LabelX lblFromTopic;
        public System.Windows.Forms.PictureBox pBoxWCFImage;
        public DevComponents.DotNetBar.ItemPanel wcfHeadPanel;
        private System.ComponentModel.IContainer components = null;

        #region Constructors and Destructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public WCFBaseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dispose form...
        /// </summary>
        /// <param name="disposing">If true, managed resources are released.</param>
        protected override void Dispose(bool disposing)
        {
            // No code here assigns components, so it stays null and only the base dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Generated Code

        /// <summary>
        /// Base Form Design.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WCFBaseForm));
            this.wcfHeadPanel = new DevComponents.DotNetBar.ItemPanel();
            this.lblFormDescription = new DevComponents.DotNetBar.LabelX();
            this.lblFromTopic = new DevComponents.DotNetBar.LabelX();
            this.pBoxWCFImage = new System.Windows.Forms.PictureBox();
            this.wcfHeadPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.SuspendLayout();
            // 
            // wcfHeadPanel
            // 
            this.wcfHeadPanel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.wcfHeadPanel.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientAngle = 90;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.wcfHeadPanel.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.wcfHeadPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.DockSiteBackground;
            this.wcfHeadPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderRightWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderTopWidth = 1;
            this.wcfHeadPanel.Controls.Add(this.lblFormDescription);
            this.wcfHeadPanel.Controls.Add(this.lblFromTopic);
            this.wcfHeadPanel.Controls.Add(this.pBoxWCFImage);
            this.wcfHeadPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.wcfHeadPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.wcfHeadPanel.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.wcfHeadPanel.Location = new System.Drawing.Point(0, 0);
            this.wcfHeadPanel.Name = "wcfHeadPanel";
            this.wcfHeadPanel.Size = new System.Drawing.Size(692, 74);
            this.wcfHeadPanel.TabIndex = 0;
            this.wcfHeadPanel.Text = "itemPanel1";
            this.wcfHeadPanel.ThemeAware = true;
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Location = new System.Drawing.Point(21, 32);
            this.lblFormDescription.Name = "lblFormDescription";
            this.lblFormDescription.Size = new System.Drawing.Size(500, 35);
            this.lblFormDescription.TabIndex = 2;
            this.lblFormDescription.Text = "Form Descritption";
            this.lblFormDescription.WordWrap = true;
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.AutoSize = true;
            this.lblFromTopic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromTopic.Location = new System.Drawing.Point(21, 11);
            this.lblFromTopic.Name = "lblFromTopic";
            this.lblFromTopic.Size = new System.Drawing.Size(32, 14);
            this.lblFromTopic.TabIndex = 1;
            this.lblFromTopic.Text = "Topic";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pBoxWCFImage.Image = ((System.Drawing.Image)(resources.GetObject("pBoxWCFImage.Image")));
            this.pBoxWCFImage.Location = new System.Drawing.Point(617, 3);
            this.pBoxWCFImage.MaximumSize = new System.Drawing.Size(64, 64);
            this.pBoxWCFImage.Name = "pBoxWCFImage";
            this.pBoxWCFImage.Size = new System.Drawing.Size(64, 64);
            this.pBoxWCFImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxWCFImage.TabIndex = 0;
            this.pBoxWCFImage.TabStop = false;
            // 
            // WCFBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(692, 466);
            this.Controls.Add(this.wcfHeadPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "WCFBaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WCFBaseForm";
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
