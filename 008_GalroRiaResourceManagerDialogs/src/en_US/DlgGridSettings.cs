/*
 * Declares a grid settings dialog with horizontal and vertical interval spinners, a colour picker,
 * Dot and Line radio buttons, and a Snap to Grid box that starts checked. The two radio buttons
 * share grpStyle, so selecting one clears the other, but neither starts checked. Cancel is the
 * form's CancelButton and returns DialogResult.Cancel. OK sets no DialogResult and has no handler
 * here.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.ResourceManager;

namespace GalroRia.ResourceManager.Dialogs.en_US
{
    /// <summary>
    /// Summary description for  DlgGridSettings.
    /// </summary>
    public class DlgGridSettings : WCFBaseForm
    {
        /// <summary>
        /// Minimum is 5 and the starting Value is 20; Maximum is left at the NumericUpDown default
        /// of 100, so the allowed range is 5 to 100.
        /// </summary>
        public System.Windows.Forms.NumericUpDown nudVertical;
        public System.Windows.Forms.NumericUpDown nudHorizontal;
        public DevComponents.DotNetBar.LabelX lblVertical;
        public DevComponents.DotNetBar.LabelX lblHorizontal;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnOK;
        /// <summary>
        /// Its image comes from the form's resource file; no starting colour is set.
        /// </summary>
        public DevComponents.DotNetBar.ColorPickerButton cpbtnColor;
        public System.Windows.Forms.RadioButton rbtnLine;
        public System.Windows.Forms.RadioButton rbtnDot;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbSnapToGrid;
        public System.Windows.Forms.GroupBox grpInterval;
        public System.Windows.Forms.GroupBox grpColor;
        public System.Windows.Forms.GroupBox grpStyle;
        private System.ComponentModel.IContainer components = null;

        public DlgGridSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never assigns components, so this branch does not run unless
            // something else sets it.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgGridSettings));
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.cpbtnColor = new DevComponents.DotNetBar.ColorPickerButton();
            this.rbtnLine = new System.Windows.Forms.RadioButton();
            this.rbtnDot = new System.Windows.Forms.RadioButton();
            this.nudVertical = new System.Windows.Forms.NumericUpDown();
            this.nudHorizontal = new System.Windows.Forms.NumericUpDown();
            this.lblVertical = new DevComponents.DotNetBar.LabelX();
            this.lblHorizontal = new DevComponents.DotNetBar.LabelX();
            this.cbSnapToGrid = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpInterval = new System.Windows.Forms.GroupBox();
            this.grpColor = new System.Windows.Forms.GroupBox();
            this.grpStyle = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHorizontal)).BeginInit();
            this.grpInterval.SuspendLayout();
            this.grpColor.SuspendLayout();
            this.grpStyle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Size = new System.Drawing.Size(223, 35);
            this.lblFormDescription.Tag = "TXT=YOU_CAN_USE_THIS_DIALOG_T_3";
            this.lblFormDescription.Text = "YOU_CAN_USE_THIS_DIALOG_T_3";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Size = new System.Drawing.Size(110, 14);
            this.lblFromTopic.Tag = "TXT=GRID_SETTINGS_1";
            this.lblFromTopic.Text = "GRID_SETTINGS_1";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(250, 5);
            // 
            // wcfHeadPanel
            // 
            this.wcfHeadPanel.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientAngle = 90;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Vertical;
            this.wcfHeadPanel.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.wcfHeadPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.wcfHeadPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderRightWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderTopWidth = 1;
            this.wcfHeadPanel.Size = new System.Drawing.Size(322, 74);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(235, 258);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOK.Location = new System.Drawing.Point(154, 258);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Tag = "TXT=OK_0";
            this.btnOK.Text = "OK_0";
            // 
            // cpbtnColor
            // 
            this.cpbtnColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cpbtnColor.BackColor = System.Drawing.Color.Transparent;
            this.cpbtnColor.Image = ( (System.Drawing.Image)( resources.GetObject( "cpbtnColor.Image" ) ) );
            this.cpbtnColor.Location = new System.Drawing.Point(6, 37);
            this.cpbtnColor.Name = "cpbtnColor";
            this.cpbtnColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.cpbtnColor.Size = new System.Drawing.Size(131, 23);
            this.cpbtnColor.TabIndex = 6;
            // 
            // rbtnLine
            // 
            this.rbtnLine.AutoSize = true;
            this.rbtnLine.BackColor = System.Drawing.Color.Transparent;
            this.rbtnLine.Location = new System.Drawing.Point(158, 20);
            this.rbtnLine.Name = "rbtnLine";
            this.rbtnLine.Size = new System.Drawing.Size(59, 17);
            this.rbtnLine.TabIndex = 5;
            this.rbtnLine.TabStop = true;
            this.rbtnLine.Tag = "TXT=LINE_0";
            this.rbtnLine.Text = "LINE_0";
            this.rbtnLine.UseVisualStyleBackColor = false;
            // 
            // rbtnDot
            // 
            this.rbtnDot.AutoSize = true;
            this.rbtnDot.BackColor = System.Drawing.Color.Transparent;
            this.rbtnDot.Location = new System.Drawing.Point(16, 20);
            this.rbtnDot.Name = "rbtnDot";
            this.rbtnDot.Size = new System.Drawing.Size(58, 17);
            this.rbtnDot.TabIndex = 4;
            this.rbtnDot.TabStop = true;
            this.rbtnDot.Tag = "TXT=DOT_0";
            this.rbtnDot.Text = "DOT_0";
            this.rbtnDot.UseVisualStyleBackColor = false;
            // 
            // nudVertical
            // 
            this.nudVertical.Location = new System.Drawing.Point(16, 86);
            this.nudVertical.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudVertical.Name = "nudVertical";
            this.nudVertical.Size = new System.Drawing.Size(86, 21);
            this.nudVertical.TabIndex = 3;
            this.nudVertical.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // nudHorizontal
            // 
            this.nudHorizontal.Location = new System.Drawing.Point(16, 39);
            this.nudHorizontal.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudHorizontal.Name = "nudHorizontal";
            this.nudHorizontal.Size = new System.Drawing.Size(86, 21);
            this.nudHorizontal.TabIndex = 2;
            this.nudHorizontal.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // lblVertical
            // 
            this.lblVertical.AutoSize = true;
            this.lblVertical.BackColor = System.Drawing.Color.Transparent;
            this.lblVertical.Location = new System.Drawing.Point(16, 66);
            this.lblVertical.Name = "lblVertical";
            this.lblVertical.Size = new System.Drawing.Size(63, 14);
            this.lblVertical.TabIndex = 5;
            this.lblVertical.Tag = "TXT=VERTICAL_0";
            this.lblVertical.Text = "VERTICAL_0";
            // 
            // lblHorizontal
            // 
            this.lblHorizontal.AutoSize = true;
            this.lblHorizontal.BackColor = System.Drawing.Color.Transparent;
            this.lblHorizontal.Location = new System.Drawing.Point(16, 20);
            this.lblHorizontal.Name = "lblHorizontal";
            this.lblHorizontal.Size = new System.Drawing.Size(80, 14);
            this.lblHorizontal.TabIndex = 4;
            this.lblHorizontal.Tag = "TXT=HORIZONTAL_0";
            this.lblHorizontal.Text = "HORIZONTAL_0";
            // 
            // cbSnapToGrid
            // 
            this.cbSnapToGrid.AutoSize = true;
            this.cbSnapToGrid.BackColor = System.Drawing.Color.Transparent;
            this.cbSnapToGrid.Checked = true;
            this.cbSnapToGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSnapToGrid.CheckValue = "Y";
            this.cbSnapToGrid.Location = new System.Drawing.Point(12, 258);
            this.cbSnapToGrid.Name = "cbSnapToGrid";
            this.cbSnapToGrid.Size = new System.Drawing.Size(112, 16);
            this.cbSnapToGrid.TabIndex = 12;
            this.cbSnapToGrid.Tag = "TXT=SNAP_TO_GRID_0";
            this.cbSnapToGrid.Text = "SNAP_TO_GRID_0";
            // 
            // grpInterval
            // 
            this.grpInterval.BackColor = System.Drawing.Color.Transparent;
            this.grpInterval.Controls.Add(this.lblHorizontal);
            this.grpInterval.Controls.Add(this.lblVertical);
            this.grpInterval.Controls.Add(this.nudHorizontal);
            this.grpInterval.Controls.Add(this.nudVertical);
            this.grpInterval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpInterval.Location = new System.Drawing.Point(12, 80);
            this.grpInterval.Name = "grpInterval";
            this.grpInterval.Size = new System.Drawing.Size(146, 117);
            this.grpInterval.TabIndex = 13;
            this.grpInterval.TabStop = false;
            this.grpInterval.Tag = "TXT=INTERVAL_0";
            this.grpInterval.Text = "INTERVAL_0";
            // 
            // grpColor
            // 
            this.grpColor.BackColor = System.Drawing.Color.Transparent;
            this.grpColor.Controls.Add(this.cpbtnColor);
            this.grpColor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpColor.Location = new System.Drawing.Point(164, 80);
            this.grpColor.Name = "grpColor";
            this.grpColor.Size = new System.Drawing.Size(146, 117);
            this.grpColor.TabIndex = 14;
            this.grpColor.TabStop = false;
            this.grpColor.Tag = "TXT=COLOR_0";
            this.grpColor.Text = "COLOR_0";
            // 
            // grpStyle
            // 
            this.grpStyle.BackColor = System.Drawing.Color.Transparent;
            this.grpStyle.Controls.Add(this.rbtnLine);
            this.grpStyle.Controls.Add(this.rbtnDot);
            this.grpStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpStyle.Location = new System.Drawing.Point(12, 203);
            this.grpStyle.Name = "grpStyle";
            this.grpStyle.Size = new System.Drawing.Size(298, 49);
            this.grpStyle.TabIndex = 14;
            this.grpStyle.TabStop = false;
            this.grpStyle.Tag = "TXT=STYLE_0";
            this.grpStyle.Text = "STYLE_0";
            // 
            // DlgGridSettings
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(322, 286);
            this.Controls.Add(this.grpColor);
            this.Controls.Add(this.grpStyle);
            this.Controls.Add(this.grpInterval);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbSnapToGrid);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(330, 320);
            this.Name = "DlgGridSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=GRID_SETTINGS_1";
            this.Text = "GRID_SETTINGS_1";
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.cbSnapToGrid, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex( this.wcfHeadPanel, 0 );
            this.Controls.SetChildIndex(this.grpInterval, 0);
            this.Controls.SetChildIndex(this.grpStyle, 0);
            this.Controls.SetChildIndex(this.grpColor, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout( false );
            this.wcfHeadPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHorizontal)).EndInit();
            this.grpInterval.ResumeLayout(false);
            this.grpInterval.PerformLayout();
            this.grpColor.ResumeLayout(false);
            this.grpStyle.ResumeLayout(false);
            this.grpStyle.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion

        
    }
}
