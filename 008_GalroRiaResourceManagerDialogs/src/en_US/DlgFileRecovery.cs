/*
 * Declares a fixed-size, always-on-top recovery dialog built on WCFBaseForm. It has a two-column
 * list (project name, last saved time) and Recover, Delete, Delete All and Cancel buttons. Each
 * caption is a key stored in Text, with a matching "TXT=" entry in Tag. Only Cancel sets a
 * DialogResult. Nothing in this class fills the list or enables the other three buttons, which all
 * start disabled.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.ResourceManager;

namespace GalroRia.ResourceManager.Dialogs.en_US
{
    /// <summary>
    /// Summary description for DlgFileRecovery.
    /// </summary>
    public class DlgFileRecovery : WCFBaseForm
    {
        /// <summary>
        /// Public so the code that owns the dialog can read the selection and attach handlers; no
        /// handlers are attached here.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        /// <summary>
        /// Uses Details view with FullRowSelect, so clicking either column selects the whole row.
        /// </summary>
        public DevComponents.DotNetBar.Controls.ListViewEx lstRecoveryFiles;
        public System.Windows.Forms.ColumnHeader clProjectName;
        public System.Windows.Forms.ColumnHeader clLastSavedTime;
        public DevComponents.DotNetBar.ButtonX btnRecover;
        private DevComponents.DotNetBar.LabelX lblRecoveryInfo;
        public ButtonX btnDeleteAll;
        private System.ComponentModel.IContainer components = null;

        public DlgFileRecovery()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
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
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.lstRecoveryFiles = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.clProjectName = new System.Windows.Forms.ColumnHeader();
            this.clLastSavedTime = new System.Windows.Forms.ColumnHeader();
            this.btnRecover = new DevComponents.DotNetBar.ButtonX();
            this.lblRecoveryInfo = new DevComponents.DotNetBar.LabelX();
            this.btnDeleteAll = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Location = new System.Drawing.Point(12, 32);
            this.lblFormDescription.TabIndex = 0;
            this.lblFormDescription.Tag = "TXT=RECOVER_SYSTEM_CONFIGURATION_0";
            this.lblFormDescription.Text = "RECOVER_SYSTEM_CONFIGURATION_0";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Location = new System.Drawing.Point(12, 11);
            this.lblFromTopic.Size = new System.Drawing.Size(225, 16);
            this.lblFromTopic.TabIndex = 0;
            this.lblFromTopic.Tag = "TXT=RECOVER_SYSTEM_CONFIGURATION_0";
            this.lblFromTopic.Text = "RECOVER_SYSTEM_CONFIGURATION_0";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(549, 0);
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
            this.wcfHeadPanel.Size = new System.Drawing.Size(618, 74);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(531, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(369, 296);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Tag = "TXT=DELETE_0";
            this.btnDelete.Text = "DELETE_0";
            // 
            // lstRecoveryFiles
            // 
            this.lstRecoveryFiles.Border.Class = "ListViewBorder";
            this.lstRecoveryFiles.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.clProjectName,
            this.clLastSavedTime} );
            this.lstRecoveryFiles.FullRowSelect = true;
            this.lstRecoveryFiles.Location = new System.Drawing.Point(12, 111);
            this.lstRecoveryFiles.Name = "lstRecoveryFiles";
            this.lstRecoveryFiles.Size = new System.Drawing.Size(594, 179);
            this.lstRecoveryFiles.TabIndex = 5;
            this.lstRecoveryFiles.Tag = "TXT=RECOVERY_LIST_0";
            this.lstRecoveryFiles.UseCompatibleStateImageBehavior = false;
            this.lstRecoveryFiles.View = System.Windows.Forms.View.Details;
            // 
            // clProjectName
            // 
            this.clProjectName.Tag = "TXT=PROJECT_NAME_0";
            this.clProjectName.Text = "PROJECT_NAME_0";
            this.clProjectName.Width = 232;
            // 
            // clLastSavedTime
            // 
            this.clLastSavedTime.Tag = "TXT=LAST_SAVED_TIME_0";
            this.clLastSavedTime.Text = "LAST_SAVED_TIME_0";
            this.clLastSavedTime.Width = 267;
            // 
            // btnRecover
            // 
            this.btnRecover.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRecover.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnRecover.Enabled = false;
            this.btnRecover.Location = new System.Drawing.Point(288, 296);
            this.btnRecover.Name = "btnRecover";
            this.btnRecover.Size = new System.Drawing.Size(75, 23);
            this.btnRecover.TabIndex = 1;
            this.btnRecover.Tag = "TXT=RECOVER_0";
            this.btnRecover.Text = "RECOVER_0";
            // 
            // lblRecoveryInfo
            // 
            this.lblRecoveryInfo.AutoSize = true;
            this.lblRecoveryInfo.Location = new System.Drawing.Point(12, 80);
            this.lblRecoveryInfo.Name = "lblRecoveryInfo";
            this.lblRecoveryInfo.Size = new System.Drawing.Size(131, 16);
            this.lblRecoveryInfo.TabIndex = 0;
            this.lblRecoveryInfo.Tag = "TXT=WINDCFG_HAS_FOUND_0";
            this.lblRecoveryInfo.Text = "WINDCFG_HAS_FOUND_0";
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeleteAll.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnDeleteAll.Enabled = false;
            this.btnDeleteAll.Location = new System.Drawing.Point(450, 296);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteAll.TabIndex = 3;
            this.btnDeleteAll.Tag = "TXT=DELETE_ALL_1";
            this.btnDeleteAll.Text = "DELETE_ALL_1";
            // 
            // DlgFileRecovery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 327);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lstRecoveryFiles);
            this.Controls.Add(this.btnRecover);
            this.Controls.Add(this.lblRecoveryInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(624, 359);
            this.Name = "DlgFileRecovery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=SYSTEM_CONFIGURATION_RECOVERY_0";
            this.Text = "SYSTEM_CONFIGURATION_RECOVERY_0";
            this.TopMost = true;
            this.Controls.SetChildIndex( this.wcfHeadPanel, 0 );
            this.Controls.SetChildIndex( this.lblRecoveryInfo, 0 );
            this.Controls.SetChildIndex( this.btnRecover, 0 );
            this.Controls.SetChildIndex( this.lstRecoveryFiles, 0 );
            this.Controls.SetChildIndex( this.btnDelete, 0 );
            this.Controls.SetChildIndex( this.btnCancel, 0 );
            this.Controls.SetChildIndex( this.btnDeleteAll, 0 );
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout( false );
            this.wcfHeadPanel.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion

    }
}
