namespace GalroRia.ResourceManager.Dialogs.ja_JP
{
	/// <summary>
	/// 操作設定を行う画面を表す、DlgOptionSettings_ja_JPクラスの宣言およびコンストラクタを表します。
	/// </summary>
    public class DlgOptionSettings_ja_JP : en_US.DlgOptionSettings
	{
		/// <summary>
		/// システムによって必須とされる変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;       


		/// <summary>コンストラクタ</summary>
		public DlgOptionSettings_ja_JP()
		{
			InitializeComponent();
		}
        #region コード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容は、
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).BeginInit();
            this.wcfHeadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DefaultPath
            // 
            // 
            // 
            // 
            this.DefaultPath.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.DefaultPath.Border.Class = "TextBoxBorder";
            // 
            // lblFromTopic
            // 
            this.lblFromTopic.Size = new System.Drawing.Size(68, 14);
            // 
            // pBoxWCFImage
            // 
            this.pBoxWCFImage.Location = new System.Drawing.Point(306, 3);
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
            this.wcfHeadPanel.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.wcfHeadPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderRightWidth = 1;
            this.wcfHeadPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wcfHeadPanel.BackgroundStyle.BorderTopWidth = 1;
            // 
            // DlgOptionSettings_ja_JP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 166);
            this.Name = "DlgOptionSettings_ja_JP";
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.ResumeLayout(false);

		}

        #endregion
    }
}
