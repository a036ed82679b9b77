namespace GalroRia.ResourceManager.Dialogs.en_US
{
    public class DlgPrint : WCFBaseForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.lblZoom = new DevComponents.DotNetBar.LabelX();
			this.zoomUpDown = new System.Windows.Forms.NumericUpDown();
			this.cbTagCommentList = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cbBOM = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cbConnectionDiagram = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cbComponentList = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cbShowProgramFileName = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cbShowTypeNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cbShowComponentName = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cbSystemConfigurationDiagram = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cbSystemConfigurationProperties = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnFont = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.btnPrint = new DevComponents.DotNetBar.ButtonX();
			this.grpPrint = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
			this.wcfHeadPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zoomUpDown)).BeginInit();
			this.grpPrint.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblFormDescription
			// 
			this.lblFormDescription.Location = new System.Drawing.Point(11, 32);
			this.lblFormDescription.Size = new System.Drawing.Size(394, 35);
			this.lblFormDescription.Tag = "TXT=THIS_DIALOG_CUSTOMIZES_DATA_0";
			this.lblFormDescription.Text = "THIS_DIALOG_CUSTOMIZES_DATA_0";
			// 
			// lblFromTopic
			// 
			this.lblFromTopic.Location = new System.Drawing.Point(11, 11);
			this.lblFromTopic.Size = new System.Drawing.Size(167, 16);
			this.lblFromTopic.Tag = "TXT=PRINT_SETTINGS_DIALOG_0";
			this.lblFromTopic.Text = "PRINT_SETTINGS_DIALOG_0";
			// 
			// pBoxWCFImage
			// 
			this.pBoxWCFImage.Location = new System.Drawing.Point(429, 3);
			// 
			// wcfHeadPanel
			// 
			this.wcfHeadPanel.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.wcfHeadPanel.BackgroundStyle.BackColorGradientAngle = 90;
			this.wcfHeadPanel.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
			this.wcfHeadPanel.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.wcfHeadPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.wcfHeadPanel.BackgroundStyle.BorderBottomWidth = 1;
			this.wcfHeadPanel.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.wcfHeadPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.wcfHeadPanel.BackgroundStyle.BorderLeftWidth = 1;
			this.wcfHeadPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.wcfHeadPanel.BackgroundStyle.BorderRightWidth = 1;
			this.wcfHeadPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.wcfHeadPanel.BackgroundStyle.BorderTopWidth = 1;
			this.wcfHeadPanel.Size = new System.Drawing.Size(498, 74);
			// 
			// lblZoom
			// 
			this.lblZoom.AutoSize = true;
			this.lblZoom.BackColor = System.Drawing.Color.Transparent;
			this.lblZoom.Location = new System.Drawing.Point(58, 66);
			this.lblZoom.Name = "lblZoom";
			this.lblZoom.Size = new System.Drawing.Size(49, 16);
			this.lblZoom.TabIndex = 28;
			this.lblZoom.Tag = "TXT=ZOOM_0";
			this.lblZoom.Text = "ZOOM_0:";
			// 
			// zoomUpDown
			// 
			this.zoomUpDown.Location = new System.Drawing.Point(116, 64);
			this.zoomUpDown.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
			this.zoomUpDown.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.zoomUpDown.Name = "zoomUpDown";
			this.zoomUpDown.Size = new System.Drawing.Size(53, 21);
			this.zoomUpDown.TabIndex = 9;
			this.zoomUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// cbTagCommentList
			// 
			this.cbTagCommentList.AutoSize = true;
			this.cbTagCommentList.BackColor = System.Drawing.Color.Transparent;
			this.cbTagCommentList.Location = new System.Drawing.Point(288, 86);
			this.cbTagCommentList.Name = "cbTagCommentList";
			this.cbTagCommentList.Size = new System.Drawing.Size(140, 16);
			this.cbTagCommentList.TabIndex = 8;
			this.cbTagCommentList.Tag = "TXT=TAG_COMMENT_LIST_1";
			this.cbTagCommentList.Text = "TAG_COMMENT_LIST_1";
			// 
			// cbBOM
			// 
			this.cbBOM.AutoSize = true;
			this.cbBOM.BackColor = System.Drawing.Color.Transparent;
			this.cbBOM.Location = new System.Drawing.Point(288, 64);
			this.cbBOM.Name = "cbBOM";
			this.cbBOM.Size = new System.Drawing.Size(57, 16);
			this.cbBOM.TabIndex = 7;
			this.cbBOM.Tag = "TXT=BOM_0";
			this.cbBOM.Text = "BOM_0";
			// 
			// cbConnectionDiagram
			// 
			this.cbConnectionDiagram.AutoSize = true;
			this.cbConnectionDiagram.BackColor = System.Drawing.Color.Transparent;
			this.cbConnectionDiagram.Enabled = false;
			this.cbConnectionDiagram.Location = new System.Drawing.Point(308, 42);
			this.cbConnectionDiagram.Name = "cbConnectionDiagram";
			this.cbConnectionDiagram.Size = new System.Drawing.Size(155, 16);
			this.cbConnectionDiagram.TabIndex = 6;
			this.cbConnectionDiagram.Tag = "TXT=CONNECTION_DIAGRAM_0";
			this.cbConnectionDiagram.Text = "CONNECTION_DIAGRAM_0";
			// 
			// cbComponentList
			// 
			this.cbComponentList.AutoSize = true;
			this.cbComponentList.BackColor = System.Drawing.Color.Transparent;
			this.cbComponentList.Location = new System.Drawing.Point(288, 20);
			this.cbComponentList.Name = "cbComponentList";
			this.cbComponentList.Size = new System.Drawing.Size(127, 16);
			this.cbComponentList.TabIndex = 5;
			this.cbComponentList.Tag = "TXT=COMPONENT_LIST_1";
			this.cbComponentList.Text = "COMPONENT_LIST_1";
			// 
			// cbShowProgramFileName
			// 
			this.cbShowProgramFileName.AutoSize = true;
			this.cbShowProgramFileName.BackColor = System.Drawing.Color.Transparent;
			this.cbShowProgramFileName.Location = new System.Drawing.Point(52, 135);
			this.cbShowProgramFileName.Name = "cbShowProgramFileName";
			this.cbShowProgramFileName.Size = new System.Drawing.Size(184, 16);
			this.cbShowProgramFileName.TabIndex = 4;
			this.cbShowProgramFileName.Tag = "TXT=SHOW_PROGRAM_FILE_NAME_0";
			this.cbShowProgramFileName.Text = "SHOW_PROGRAM_FILE_NAME_0";
			// 
			// cbShowTypeNo
			// 
			this.cbShowTypeNo.AutoSize = true;
			this.cbShowTypeNo.BackColor = System.Drawing.Color.Transparent;
			this.cbShowTypeNo.Location = new System.Drawing.Point(52, 113);
			this.cbShowTypeNo.Name = "cbShowTypeNo";
			this.cbShowTypeNo.Size = new System.Drawing.Size(118, 16);
			this.cbShowTypeNo.TabIndex = 3;
			this.cbShowTypeNo.Tag = "TXT=SHOW_TYPE_NO_0";
			this.cbShowTypeNo.Text = "SHOW_TYPE_NO_0";
			// 
			// cbShowComponentName
			// 
			this.cbShowComponentName.AutoSize = true;
			this.cbShowComponentName.BackColor = System.Drawing.Color.Transparent;
			this.cbShowComponentName.Location = new System.Drawing.Point(52, 91);
			this.cbShowComponentName.Name = "cbShowComponentName";
			this.cbShowComponentName.Size = new System.Drawing.Size(170, 16);
			this.cbShowComponentName.TabIndex = 2;
			this.cbShowComponentName.Tag = "TXT=SHOW_COMPONENT_NAME_0";
			this.cbShowComponentName.Text = "SHOW_COMPONENT_NAME_0";
			// 
			// cbSystemConfigurationDiagram
			// 
			this.cbSystemConfigurationDiagram.AutoSize = true;
			this.cbSystemConfigurationDiagram.BackColor = System.Drawing.Color.Transparent;
			this.cbSystemConfigurationDiagram.Checked = true;
			this.cbSystemConfigurationDiagram.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbSystemConfigurationDiagram.CheckValue = "Y";
			this.cbSystemConfigurationDiagram.Location = new System.Drawing.Point(10, 42);
			this.cbSystemConfigurationDiagram.Name = "cbSystemConfigurationDiagram";
			this.cbSystemConfigurationDiagram.Size = new System.Drawing.Size(219, 16);
			this.cbSystemConfigurationDiagram.TabIndex = 1;
			this.cbSystemConfigurationDiagram.Tag = "TXT=SYSTEM_CONFIGURATION_DIAGRAM_0";
			this.cbSystemConfigurationDiagram.Text = "SYSTEM_CONFIGURATION_DIAGRAM_0";
			// 
			// cbSystemConfigurationProperties
			// 
			this.cbSystemConfigurationProperties.AutoSize = true;
			this.cbSystemConfigurationProperties.BackColor = System.Drawing.Color.Transparent;
			this.cbSystemConfigurationProperties.Checked = true;
			this.cbSystemConfigurationProperties.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbSystemConfigurationProperties.CheckValue = "Y";
			this.cbSystemConfigurationProperties.Location = new System.Drawing.Point(10, 20);
			this.cbSystemConfigurationProperties.Name = "cbSystemConfigurationProperties";
			this.cbSystemConfigurationProperties.Size = new System.Drawing.Size(234, 16);
			this.cbSystemConfigurationProperties.TabIndex = 0;
			this.cbSystemConfigurationProperties.Tag = "TXT=SYSTEM_CONFIGURATION_PROPERTIES_0";
			this.cbSystemConfigurationProperties.Text = "SYSTEM_CONFIGURATION_PROPERTIES_0";
			// 
			// btnFont
			// 
			this.btnFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnFont.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnFont.Location = new System.Drawing.Point(185, 254);
			this.btnFont.Name = "btnFont";
			this.btnFont.Size = new System.Drawing.Size(100, 23);
			this.btnFont.TabIndex = 2;
			this.btnFont.Tag = "TXT=FONT_0";
			this.btnFont.Text = "FONT_0";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(397, 254);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Tag = "TXT=CANCEL_0";
			this.btnCancel.Text = "CANCEL_0";
			// 
			// btnPrint
			// 
			this.btnPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnPrint.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnPrint.Location = new System.Drawing.Point(291, 254);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(100, 23);
			this.btnPrint.TabIndex = 5;
			this.btnPrint.Tag = "TXT=PRINT_1";
			this.btnPrint.Text = "PRINT_1";
			// 
			// grpPrint
			// 
			this.grpPrint.BackColor = System.Drawing.Color.Transparent;
			this.grpPrint.Controls.Add(this.lblZoom);
			this.grpPrint.Controls.Add(this.cbSystemConfigurationProperties);
			this.grpPrint.Controls.Add(this.zoomUpDown);
			this.grpPrint.Controls.Add(this.cbSystemConfigurationDiagram);
			this.grpPrint.Controls.Add(this.cbTagCommentList);
			this.grpPrint.Controls.Add(this.cbShowComponentName);
			this.grpPrint.Controls.Add(this.cbBOM);
			this.grpPrint.Controls.Add(this.cbShowTypeNo);
			this.grpPrint.Controls.Add(this.cbConnectionDiagram);
			this.grpPrint.Controls.Add(this.cbShowProgramFileName);
			this.grpPrint.Controls.Add(this.cbComponentList);
			this.grpPrint.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grpPrint.Location = new System.Drawing.Point(1, 80);
			this.grpPrint.Name = "grpPrint";
			this.grpPrint.Size = new System.Drawing.Size(496, 168);
			this.grpPrint.TabIndex = 15;
			this.grpPrint.TabStop = false;
			this.grpPrint.Tag = "TXT=PRINT_RANGE_0";
			this.grpPrint.Text = "PRINT_RANGE_0";
			// 
			// DlgPrint
			// 
			this.AcceptButton = this.btnPrint;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(498, 278);
			this.Controls.Add(this.grpPrint);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnFont);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(504, 310);
			this.Name = "DlgPrint";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Tag = "TXT=PRINT_2";
			this.Text = "PRINT_2";
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnFont, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.wcfHeadPanel, 0);
			this.Controls.SetChildIndex(this.grpPrint, 0);
			((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
			this.wcfHeadPanel.ResumeLayout(false);
			this.wcfHeadPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.zoomUpDown)).EndInit();
			this.grpPrint.ResumeLayout(false);
			this.grpPrint.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

        public DlgPrint()
        {
            InitializeComponent();
        }

        public DevComponents.DotNetBar.Controls.CheckBoxX cbConnectionDiagram;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbComponentList;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbShowProgramFileName;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbShowTypeNo;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbShowComponentName;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbSystemConfigurationDiagram;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbSystemConfigurationProperties;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbTagCommentList;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbBOM;
        public DevComponents.DotNetBar.ButtonX btnFont;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnPrint;
		private DevComponents.DotNetBar.LabelX lblZoom;
		public System.Windows.Forms.NumericUpDown zoomUpDown;
		public System.Windows.Forms.GroupBox grpPrint;
    }
}
