namespace GalroRia.ResourceManager.Dialogs.en_US
{
    /// <summary>
    /// Type-number search: the text box narrows the list, whose columns the handler builds from
    /// the units it lists.
    /// </summary>
    public class DlgSearchTypeNo : WCFBaseForm
    {
        public DlgSearchTypeNo()
        {
            InitializeComponent();
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.lblTypeNo = new DevComponents.DotNetBar.LabelX();
            this.txtTypeNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lstTypeNo = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Location = new System.Drawing.Point(3, 23);
            this.lblFormDescription.Size = new System.Drawing.Size(440, 44);
            this.lblFormDescription.Tag = "TXT=ENTER_A_PART_OF_THE_TYPE_NO_0";
            this.lblFormDescription.Text = "ENTER_A_PART_OF_THE_TYPE_NO_0";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Location = new System.Drawing.Point(3, 3);
            this.lblFromTopic.Size = new System.Drawing.Size(121, 14);
            this.lblFromTopic.Tag = "TXT=SEARCH_TYPE_NO_0";
            this.lblFromTopic.Text = "SEARCH_TYPE_NO_0";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(451, 3);
            // 
            // wcfHeadPanel
            // 
            this.wcfHeadPanel.Size = new System.Drawing.Size(522, 74);
            // 
            // lblTypeNo
            // 
            this.lblTypeNo.BackColor = System.Drawing.Color.Transparent;
            this.lblTypeNo.Location = new System.Drawing.Point(4, 80);
            this.lblTypeNo.Name = "lblTypeNo";
            this.lblTypeNo.Size = new System.Drawing.Size(70, 20);
            this.lblTypeNo.TabIndex = 4;
            this.lblTypeNo.Tag = "TXT=TYPE_NO_1";
            this.lblTypeNo.Text = "TYPE_NO_1";
            // 
            // txtTypeNo
            // 
            this.txtTypeNo.Border.Class = "TextBoxBorder";
            this.txtTypeNo.Location = new System.Drawing.Point(80, 80);
            this.txtTypeNo.Name = "txtTypeNo";
            this.txtTypeNo.Size = new System.Drawing.Size(200, 21);
            this.txtTypeNo.TabIndex = 0;
            // 
            // lstTypeNo
            // 
            this.lstTypeNo.Border.Class = "ListViewBorder";
            this.lstTypeNo.FullRowSelect = true;
            this.lstTypeNo.HideSelection = false;
            this.lstTypeNo.Location = new System.Drawing.Point(4, 107);
            this.lstTypeNo.MultiSelect = false;
            this.lstTypeNo.Name = "lstTypeNo";
            this.lstTypeNo.Size = new System.Drawing.Size(514, 208);
            this.lstTypeNo.TabIndex = 1;
            this.lstTypeNo.UseCompatibleStateImageBehavior = false;
            this.lstTypeNo.View = System.Windows.Forms.View.Details;
            // 
            // btnOK
            // 
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(362, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "TXT=OK_0";
            this.btnOK.Text = "OK_0";
            // 
            // btnCancel
            // 
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(443, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // DlgSearchTypeNo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(522, 351);
            this.Controls.Add(this.lblTypeNo);
            this.Controls.Add(this.txtTypeNo);
            this.Controls.Add(this.lstTypeNo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSearchTypeNo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=SEARCH_TYPE_NO_0";
            this.Text = "SEARCH_TYPE_NO_0";
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public DevComponents.DotNetBar.LabelX lblTypeNo;
        public DevComponents.DotNetBar.Controls.TextBoxX txtTypeNo;
        public DevComponents.DotNetBar.Controls.ListViewEx lstTypeNo;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
