/*
 * Text-component editing dialog built on the base frame. It narrows the header to 466 pixels and
 * moves the image to x=398. A single tab holds a rich text box and a name box capped at 50
 * characters, with Font, OK and Cancel buttons below. Minimum and maximum size are both 474x480,
 * so the window cannot be resized, and only Cancel sets a DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace GalroRia.ResourceManager.Dialogs.en_US
{
    public class DlgEditTextComponent : WCFBaseForm
    {
        public DevComponents.DotNetBar.TabControl tabControl2;
        private TabControlPanel tbcComponents;
        public RichTextBox textBox;
        private LabelX lblComponentName;
        private LabelX lblTypeNo;
        public TabItem ComponentsTab;
        public ButtonX btnCancel;
        public ButtonX btnOK;
        public TextBoxX ComponentName;
        public ButtonX btnFont;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// base() runs first and creates the header controls this layout resizes. The tab Tag is
        /// set afterwards because ComponentsTab only exists once InitializeComponent has run.
        /// </summary>
        public DlgEditTextComponent() : base() 
        {
            // Needed for proper Resource Support.
            InitializeComponent();

            // Set TAG for initial widget on tabs.
            ComponentsTab.Tag = "TXT=COMPONENT_0";
        }

        /// <summary>
        /// Dispose form...
        /// </summary>
        /// <param name="disposing">If true, managed resources are released.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Generated Code


        /// <summary>
        /// Text component form layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tbcComponents = new DevComponents.DotNetBar.TabControlPanel();
            this.textBox = new System.Windows.Forms.RichTextBox();
            this.lblComponentName = new DevComponents.DotNetBar.LabelX();
            this.ComponentName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblTypeNo = new DevComponents.DotNetBar.LabelX();
            this.ComponentsTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.btnFont = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tbcComponents.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Size = new System.Drawing.Size(371, 35);
            this.lblFormDescription.Tag = "TXT=YOU_CAN_USE_THIS_TEXT_DIALOG_0";
            this.lblFormDescription.Text = "YOU_CAN_USE_THIS_TEXT_DIALOG_0";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Size = new System.Drawing.Size(202, 16);
            this.lblFromTopic.Tag = "TXT=TEXT_COMPONENT_PROPERTIES_0";
            this.lblFromTopic.Text = "TEXT_COMPONENT_PROPERTIES_0";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(398, 3);
            // 
            // wcfHeadPanel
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
            this.wcfHeadPanel.Size = new System.Drawing.Size(466, 74);
            // 
            // tabControl2
            // 
            this.tabControl2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tabControl2.CanReorderTabs = true;
            this.tabControl2.Controls.Add(this.tbcComponents);
            this.tabControl2.Location = new System.Drawing.Point(3, 82);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl2.SelectedTabIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(460, 331);
            this.tabControl2.Style = DevComponents.DotNetBar.eTabStripStyle.Metro;
            this.tabControl2.TabIndex = 5;
            this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.MultilineSizeToFit;
            this.tabControl2.Tabs.Add(this.ComponentsTab);
            this.tabControl2.TabStop = false;
            this.tabControl2.Tag = "TXT=COMPONENT_PROPERTIES_FOR_0";
            // 
            // tbcComponents
            // 
            this.tbcComponents.Controls.Add(this.textBox);
            this.tbcComponents.Controls.Add(this.lblTypeNo);
            this.tbcComponents.Controls.Add(this.lblComponentName);
            this.tbcComponents.Controls.Add(this.ComponentName);
            this.tbcComponents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcComponents.Location = new System.Drawing.Point(0, 22);
            this.tbcComponents.Name = "tbcComponents";
            this.tbcComponents.Padding = new System.Windows.Forms.Padding(1);
            this.tbcComponents.Size = new System.Drawing.Size(460, 309);
            // 
            // 
            // 
            this.tbcComponents.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253,253,254);
            this.tbcComponents.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157,188,227);
            this.tbcComponents.Style.Border = DevComponents.DotNetBar.eBorderType.Single;
            this.tbcComponents.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146,165,199);
            this.tbcComponents.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom));
            this.tbcComponents.Style.GradientAngle = 90;
            this.tbcComponents.TabIndex = 0;
            this.tbcComponents.TabItem = this.ComponentsTab;
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(9, 26);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(442, 274);
            this.textBox.TabIndex = 29;
            this.textBox.Text = "";
            // 
            // lblComponentName
            // 
            this.lblComponentName.AutoSize = true;
            this.lblComponentName.BackColor = System.Drawing.Color.Transparent;
            this.lblComponentName.ForeColor = System.Drawing.Color.Black;
            this.lblComponentName.Location = new System.Drawing.Point(18, 137);
            this.lblComponentName.Name = "lblComponentName";
            this.lblComponentName.Size = new System.Drawing.Size(113, 16);
            this.lblComponentName.TabIndex = 26;
            this.lblComponentName.Tag = "TXT=COMPONENT_NAME_2";
            this.lblComponentName.Text = "COMPONENT_NAME_2";
            // 
            // ComponentName
            // 
            this.ComponentName.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ComponentName.Border.BorderBottomWidth = 5;
            this.ComponentName.Border.BorderColor = System.Drawing.SystemColors.ControlText;
            this.ComponentName.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ComponentName.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ComponentName.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ComponentName.Border.Class = "TextBoxBorder";
            this.ComponentName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComponentName.Location = new System.Drawing.Point(18, 155);
            this.ComponentName.MaxLength = 50;
            this.ComponentName.Name = "ComponentName";
            this.ComponentName.Size = new System.Drawing.Size(285, 25);
            this.ComponentName.TabIndex = 0;
            // 
            // lblTypeNo
            // 
            this.lblTypeNo.AutoSize = true;
            this.lblTypeNo.BackColor = System.Drawing.Color.Transparent;
            this.lblTypeNo.ForeColor = System.Drawing.Color.Black;
            this.lblTypeNo.Location = new System.Drawing.Point(9, 4);
            this.lblTypeNo.Name = "lblTypeNo";
            this.lblTypeNo.Size = new System.Drawing.Size(40, 16);
            this.lblTypeNo.TabIndex = 28;
            this.lblTypeNo.Tag = "TXT=TEXT_0";
            this.lblTypeNo.Text = "TEXT_0";
            // 
            // ComponentsTab
            // 
            this.ComponentsTab.AttachedControl = this.tbcComponents;
            this.ComponentsTab.Name = "ComponentsTab";
            this.ComponentsTab.Text = "COMPONENT_0";
            // 
            // btnFont
            // 
            this.btnFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFont.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFont.ForeColor = System.Drawing.Color.Black;
            this.btnFont.Location = new System.Drawing.Point(226, 419);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(75, 23);
            this.btnFont.TabIndex = 30;
            this.btnFont.Tag = "TXT=FONT_1";
            this.btnFont.Text = "FONT_1";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(388, 419);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(307, 419);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Tag = "TXT=OK_0";
            this.btnOK.Text = "OK_0";
            // 
            // DlgEditTextComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 446);
            this.Controls.Add(this.btnFont);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(474, 480);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(474, 480);
            this.Name = "DlgEditTextComponent";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=TEXT_COMPONENT_PROPERTIES_0";
            this.Text = "TEXT_COMPONENT_PROPERTIES_0";
            this.Controls.SetChildIndex(this.wcfHeadPanel, 0);
            this.Controls.SetChildIndex(this.tabControl2, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnFont, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tbcComponents.ResumeLayout(false);
            this.tbcComponents.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
