using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace GalroRia.ResourceManager.Dialogs.en_US
{
    public class DlgFileProperties : WCFBaseForm
    {
        public DlgFileProperties()
        {
            InitializeComponent();

            this.fileInfoTab.Tag = "TXT=FILE_INFORMATION_0";
            this.revHistoryTab.Tag = "TXT=REVISION_HISTORY_0";
        }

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
            this.components = new System.ComponentModel.Container();
            this.txtLocation = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblAccessedText = new DevComponents.DotNetBar.LabelX();
            this.lblModifiedText = new DevComponents.DotNetBar.LabelX();
            this.lblCreatedText = new DevComponents.DotNetBar.LabelX();
            this.lblFileSizeText = new DevComponents.DotNetBar.LabelX();
            this.lblComments = new DevComponents.DotNetBar.LabelX();
            this.lblCompany = new DevComponents.DotNetBar.LabelX();
            this.lblUser = new DevComponents.DotNetBar.LabelX();
            this.lblAccessed = new DevComponents.DotNetBar.LabelX();
            this.lblModified = new DevComponents.DotNetBar.LabelX();
            this.lblCreated = new DevComponents.DotNetBar.LabelX();
            this.lblFileSize = new DevComponents.DotNetBar.LabelX();
            this.lblLocation = new DevComponents.DotNetBar.LabelX();
            this.btnPassword = new DevComponents.DotNetBar.ButtonX();
            this.txtComments = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCompany = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtUser = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFileName = new DevComponents.DotNetBar.LabelX();
            this.lvRevisionList = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.clNo = new System.Windows.Forms.ColumnHeader();
            this.clStartTime = new System.Windows.Forms.ColumnHeader();
            this.clEndTime = new System.Windows.Forms.ColumnHeader();
            this.clEditor = new System.Windows.Forms.ColumnHeader();
            this.clModifiedContents = new System.Windows.Forms.ColumnHeader();
            this.lblRevisionList = new DevComponents.DotNetBar.LabelX();
            this.cbsaveRevisionHistroy = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.MasterSlaveTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabFileProperties = new DevComponents.DotNetBar.TabControl();
            this.revHistoryTabPanel = new DevComponents.DotNetBar.TabControlPanel();
            this.revHistoryTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.fileInfoTabPanel = new DevComponents.DotNetBar.TabControlPanel();
            this.fileInfoTab = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabFileProperties)).BeginInit();
            this.tabFileProperties.SuspendLayout();
            this.revHistoryTabPanel.SuspendLayout();
            this.fileInfoTabPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Location = new System.Drawing.Point(8, 31);
            this.lblFormDescription.Size = new System.Drawing.Size(443, 35);
            this.lblFormDescription.Tag = "TXT=YOU_CAN_USE_THIS_DIALOG_T_1";
            this.lblFormDescription.Text = "YOU_CAN_USE_THIS_DIALOG_T_1";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Location = new System.Drawing.Point(8, 11);
            this.lblFromTopic.Size = new System.Drawing.Size(201, 14);
            this.lblFromTopic.Tag = "TXT=PROPERTIES_FOR_SYSTEM_CON_0";
            this.lblFromTopic.Text = "PROPERTIES_FOR_SYSTEM_CON_0";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(457, 5);
            // 
            // wcfHeadPanel
            // 
            // 
            // 
            // 
            this.wcfHeadPanel.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientAngle = 90;
            this.wcfHeadPanel.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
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
            this.wcfHeadPanel.Size = new System.Drawing.Size(526, 74);
            // 
            // txtLocation
            // 
            // 
            // 
            // 
            this.txtLocation.Border.Class = "TextBoxBorder";
            this.txtLocation.BackColor = System.Drawing.SystemColors.Window;
            this.txtLocation.Border.BackColor = System.Drawing.SystemColors.ControlDark;
            this.txtLocation.Location = new System.Drawing.Point(4, 71);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new System.Drawing.Size(498, 21);
            this.txtLocation.TabIndex = 37;
            // 
            // txtFileName
            // 
            // 
            // 
            // 
            this.txtFileName.Border.Class = "TextBoxBorder";
            this.txtFileName.BackColor = System.Drawing.SystemColors.Window;
            this.txtFileName.Border.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.txtFileName.Location = new System.Drawing.Point(4, 24);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(501, 21);
            this.txtFileName.TabIndex = 36;
            // 
            // lblAccessedText
            // 
            this.lblAccessedText.BackColor = System.Drawing.Color.Transparent;
            this.lblAccessedText.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblAccessedText.Location = new System.Drawing.Point(382, 116);
            this.lblAccessedText.Name = "lblAccessedText";
            this.lblAccessedText.Size = new System.Drawing.Size(120, 23);
            this.lblAccessedText.TabIndex = 35;
            // 
            // lblModifiedText
            // 
            this.lblModifiedText.BackColor = System.Drawing.Color.Transparent;
            this.lblModifiedText.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblModifiedText.Location = new System.Drawing.Point(256, 116);
            this.lblModifiedText.Name = "lblModifiedText";
            this.lblModifiedText.Size = new System.Drawing.Size(120, 23);
            this.lblModifiedText.TabIndex = 34;
            // 
            // lblCreatedText
            // 
            this.lblCreatedText.BackColor = System.Drawing.Color.Transparent;
            this.lblCreatedText.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblCreatedText.Location = new System.Drawing.Point(130, 116);
            this.lblCreatedText.Name = "lblCreatedText";
            this.lblCreatedText.Size = new System.Drawing.Size(120, 23);
            this.lblCreatedText.TabIndex = 33;
            // 
            // lblFileSizeText
            // 
            this.lblFileSizeText.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSizeText.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblFileSizeText.Location = new System.Drawing.Point(4, 116);
            this.lblFileSizeText.Name = "lblFileSizeText";
            this.lblFileSizeText.Size = new System.Drawing.Size(120, 23);
            this.lblFileSizeText.TabIndex = 32;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.BackColor = System.Drawing.Color.Transparent;
            this.lblComments.Location = new System.Drawing.Point(4, 239);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(76, 14);
            this.lblComments.TabIndex = 29;
            this.lblComments.Tag = "TXT=COMMENTS_0";
            this.lblComments.Text = "COMMENTS_0:";
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.BackColor = System.Drawing.Color.Transparent;
            this.lblCompany.Location = new System.Drawing.Point(4, 192);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(68, 14);
            this.lblCompany.TabIndex = 28;
            this.lblCompany.Tag = "TXT=COMPANY_0";
            this.lblCompany.Text = "COMPANY_0:";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.BackColor = System.Drawing.Color.Transparent;
            this.lblUser.Location = new System.Drawing.Point(4, 145);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(45, 14);
            this.lblUser.TabIndex = 27;
            this.lblUser.Tag = "TXT=USER_0";
            this.lblUser.Text = "USER_0:";
            // 
            // lblAccessed
            // 
            this.lblAccessed.AutoSize = true;
            this.lblAccessed.BackColor = System.Drawing.Color.Transparent;
            this.lblAccessed.Location = new System.Drawing.Point(382, 98);
            this.lblAccessed.Name = "lblAccessed";
            this.lblAccessed.Size = new System.Drawing.Size(70, 14);
            this.lblAccessed.TabIndex = 26;
            this.lblAccessed.Tag = "TXT=ACCESSED_0";
            this.lblAccessed.Text = "ACCESSED_0:";
            // 
            // lblModified
            // 
            this.lblModified.AutoSize = true;
            this.lblModified.BackColor = System.Drawing.Color.Transparent;
            this.lblModified.Location = new System.Drawing.Point(256, 98);
            this.lblModified.Name = "lblModified";
            this.lblModified.Size = new System.Drawing.Size(70, 14);
            this.lblModified.TabIndex = 25;
            this.lblModified.Tag = "TXT=MODIFIED_0";
            this.lblModified.Text = "MODIFIED_0:";
            // 
            // lblCreated
            // 
            this.lblCreated.AutoSize = true;
            this.lblCreated.BackColor = System.Drawing.Color.Transparent;
            this.lblCreated.Location = new System.Drawing.Point(130, 98);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(65, 14);
            this.lblCreated.TabIndex = 24;
            this.lblCreated.Tag = "TXT=CREATED_0";
            this.lblCreated.Text = "CREATED_0:";
            // 
            // lblFileSize
            // 
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSize.Location = new System.Drawing.Point(4, 98);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(68, 14);
            this.lblFileSize.TabIndex = 23;
            this.lblFileSize.Tag = "TXT=FILE_SIZE_0";
            this.lblFileSize.Text = "FILE_SIZE_0:";
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblLocation.Location = new System.Drawing.Point(4, 51);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(71, 14);
            this.lblLocation.TabIndex = 22;
            this.lblLocation.Tag = "TXT=LOCATION_0";
            this.lblLocation.Text = "LOCATION_0:";
            // 
            // btnPassword
            // 
            this.btnPassword.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPassword.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPassword.Location = new System.Drawing.Point(430, 342);
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.Size = new System.Drawing.Size(75, 23);
            this.btnPassword.TabIndex = 21;
            this.btnPassword.Tag = "TXT=PASSWORD_0";
            this.btnPassword.Text = "PASSWORD_0";
            // 
            // txtComments
            // 
            // 
            // 
            // 
            this.txtComments.Border.Class = "TextBoxBorder";
            this.txtComments.Location = new System.Drawing.Point(4, 259);
            this.txtComments.MaxLength = 250;
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtComments.Size = new System.Drawing.Size(498, 77);
            this.txtComments.TabIndex = 20;
            // 
            // txtCompany
            // 
            // 
            // 
            // 
            this.txtCompany.Border.Class = "TextBoxBorder";
            this.txtCompany.Location = new System.Drawing.Point(4, 212);
            this.txtCompany.MaxLength = 50;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(498, 21);
            this.txtCompany.TabIndex = 19;
            // 
            // txtUser
            // 
            // 
            // 
            // 
            this.txtUser.Border.Class = "TextBoxBorder";
            this.txtUser.Location = new System.Drawing.Point(4, 165);
            this.txtUser.MaxLength = 50;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(498, 21);
            this.txtUser.TabIndex = 18;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.BackColor = System.Drawing.Color.Transparent;
            this.lblFileName.Location = new System.Drawing.Point(4, 4);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(74, 14);
            this.lblFileName.TabIndex = 3;
            this.lblFileName.Tag = "TXT=FILE_NAME_0";
            this.lblFileName.Text = "FILE_NAME_0:";
            // 
            // lvRevisionList
            // 
            // 
            // 
            // 
            this.lvRevisionList.Border.Class = "ListViewBorder";
            this.lvRevisionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clNo,
            this.clStartTime,
            this.clEndTime,
            this.clEditor,
            this.clModifiedContents});
            this.lvRevisionList.FullRowSelect = true;
            this.lvRevisionList.Location = new System.Drawing.Point(4, 25);
            this.lvRevisionList.Name = "lvRevisionList";
            this.lvRevisionList.Size = new System.Drawing.Size(508, 325);
            this.lvRevisionList.TabIndex = 2;
            this.lvRevisionList.Tag = "TXT=REVISION_LIST_0";
            this.lvRevisionList.UseCompatibleStateImageBehavior = false;
            this.lvRevisionList.View = System.Windows.Forms.View.Details;
            this.clNo.Tag = "TXT=NO_1";
            this.clNo.Text = "NO_1";
            this.clNo.Width = 64;
            this.clStartTime.Tag = "TXT=START_TIME_0";
            this.clStartTime.Text = "START_TIME_0";
            this.clStartTime.Width = 95;
            this.clEndTime.Tag = "TXT=END_TIME_0";
            this.clEndTime.Text = "END_TIME_0";
            this.clEndTime.Width = 89;
            this.clEditor.Tag = "TXT=EDITOR_0";
            this.clEditor.Text = "EDITOR_0";
            this.clEditor.Width = 79;
            this.clModifiedContents.Tag = "TXT=MODIFIED_CONTENTS_0";
            this.clModifiedContents.Text = "MODIFIED_CONTENTS_0";
            this.clModifiedContents.Width = 144;
            // 
            // lblRevisionList
            // 
            this.lblRevisionList.AutoSize = true;
            this.lblRevisionList.BackColor = System.Drawing.Color.Transparent;
            this.lblRevisionList.Location = new System.Drawing.Point(4, 4);
            this.lblRevisionList.Name = "lblRevisionList";
            this.lblRevisionList.Size = new System.Drawing.Size(96, 14);
            this.lblRevisionList.TabIndex = 1;
            this.lblRevisionList.Tag = "TXT=REVISION_LIST_0";
            this.lblRevisionList.Text = "REVISION_LIST_0:";
            // 
            // cbsaveRevisionHistroy
            // 
            this.cbsaveRevisionHistroy.AutoSize = true;
            this.cbsaveRevisionHistroy.BackColor = System.Drawing.Color.Transparent;
            this.cbsaveRevisionHistroy.Checked = true;
            this.cbsaveRevisionHistroy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbsaveRevisionHistroy.CheckValue = "Y";
            this.cbsaveRevisionHistroy.Location = new System.Drawing.Point(347, 356);
            this.cbsaveRevisionHistroy.Name = "cbsaveRevisionHistroy";
            this.cbsaveRevisionHistroy.Size = new System.Drawing.Size(165, 16);
            this.cbsaveRevisionHistroy.TabIndex = 0;
            this.cbsaveRevisionHistroy.Tag = "TXT=SAVE_REVISION_HISTORY_0";
            this.cbsaveRevisionHistroy.Text = "SAVE_REVISION_HISTORY_0";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(366, 484);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Tag = "TXT=OK_0";
            this.btnOk.Text = "OK_0";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(447, 484);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // MasterSlaveTab
            // 
            this.MasterSlaveTab.Name = "MasterSlaveTab";
            this.MasterSlaveTab.Tag = "TXT=MASTERSLAVE_SETTINGS_0";
            this.MasterSlaveTab.Text = "MASTERSLAVE_SETTINGS_0";
            // 
            // tabFileProperties
            // 
            this.tabFileProperties.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tabFileProperties.CanReorderTabs = true;
            this.tabFileProperties.Controls.Add(this.revHistoryTabPanel);
            this.tabFileProperties.Controls.Add(this.fileInfoTabPanel);
            this.tabFileProperties.Location = new System.Drawing.Point(0, 80);
            this.tabFileProperties.Name = "tabFileProperties";
            this.tabFileProperties.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabFileProperties.SelectedTabIndex = 0;
            this.tabFileProperties.Size = new System.Drawing.Size(522, 402);
            this.tabFileProperties.Style = DevComponents.DotNetBar.eTabStripStyle.OneNote;
            this.tabFileProperties.TabIndex = 2;
            this.tabFileProperties.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.SingleLineFit;
            this.tabFileProperties.Tabs.Add(this.fileInfoTab);
            this.tabFileProperties.Tabs.Add(this.revHistoryTab);
            this.tabFileProperties.TabStop = false;
            this.tabFileProperties.Tag = "TXT=COMPONENT_PROPERTIES_FOR_0";
            // 
            // revHistoryTabPanel
            // 
            this.revHistoryTabPanel.Controls.Add(this.lvRevisionList);
            this.revHistoryTabPanel.Controls.Add(this.lblRevisionList);
            this.revHistoryTabPanel.Controls.Add(this.cbsaveRevisionHistroy);
            this.revHistoryTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.revHistoryTabPanel.Location = new System.Drawing.Point(0, 23);
            this.revHistoryTabPanel.Name = "revHistoryTabPanel";
            this.revHistoryTabPanel.Padding = new System.Windows.Forms.Padding(1);
            this.revHistoryTabPanel.Size = new System.Drawing.Size(522, 379);
            // 
            // 
            // 
            this.revHistoryTabPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.revHistoryTabPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(195)))), ((int)(((byte)(195)))));
            this.revHistoryTabPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.revHistoryTabPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.revHistoryTabPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.revHistoryTabPanel.Style.GradientAngle = 90;
            this.revHistoryTabPanel.TabIndex = 2;
            this.revHistoryTabPanel.TabItem = this.revHistoryTab;
            // 
            // revHistoryTab
            // 
            this.revHistoryTab.AttachedControl = this.revHistoryTabPanel;
            this.revHistoryTab.Name = "revHistoryTab";
            this.revHistoryTab.Text = "REVISION_HISTORY_0";
            // 
            // fileInfoTabPanel
            // 
            this.fileInfoTabPanel.Controls.Add(this.txtLocation);
            this.fileInfoTabPanel.Controls.Add(this.lblFileName);
            this.fileInfoTabPanel.Controls.Add(this.txtFileName);
            this.fileInfoTabPanel.Controls.Add(this.txtUser);
            this.fileInfoTabPanel.Controls.Add(this.lblAccessedText);
            this.fileInfoTabPanel.Controls.Add(this.txtCompany);
            this.fileInfoTabPanel.Controls.Add(this.lblModifiedText);
            this.fileInfoTabPanel.Controls.Add(this.txtComments);
            this.fileInfoTabPanel.Controls.Add(this.lblCreatedText);
            this.fileInfoTabPanel.Controls.Add(this.btnPassword);
            this.fileInfoTabPanel.Controls.Add(this.lblFileSizeText);
            this.fileInfoTabPanel.Controls.Add(this.lblLocation);
            this.fileInfoTabPanel.Controls.Add(this.lblComments);
            this.fileInfoTabPanel.Controls.Add(this.lblFileSize);
            this.fileInfoTabPanel.Controls.Add(this.lblCompany);
            this.fileInfoTabPanel.Controls.Add(this.lblCreated);
            this.fileInfoTabPanel.Controls.Add(this.lblUser);
            this.fileInfoTabPanel.Controls.Add(this.lblModified);
            this.fileInfoTabPanel.Controls.Add(this.lblAccessed);
            this.fileInfoTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileInfoTabPanel.Location = new System.Drawing.Point(0, 23);
            this.fileInfoTabPanel.Name = "fileInfoTabPanel";
            this.fileInfoTabPanel.Padding = new System.Windows.Forms.Padding(1);
            this.fileInfoTabPanel.Size = new System.Drawing.Size(522, 379);
            // 
            // 
            // 
            this.fileInfoTabPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.fileInfoTabPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(195)))), ((int)(((byte)(195)))));
            this.fileInfoTabPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.fileInfoTabPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.fileInfoTabPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.fileInfoTabPanel.Style.GradientAngle = 90;
            this.fileInfoTabPanel.TabIndex = 0;
            this.fileInfoTabPanel.TabItem = this.fileInfoTab;
            // 
            // fileInfoTab
            // 
            this.fileInfoTab.AttachedControl = this.fileInfoTabPanel;
            this.fileInfoTab.Name = "fileInfoTab";
            this.fileInfoTab.Text = "FILE_INFORMATION_0";
            // 
            // DlgFileProperties
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(526, 511);
            this.Controls.Add(this.tabFileProperties);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(534, 545);
            this.Name = "DlgFileProperties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=PROPERTIES_FOR_SYSTEM_CON_0";
            this.Text = "PROPERTIES_FOR_SYSTEM_CON_0";
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.wcfHeadPanel, 0);
            this.Controls.SetChildIndex(this.tabFileProperties, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabFileProperties)).EndInit();
            this.tabFileProperties.ResumeLayout(false);
            this.revHistoryTabPanel.ResumeLayout(false);
            this.revHistoryTabPanel.PerformLayout();
            this.fileInfoTabPanel.ResumeLayout(false);
            this.fileInfoTabPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public ButtonX btnOk;
        public ButtonX btnCancel;
        public ButtonX btnPassword;
        public TextBoxX txtComments;
        public TextBoxX txtCompany;
        public TextBoxX txtUser;
        public LabelX lblFileName;
        public TextBoxX txtLocation;
        public TextBoxX txtFileName;
        public LabelX lblAccessedText;
        public LabelX lblModifiedText;
        public LabelX lblCreatedText;
        public LabelX lblFileSizeText;
        public LabelX lblComments;
        public LabelX lblCompany;
        public LabelX lblUser;
        public LabelX lblAccessed;
        public LabelX lblModified;
        public LabelX lblCreated;
        public LabelX lblFileSize;
        public LabelX lblLocation;
        public ListViewEx lvRevisionList;
        public ColumnHeader clNo;
        public ColumnHeader clStartTime;
        public ColumnHeader clEndTime;
        public ColumnHeader clEditor;
        public ColumnHeader clModifiedContents;
        public LabelX lblRevisionList;
        public CheckBoxX cbsaveRevisionHistroy;
        public TabItem MasterSlaveTab;
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.TabControl tabFileProperties;
        public TabControlPanel revHistoryTabPanel;
        public TabItem revHistoryTab;
        public TabControlPanel fileInfoTabPanel;
        public TabItem fileInfoTab;
    }
}
