namespace GalroRia.ResourceManager.Dialogs.en_US
{
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using DevComponents.DotNetBar;
  using DevComponents.DotNetBar.Controls;

  public class DlgSelectProgramFile : WCFBaseForm
  {
    private LabelX lblProgramFiles;
    public ListViewEx lstProgramFiles;
    public ButtonX btnCancel;
    public ButtonX btnOK;
    private IContainer components = null;
    //
    public DlgSelectProgramFile()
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
      this.lblProgramFiles = new LabelX();
      this.lstProgramFiles = new ListViewEx();
      this.btnCancel = new ButtonX();
      this.btnOK = new ButtonX();
      ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
      this.wcfHeadPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblFormDescription
      // 
      this.lblFormDescription.BackgroundStyle.Class = "";
      this.lblFormDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblFormDescription.Location = new System.Drawing.Point(3, 23);
      this.lblFormDescription.Size = new System.Drawing.Size(230, 44);
      this.lblFormDescription.TabIndex = 5;
      this.lblFormDescription.Tag = "TXT=YOU_CAN_SELECT_A_PROGRAM_0";
      this.lblFormDescription.Text = "YOU_CAN_SELECT_A_PROGRAM_0";
      // 
      // lblFromTopic
      // 
      this.lblFromTopic.BackgroundStyle.Class = "";
      this.lblFromTopic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblFromTopic.Location = new System.Drawing.Point(3, 3);
      this.lblFromTopic.Size = new System.Drawing.Size(153, 16);
      this.lblFromTopic.TabIndex = 6;
      this.lblFromTopic.Tag = "TXT=SELECT_PROGRAM_FILE_0";
      this.lblFromTopic.Text = "SELECT_PROGRAM_FILE_0";
      // 
      // pBoxWCFImage
      // 
      this.pBoxWCFImage.Location = new System.Drawing.Point(239, 3);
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
      this.wcfHeadPanel.BackgroundStyle.Class = "";
      this.wcfHeadPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.wcfHeadPanel.Size = new System.Drawing.Size(310, 74);
      this.wcfHeadPanel.TabIndex = 4;
      // 
      // lblProgramFiles
      // 
      this.lblProgramFiles.BackColor = System.Drawing.Color.Transparent;
      this.lblProgramFiles.BackgroundStyle.Class = "";
      this.lblProgramFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblProgramFiles.Location = new System.Drawing.Point(4, 80);
      this.lblProgramFiles.Name = "lblProgramFiles";
      this.lblProgramFiles.Size = new System.Drawing.Size(300, 23);
      this.lblProgramFiles.TabIndex = 3;
      this.lblProgramFiles.Tag = "TXT=EDIT_THE_FOLLOWING_PROGRA_0";
      this.lblProgramFiles.Text = "EDIT_THE_FOLLOWING_PROGRA_0";
      // lstProgramFiles
      // 
      // 
      // 
      // 
      this.lstProgramFiles.Border.Class = "ListViewBorder";
      this.lstProgramFiles.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lstProgramFiles.Location = new System.Drawing.Point(4, 109);
      this.lstProgramFiles.MultiSelect = false;
      this.lstProgramFiles.Name = "lstProgramFiles";
      this.lstProgramFiles.Size = new System.Drawing.Size(300, 120);
      this.lstProgramFiles.TabIndex = 0;
      this.lstProgramFiles.UseCompatibleStateImageBehavior = false;
      this.lstProgramFiles.View = System.Windows.Forms.View.List;
      // 
      // btnCancel
      // 
      this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(229, 235);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Tag = "TXT=CANCEL_0";
      this.btnCancel.Text = "CANCEL_0";
      // 
      // btnOK
      // 
      this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnOK.Location = new System.Drawing.Point(148, 235);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Tag = "TXT=OK_0";
      this.btnOK.Text = "OK_0";
      // 
      // DlgSelectProgramFile
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(310, 273);
      this.Controls.Add(this.lblProgramFiles);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.lstProgramFiles);
      this.Controls.Add(this.btnCancel);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(318, 300); 
      this.Name = "DlgSelectProgramFile";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Tag = "TXT=SELECT_PROGRAM_FILE_0";
      this.Text = "SELECT_PROGRAM_FILE_0";
      this.Controls.SetChildIndex(this.btnCancel, 0);
      this.Controls.SetChildIndex(this.lstProgramFiles, 0);
      this.Controls.SetChildIndex(this.btnOK, 0);
      this.Controls.SetChildIndex(this.lblProgramFiles, 0);
      this.Controls.SetChildIndex(this.wcfHeadPanel, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
      this.wcfHeadPanel.ResumeLayout(false);
      this.wcfHeadPanel.PerformLayout();
      this.ResumeLayout(false);
    }
  }


}
