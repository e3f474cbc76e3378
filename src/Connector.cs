/*
 * Hooks the add-in into EA's callbacks. After initialization it loads saved settings and creates
 * four tab windows, keeping the returned controls in fields. Opening a file hands the repository
 * to every tab control, and closing a file or disconnecting makes them release it. A context menu
 * with one root and one item is built on request, and clicking that item runs document generation
 * and shows a completion dialog on success. EA_OnPostInitialized has to run with a repository
 * before EA_FileOpen or EA_FileClose, since those use the fields without null checks.
 */
using System;
using System.Windows.Forms;


namespace ModelAnalysis
{
    /// <summary>
    /// Represents the interface by which the behavior of the Add-In is customized.  You should create a class that
    /// implements this interface in order to get information and respond to events coming in from EA.
    /// </summary>
    public class Connector
    {
		/// <summary>
		/// In EA's add-in menu convention, the leading hyphen makes this entry a submenu, so EA
		/// asks again with this string as menuName.
		/// </summary>
		private const string m_ModelAnalysisMenu_Root = "-モデル分析";
		/// <summary>
		/// This is the only submenu item, and EA_MenuClick compares itemName against this same
		/// constant, so changing it here changes both sides.
		/// </summary>
		private const string m_ModelAnalysisMenu_DocGenerate = "ドキュメント生成";

        // 要件一覧タブ関連
        private const string m_RequirementWndControlID = "ModelAnalysis.RequirementSubWndCtrl";
        private const string m_RequirementWndTabName = "要件一覧";

        // ツリータブ関連
        private const string m_TreeWndControlID = "ModelAnalysis.TreeSubWndCtrl";
        private const string m_TreeWndTabName = "ツリー表示";

        // FTAツリータブ関連
        private const string m_FTAWndControlID = "ModelAnalysis.FTASubWndCtrl";
        private const string m_FTAWndTabName = "FTAツリー";

        // HSIタブ関連
        private const string m_HSIWndControlID = "ModelAnalysis.SafetyHSISubWndCtrl";
        private const string m_HSIWndTabName = "HSI";

        /// <summary>
        /// These are the tab controls that Repository.AddWindow creates from the control IDs above.
        /// They stay null if EA_OnPostInitialized received a null repository, and EA_Disconnect
        /// resets them to null.
        /// </summary>
        private RequirementSubWndCtrl m_pRequirementWndCtrl = null;
        private TreeSubWndCtrl m_pTreeWndCtrl = null;
        private FTASubWndCtrl m_pFTAWndCtrl = null;
        private SafetyHSISubWndCtrl m_pHSIWndCtrl = null;
       

	  
		//  リポジトリからプロジェクトが切り離されたときに呼ばれるメソッド。
        public void EA_Disconnect()
        {
            // Each control releases its repository before its reference is dropped, and the null
            // check lets a disconnect pass even when no tabs were created.
            if (m_pRequirementWndCtrl != null)
            {
                m_pRequirementWndCtrl.releaseRepository();
            }
            m_pRequirementWndCtrl = null;

            if (m_pTreeWndCtrl != null)
            {
                m_pTreeWndCtrl.releaseRepository();
            }
            m_pTreeWndCtrl = null;

            if (m_pFTAWndCtrl != null)
            {
                m_pFTAWndCtrl.releaseRepository();
            }
            m_pFTAWndCtrl = null;

            if (m_pHSIWndCtrl != null)
            {
                m_pHSIWndCtrl.releaseRepository();
            }
            m_pHSIWndCtrl = null;

            // GCを実行する
            GC.Collect();//強制的にGCを実行する
            // Waiting here means the finalizers of the objects dropped above have finished before
            // EA_Disconnect returns.
            GC.WaitForPendingFinalizers();//ファイナライザの完了を待つ
        }
        //モデル分析プラグインが EA にロードされると呼び出される

        public void EA_OnPostInitialized(EA.Repository Repository)
        {
            //保存した設定ロード
            Util.Settings.LoadFromBinaryFile();

            // Settings load even when Repository is null, but the tabs are created only when a
            // repository is supplied.
            if (Repository != null)
            {
                // 新たにタブを作成し、m_SubWndCtrlをWndCtrl にホストする。
                m_pRequirementWndCtrl = (RequirementSubWndCtrl)Repository.AddWindow(m_RequirementWndTabName, m_RequirementWndControlID);
                m_pTreeWndCtrl = (TreeSubWndCtrl)Repository.AddWindow(m_TreeWndTabName, m_TreeWndControlID);
                m_pFTAWndCtrl = (FTASubWndCtrl)Repository.AddWindow(m_FTAWndTabName, m_FTAWndControlID);
                m_pHSIWndCtrl = (SafetyHSISubWndCtrl)Repository.AddWindow(m_HSIWndTabName, m_HSIWndControlID);
            }
        }
        /// <summary>
        /// Relies on all four controls having been created by EA_OnPostInitialized, and gives each
        /// the same repository.
        /// </summary>
        public void EA_FileOpen(EA.Repository repository)
        {
            m_pRequirementWndCtrl.Repository = repository;
            m_pTreeWndCtrl.Repository = repository;
            m_pFTAWndCtrl.Repository = repository;
            m_pHSIWndCtrl.Repository = repository;
        }


        /// <param name="repository">ファイルを閉じる仕様のEAリポジトリ</param>
        //ファイルが閉じられる時に呼び出される
        public void EA_FileClose(EA.Repository repository)
        {
            // Only the repository is released and the controls are kept, so a later EA_FileOpen
            // can reuse them.
            m_pRequirementWndCtrl.releaseRepository();
            m_pTreeWndCtrl.releaseRepository();
            m_pFTAWndCtrl.releaseRepository();
            m_pHSIWndCtrl.releaseRepository();
        }

		/// <summary>
		/// メニューの文字列を定義する
		/// </summary>
		/// <param name="repository"></param>
		/// <param name="menuLocation"></param>
		/// <param name="menuName"></param>
		/// <returns></returns>
		public object EA_GetMenuItems(EA.Repository repository, string menuLocation, string menuName)
		{
			// EA asks with an empty menuName for the top level, then again with the root label to
			// fetch its children. Any other menuName gets an empty string, which adds nothing.
			if (menuName == "")
			{
				// モデル分析メニューのルートを定義する。
				return m_ModelAnalysisMenu_Root;
			}
			else if(menuName == m_ModelAnalysisMenu_Root)
			{
				// モデル分析メニューの具体的な項目
				string[] contextMenu = { m_ModelAnalysisMenu_DocGenerate };
				// Returning a string array makes each element a submenu item, and here there is
				// one.
				return contextMenu;
			}
			else return "";
		}

        /// <param name="itemName">ユーザが選択したメニューの名前</param>
        public void EA_MenuClick(EA.Repository repository, string menuLocation, string menuName, string itemName)
        {
			// Only the document-generation item is handled, and other item names do nothing.
			if (itemName == m_ModelAnalysisMenu_DocGenerate)
            {
				//  ユーザが"ドキュメント生成"のメニュー項目を選択した場合。
				DocumentCreator docCr = new DocumentCreator();
				// generateDoc returns false when the selection dialog is not confirmed, so no
				// completion message appears then.
				if(true == docCr.generateDoc(repository))
				{
					// 完了ダイアログ
					MessageBox.Show("ドキュメントの生成が完了しました", IConst_SA.APP_NAME, 
										   MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
            }
        }
    }
}
