/*
 * Lets the user tick which diagrams to export, mark each one for detail, and choose an output
 * .docx file. The caller sets DiagramModelList before the form loads. Loading adds one grid row
 * per diagram in list order. OK maps each ticked row back to the diagram at the same index and
 * builds a DiagramParam from its name, kind, the diagram itself and the detail tick. After the
 * form closes, the caller reads IsOk, DiagramList and TargetFile.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EA;
using ModelAnalysis.Param;
using ModelAnalysis.Util;

namespace ModelAnalysis
{
    /// <summary>
    /// ドキュメント生成の図選択ダイアログクラスです。
    /// </summary>
    public partial class SelectDialogFrm : Form
    {
        /// <summary>
        /// Row i of the grid stands for item i of this list, and btnOK_Click relies on that
        /// pairing.
        /// </summary>
        private List<Diagram> m_diagramModelList = new List<Diagram>();
        private List<DiagramParam> m_diagramList = new List<DiagramParam>();
        private bool m_isOk = false;

        /// <summary>
        /// 選択候補の図表一覧を設定するプロパティです。
        /// </summary>
        public List<Diagram> DiagramModelList
        {
            // The list is read only at load time, so a list set after the form has loaded does not
            // change the grid.
            set { m_diagramModelList = value; }
        }

        /// <summary>
        /// 選択された図表を取得するプロパティです。
        /// </summary>
        public List<DiagramParam> DiagramList
        {
            get { return m_diagramList; }
        }

        /// <summary>
        /// 出力先ファイルを取得するプロパティです。
        /// </summary>
        public string TargetFile
        {
            get { return txtFile.Text; }
        }

        /// <summary>
        /// [OK]ボタンで閉じたかどうかを取得するプロパティです。
        /// </summary>
        public bool IsOk
        {
            get { return m_isOk; }
        }

        public SelectDialogFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 読み込みイベントです。図表一覧をグリッドに表示します。
        /// </summary>
        private void SelectDialogFrm_Load(object sender, EventArgs e)
        {
            dgDiagram.Rows.Clear();
            foreach (Diagram diagram in m_diagramModelList)
            {
                // Cell order follows the columns: output tick, name, kind text, detail tick. OK
                // reads the ticks at indexes 0 and 3, and both start as false.
                dgDiagram.Rows.Add(false, diagram.Name, SAUtil.getDiagramKindName(diagram), false);
            }
        }

        /// <summary>
        /// 参照ボタンクリックイベントです。出力先のファイルを選択します。
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Wordファイル(*.docx)|*.docx|すべてのファイル(*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.Title = "出力先のファイルを指定してください";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// OKボタンクリックイベントです。チェックした図表を一覧順に設定し、フォームを閉じます。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a tick that is still being edited, so a click on the last checkbox shows up
            // in its cell value.
            dgDiagram.EndEdit();
            m_diagramList.Clear();
            for (int i = 0; i < dgDiagram.Rows.Count; i++)
            {
                if (true != (bool)dgDiagram[0, i].Value)
                {
                    continue;
                }
                Diagram diagram = m_diagramModelList[i];
                DiagramParam param = new DiagramParam();
                param.Name = diagram.Name;
                param.Kind = SAUtil.getDiagramKind(diagram);
                param.Diagram = diagram;
                param.IsDetail = (bool)dgDiagram[3, i].Value;
                m_diagramList.Add(param);
            }
            // If either check fails, the dialog stays open with IsOk still false, while
            // DiagramList already holds whatever was ticked.
            if (0 == m_diagramList.Count)
            {
                MessageBox.Show(this, "出力する図を選択してください", IConst_SA.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only emptiness is checked; the typed path is not validated here.
            if (0 == txtFile.Text.Length)
            {
                MessageBox.Show(this, "出力先のファイルを指定してください", IConst_SA.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_isOk = true;
            this.Close();
        }

        /// <summary>
        /// Cancelボタンクリックイベントです。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_isOk = false;
            this.Close();
        }
    }
}
