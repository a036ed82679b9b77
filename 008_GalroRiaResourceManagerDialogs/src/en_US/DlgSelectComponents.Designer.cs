namespace GalroRia.ResourceManager.Dialogs.en_US
{
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using DevComponents.DotNetBar;

  public class DlgSelectComponents : WCFBaseForm
  {
    public LabelX lblPrinter;
    public LabelX lblPC;
    public LabelX lblRfid;
    public LabelX lblBarcode;
    public LabelX lblOperatorInterface;
    public LabelX lblPLC;
    //
    public NumericUpDown NoOfPrinter;
    public NumericUpDown NoOfPC;
    public NumericUpDown NoOfRFID;
    public NumericUpDown NoOfBarcode;
    public NumericUpDown NoOfHG;
    public NumericUpDown NoOfPLC;
    //
    public ButtonX btnCancel;
    public ButtonX btnOK;
    public GroupBox groupBox1;
    private IContainer components = null;
    //
    public DlgSelectComponents()
    {
      // Required for Windows Form Designer support
      this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.NoOfPrinter = new NumericUpDown();
      this.NoOfPC = new NumericUpDown();
      this.NoOfRFID = new NumericUpDown();
      this.NoOfBarcode = new NumericUpDown();
      this.NoOfHG = new NumericUpDown();
      this.NoOfPLC = new NumericUpDown();
      this.lblPrinter = new LabelX();
      this.lblPC = new LabelX();
      this.lblRfid = new LabelX();
      this.lblBarcode = new LabelX();
      this.lblOperatorInterface = new LabelX();
      this.lblPLC = new LabelX();
      this.btnCancel = new ButtonX();
      this.btnOK = new ButtonX();
      this.groupBox1 = new GroupBox();
      ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
      this.wcfHeadPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.NoOfPrinter)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NoOfPC)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NoOfRFID)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NoOfBarcode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NoOfHG)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NoOfPLC)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblFormDescription
      // 
      this.lblFormDescription.Size = new System.Drawing.Size(187, 35);
      this.lblFormDescription.Location = new System.Drawing.Point(21, 31);
      this.lblFormDescription.Text = "";
      // 
      // lblFromTopic
      // 
      this.lblFromTopic.Size = new System.Drawing.Size(136, 14);
      this.lblFromTopic.Tag = "TXT=SELECT_COMPONENT_0";
      this.lblFromTopic.Text = "SELECT_COMPONENT_0";
      // 
      // pBoxWCFImage
      // 
      this.pBoxWCFImage.Location = new System.Drawing.Point(214, 3);
      // 
      // wcfHeadPanel
      // 
      // 
      // 
      // 
      this.wcfHeadPanel.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.wcfHeadPanel.BackgroundStyle.BackColorGradientAngle = 90;
      this.wcfHeadPanel.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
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
      this.wcfHeadPanel.Size = new System.Drawing.Size(284, 74);
      // 
      // NoOfPrinter
      // 
      this.NoOfPrinter.Location = new System.Drawing.Point(199, 154);
      this.NoOfPrinter.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.NoOfPrinter.Name = "NoOfPrinter";
      this.NoOfPrinter.Size = new System.Drawing.Size(48, 21);
      this.NoOfPrinter.TabIndex = 17;
      this.NoOfPrinter.Visible = false;
      // 
      // NoOfPC
      // 
      this.NoOfPC.Location = new System.Drawing.Point(199, 127);
      this.NoOfPC.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.NoOfPC.Name = "NoOfPC";
      this.NoOfPC.Size = new System.Drawing.Size(48, 21);
      this.NoOfPC.TabIndex = 16;
      this.NoOfPC.Visible = false;
      // 
      // NoOfRFID
      // 
      this.NoOfRFID.Location = new System.Drawing.Point(199, 100);
      this.NoOfRFID.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.NoOfRFID.Name = "NoOfRFID";
      this.NoOfRFID.Size = new System.Drawing.Size(48, 21);
      this.NoOfRFID.TabIndex = 15;
      this.NoOfRFID.Visible = false;
      // 
      // NoOfBarcode
      // 
      this.NoOfBarcode.Location = new System.Drawing.Point(199, 73);
      this.NoOfBarcode.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.NoOfBarcode.Name = "NoOfBarcode";
      this.NoOfBarcode.Size = new System.Drawing.Size(48, 21);
      this.NoOfBarcode.TabIndex = 14;
      this.NoOfBarcode.Visible = false;
      // 
      // NoOfHG
      // 
      this.NoOfHG.Location = new System.Drawing.Point(199, 46);
      this.NoOfHG.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.NoOfHG.Name = "NoOfHG";
      this.NoOfHG.Size = new System.Drawing.Size(48, 21);
      this.NoOfHG.TabIndex = 13;
      this.NoOfHG.Visible = false;
      // 
      // NoOfPLC
      // 
      this.NoOfPLC.Location = new System.Drawing.Point(199, 20);
      this.NoOfPLC.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.NoOfPLC.Name = "NoOfPLC";
      this.NoOfPLC.Size = new System.Drawing.Size(48, 21);
      this.NoOfPLC.TabIndex = 12;
      this.NoOfPLC.Visible = false;
      // 
      // lblPrinter
      // 
      this.lblPrinter.AutoSize = true;
      this.lblPrinter.BackColor = System.Drawing.Color.Transparent;
      this.lblPrinter.Location = new System.Drawing.Point(6, 154);
      this.lblPrinter.Name = "lblPrinter";
      this.lblPrinter.Size = new System.Drawing.Size(58, 14);
      this.lblPrinter.TabIndex = 11;
      this.lblPrinter.Tag = "TXT=PRINTER_0";
      this.lblPrinter.Text = "PRINTER_0";
      this.lblPrinter.Visible = false;
      // 
      // lblPC
      // 
      this.lblPC.AutoSize = true;
      this.lblPC.BackColor = System.Drawing.Color.Transparent;
      this.lblPC.Location = new System.Drawing.Point(6, 127);
      this.lblPC.Name = "lblPC";
      this.lblPC.Size = new System.Drawing.Size(27, 14);
      this.lblPC.TabIndex = 10;
      this.lblPC.Tag = "TXT=PC_0";
      this.lblPC.Text = "PC_0";
      this.lblPC.Visible = false;
      // 
      // lblRfid
      // 
      this.lblRfid.AutoSize = true;
      this.lblRfid.BackColor = System.Drawing.Color.Transparent;
      this.lblRfid.Location = new System.Drawing.Point(6, 100);
      this.lblRfid.Name = "lblRfid";
      this.lblRfid.Size = new System.Drawing.Size(39, 14);
      this.lblRfid.TabIndex = 9;
      this.lblRfid.Tag = "TXT=RFID_1";
      this.lblRfid.Text = "RFID_1";
      this.lblRfid.Visible = false;
      // 
      // lblBarcode
      // 
      this.lblBarcode.AutoSize = true;
      this.lblBarcode.BackColor = System.Drawing.Color.Transparent;
      this.lblBarcode.Location = new System.Drawing.Point(6, 73);
      this.lblBarcode.Name = "lblBarcode";
      this.lblBarcode.Size = new System.Drawing.Size(62, 14);
      this.lblBarcode.TabIndex = 8;
      this.lblBarcode.Tag = "TXT=BARCODE_1";
      this.lblBarcode.Text = "BARCODE_1";
      this.lblBarcode.Visible = false;
      // 
      // lblOperatorInterface
      // 
      this.lblOperatorInterface.AutoSize = true;
      this.lblOperatorInterface.BackColor = System.Drawing.Color.Transparent;
      this.lblOperatorInterface.Location = new System.Drawing.Point(6, 46);
      this.lblOperatorInterface.Name = "lblOperatorInterface";
      this.lblOperatorInterface.Size = new System.Drawing.Size(131, 14);
      this.lblOperatorInterface.TabIndex = 7;
      this.lblOperatorInterface.Tag = "TXT=OPERATOR_INTERFACE_1";
      this.lblOperatorInterface.Text = "OPERATOR_INTERFACE_1";
      this.lblOperatorInterface.Visible = false;
      // 
      // lblPLC
      // 
      this.lblPLC.AutoSize = true;
      this.lblPLC.BackColor = System.Drawing.Color.Transparent;
      this.lblPLC.Location = new System.Drawing.Point(6, 20);
      this.lblPLC.Name = "lblPLC";
      this.lblPLC.Size = new System.Drawing.Size(33, 14);
      this.lblPLC.TabIndex = 6;
      this.lblPLC.Tag = "TXT=PLC_2";
      this.lblPLC.Text = "PLC_2";
      this.lblPLC.Visible = false;
      // 
      // btnCancel
      // 
      this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(204, 275);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 14;
      this.btnCancel.Tag = "TXT=CANCEL_0";
      this.btnCancel.Text = "CANCEL_0";
      // 
      // btnOK
      // 
      this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnOK.Location = new System.Drawing.Point(123, 275);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 13;
      this.btnOK.Tag = "TXT=NEXT_0";
      this.btnOK.Text = "NEXT_0";
      // 
      // groupBox1
      // 
      this.groupBox1.BackColor = System.Drawing.Color.Transparent;
      this.groupBox1.Controls.Add(this.NoOfPrinter);
      this.groupBox1.Controls.Add(this.lblPLC);
      this.groupBox1.Controls.Add(this.NoOfPC);
      this.groupBox1.Controls.Add(this.lblOperatorInterface);
      this.groupBox1.Controls.Add(this.NoOfRFID);
      this.groupBox1.Controls.Add(this.lblBarcode);
      this.groupBox1.Controls.Add(this.NoOfBarcode);
      this.groupBox1.Controls.Add(this.lblRfid);
      this.groupBox1.Controls.Add(this.NoOfHG);
      this.groupBox1.Controls.Add(this.lblPC);
      this.groupBox1.Controls.Add(this.NoOfPLC);
      this.groupBox1.Controls.Add(this.lblPrinter);
      this.groupBox1.Location = new System.Drawing.Point(5, 80);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(274, 189);
      this.groupBox1.TabIndex = 15;
      this.groupBox1.TabStop = false;
      this.groupBox1.Tag = "TXT=NO_OF_COMPONENTS_1";
      this.groupBox1.Text = "NO_OF_COMPONENTS_1";
      this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
      // 
      // DlgSelectComponents
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(284, 301);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(292, 335);
      this.Name = "DlgSelectComponents";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Tag = "TXT=SYSTEM_ASSISTANT_WIZARD_0";
      this.Text = "SYSTEM_ASSISTANT_WIZARD_0";
      this.Controls.SetChildIndex(this.btnOK, 0);
      this.Controls.SetChildIndex(this.btnCancel, 0);
      this.Controls.SetChildIndex(this.wcfHeadPanel, 0);
      this.Controls.SetChildIndex(this.groupBox1, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
      this.wcfHeadPanel.ResumeLayout(false);
      this.wcfHeadPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.NoOfPrinter)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NoOfPC)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NoOfRFID)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NoOfBarcode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NoOfHG)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NoOfPLC)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
