namespace GalroRia.ResourceManager.Dialogs.ja_JP
{
	/// <summary>
	/// Ｘ線アダプタまた発生装置の管理および、Ｘ線アダプタの調整を行う画面を表す、DlgSelectComponents_ja_JPクラスのコンストラクタを表します。
	/// </summary>
    public class DlgSelectComponents_ja_JP : en_US.DlgSelectComponents
	{
		/// <summary>
		/// システムによって必須とされる変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>コンストラクタ</summary>
		public DlgSelectComponents_ja_JP()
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "DlgSelectComponents_ja_JP";
        }
        
        #endregion
    }
}
