namespace GalroRia.ResourceManager.Dialogs.en_US
{
    /// <summary>
    /// Port, station and IP address of one end of a cable; OK does not close the dialog by itself,
    /// so the handler can keep it open when a check fails.
    /// </summary>
    public class DlgPortSettings : WCFBaseForm
    {
        public DlgPortSettings()
        {
            InitializeComponent();
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.lblPort = new DevComponents.DotNetBar.LabelX();
            this.cmbPort = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblStationNo = new DevComponents.DotNetBar.LabelX();
            this.cmbStation = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblIPAddress = new DevComponents.DotNetBar.LabelX();
            this.txtIPAddress = new DevComponents.Editors.IpAddressInput();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.Location = new System.Drawing.Point(3, 23);
            this.lblFormDescription.Size = new System.Drawing.Size(240, 44);
            this.lblFormDescription.Tag = "TXT=YOU_CAN_USE_THIS_DIALOG_TO_SET_THE_PORT_0";
            this.lblFormDescription.Text = "YOU_CAN_USE_THIS_DIALOG_TO_SET_THE_PORT_0";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Location = new System.Drawing.Point(3, 3);
            this.lblFromTopic.Size = new System.Drawing.Size(144, 14);
            this.lblFromTopic.Tag = "TXT=PORT_SETTINGS_0";
            this.lblFromTopic.Text = "PORT_SETTINGS_0";
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(249, 3);
            // 
            // wcfHeadPanel
            // 
            this.wcfHeadPanel.Size = new System.Drawing.Size(320, 74);
            // 
            // lblPort
            // 
            this.lblPort.BackColor = System.Drawing.Color.Transparent;
            this.lblPort.Location = new System.Drawing.Point(10, 90);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(95, 20);
            this.lblPort.TabIndex = 5;
            this.lblPort.Tag = "TXT=PORT_0";
            this.lblPort.Text = "PORT_0";
            // 
            // cmbPort
            // 
            this.cmbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort.FormattingEnabled = true;
            this.cmbPort.Location = new System.Drawing.Point(110, 90);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(200, 20);
            this.cmbPort.TabIndex = 0;
            // 
            // lblStationNo
            // 
            this.lblStationNo.BackColor = System.Drawing.Color.Transparent;
            this.lblStationNo.Location = new System.Drawing.Point(10, 125);
            this.lblStationNo.Name = "lblStationNo";
            this.lblStationNo.Size = new System.Drawing.Size(95, 20);
            this.lblStationNo.TabIndex = 6;
            this.lblStationNo.Tag = "TXT=STATION_NO_0";
            this.lblStationNo.Text = "STATION_NO_0";
            // 
            // cmbStation
            // 
            this.cmbStation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStation.FormattingEnabled = true;
            this.cmbStation.Location = new System.Drawing.Point(110, 125);
            this.cmbStation.Name = "cmbStation";
            this.cmbStation.Size = new System.Drawing.Size(200, 20);
            this.cmbStation.TabIndex = 1;
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblIPAddress.Location = new System.Drawing.Point(10, 160);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(95, 20);
            this.lblIPAddress.TabIndex = 7;
            this.lblIPAddress.Tag = "TXT=IP_ADDRESS_0";
            this.lblIPAddress.Text = "IP_ADDRESS_0";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(110, 160);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(200, 20);
            this.txtIPAddress.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(154, 222);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Tag = "TXT=OK_0";
            this.btnOK.Text = "OK_0";
            // 
            // btnCancel
            // 
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(235, 222);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "TXT=CANCEL_0";
            this.btnCancel.Text = "CANCEL_0";
            // 
            // DlgPortSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 252);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.cmbPort);
            this.Controls.Add(this.lblStationNo);
            this.Controls.Add(this.cmbStation);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.txtIPAddress);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgPortSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=PORT_SETTINGS_0";
            this.Text = "PORT_SETTINGS_0";
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public DevComponents.DotNetBar.LabelX lblPort;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbPort;
        public DevComponents.DotNetBar.LabelX lblStationNo;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbStation;
        public DevComponents.DotNetBar.LabelX lblIPAddress;
        public DevComponents.Editors.IpAddressInput txtIPAddress;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
