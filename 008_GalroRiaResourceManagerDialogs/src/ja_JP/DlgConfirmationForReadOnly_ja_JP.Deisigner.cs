/*
 * Adapts the inherited English read-only confirmation dialog for Japanese: the constructor runs
 * InitializeComponent, which resizes the topic label, restyles the header panel's gradient and
 * borders, and sets client size, name, tag and caption inside suspended layout and
 * BeginInit/EndInit pairs so that the changes are applied together.
 */
namespace GalroRia.ResourceManager.Dialogs.ja_JP
{
	/// <summary>
	/// リードオンリー設定を行う画面を表す、DlgConfirmationForReadOnly_ja_JPクラスの宣言およびコンストラクタを表します。
	/// </summary>
    public class DlgConfirmationForReadOnly_ja_JP : en_US.DlgConfirmationForReadOnly
	{
		//<summary>
		//システムによって必須とされる変数です。
		//</summary>

        private System.ComponentModel.IContainer components = null;


		#region コンストラクタ

		/// <summary>コンストラクタ</summary>
		public DlgConfirmationForReadOnly_ja_JP()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		#endregion

        #region コード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
		{
			// The container is released only on an explicit Dispose, not from a finalizer, and
			// only when one was created.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// The base dialog's cleanup runs in every case, whether or not this class had a
			// container.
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
            // lblFromTopic
            // 
            this.lblFromTopic.Size = new System.Drawing.Size(205, 14);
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
            // DlgConfirmationForReadOnly_jp_JP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 152);
            this.Name = "DlgConfirmationForReadOnly_jp_JP";
            this.Tag = "TXT=CONFIRMATION_FOR_SAVING_0";
            this.Text = "CONFIRMATION_FOR_SAVING_0";
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWCFImage)).EndInit();
            this.wcfHeadPanel.ResumeLayout(false);
            this.wcfHeadPanel.PerformLayout();
            this.ResumeLayout(false);

		}

        #endregion
    }
}
