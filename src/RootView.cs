/*
 * Base user control for views that work on an EA.Repository. A host sets the Repository property,
 * derived views call checkModelFile before they use m_repository, and releaseRepository drops the
 * reference. m_IsTypeParsed is static, so every derived view shares one value.
 */
using System.Windows.Forms;
using EA;

namespace ModelAnalysis
{
	//共通クラス.
	public class RootView : UserControl
	{
		//構成を扱っているかどうかフラグ 構成を扱っているかどうかの確認は重い処理になるので、
		//1回だけチェックして、状態を保持することにします.
		//派生クラスでフラグの初期化すること.
		protected static bool m_IsTypeParsed = false;

		//フィールド.
		protected Repository m_repository;

		//EA.Repositoryを解放する (EA終了時に呼び出す).
		public void releaseRepository()
		{
			m_repository = null;
		}

		//プロパティ.
		public EA.Repository Repository
		{
			set
			{
				m_repository = value;
			}
			get
			{
				return m_repository;
			}
		}

		/*
		 * メッセージボックス表示関連メソッド.
		 */
		//モデルファイルチェック.
		protected bool checkModelFile()
		{
			//m_repositoryがnullの場合、メッセージを表示して終了する.
			if (null == m_repository)
			{
				// Warns in a message box and returns false while no repository has been set, or
				// after releaseRepository has cleared it.
				MessageBox.Show(this,
					@"モデルファイルが読み込まれていません",
					IConst_SA.APP_NAME,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return false;
			}

			return true;
		}

		//-----以下、デザイナ-----
		/// <summary> 
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		private System.ComponentModel.IContainer components = null;

	}
}
