namespace GalroRia.ResourceManager.Dialogs.ja_JP
{
	/// <summary>
	/// 画面オプション表示設定を行う画面を表す、DlgOptionsDialogクラスのコンストラクタを表します。
	/// </summary>
	public class DlgOptionsDialog_ja_JP : en_US.DlgOptionsDialog
	{
		/// <summary>
		/// システムによって必須とされる変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;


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


		#region コンストラクタ

		/// <summary>コンストラクタ</summary>
		public DlgOptionsDialog_ja_JP()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

        #region コード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容は、
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "DlgOptionsDialog_ja_JP";
        }
        
        #endregion
        #endregion
    }
}
