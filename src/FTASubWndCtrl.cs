/*
 * Builds a table of every connection path that starts from one element selected on a fault tree
 * diagram, and can save that table as a CSV file. btnTree_Click checks the current diagram and
 * selection. retrieveElem then walks connectors recursively to fill a TreeParam tree and the flat
 * m_treeList. The deepest Rank sets how many level columns the grid gets, and showSubElem writes
 * one grid row per leaf. btnOutput_Click writes out whatever the grid holds at that moment, so its
 * output reflects the last extraction only through the grid contents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ModelAnalysis.Param;
using ModelAnalysis.Util;
using EA;
using System.IO;

namespace ModelAnalysis
{
    public partial class FTASubWndCtrl : RootView
    {
        /// <summary>
        /// Flat list of every node created in the last extraction, root included; it is cleared at
        /// the start of each run and read only to find the largest Rank.
        /// </summary>
        private List<TreeParam> m_treeList = new List<TreeParam>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FTASubWndCtrl()
        {
            InitializeComponent();
        }

        private void btnTree_Click(object sender, EventArgs e)
        {
            if (!checkModelFile())
            {
                return;
            }

            Diagram cDg = m_repository.GetCurrentDiagram();
            if (cDg == null)
            {
                MessageBox.Show(this, "ダイアグラムを選択してください", IConst_SA.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Type must equal the FTA diagram constant, while MetaType only has to contain the FTA
            // metatype constant.
            if (!(cDg.Type.Equals(IConst_SA.DIAGRAM_TYPE_FTA) && cDg.MetaType.Contains(IConst_SA.DIAGRAM_METATYPE_FTA)))
            {
                MessageBox.Show(this, "FTA図を選択してください", IConst_SA.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 選択した要素をひとつ取得
            if (cDg.SelectedObjects.Count != 1)
            {
                MessageBox.Show(this, "ダイアグラム内の単一要素を選択してください", IConst_SA.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The one selected diagram object is resolved to its model element, which becomes the
            // tree root with Rank 1.
            DiagramObject diaObj = (DiagramObject)cDg.SelectedObjects.GetAt(0);
            Element cEle = m_repository.GetElementByID(diaObj.ElementID);

            Cursor.Current = Cursors.WaitCursor;
            m_treeList.Clear();

            ElementParam eleParam = new ElementParam();
            eleParam.Name = cEle.Name;
            eleParam.ElementGUID = cEle.ElementGUID;
            eleParam.DispID = SAUtil.getId(cEle);
            eleParam.Type = cEle.MetaType;

            TreeParam treeParam = new TreeParam();
            treeParam.Target = eleParam;
            treeParam.Rank = 1;

            m_treeList.Add(treeParam);
            // One list is shared by the whole recursion, so each connector is followed at most
            // once even when the diagram contains cycles.
            List<String> checkedConList = new List<string>();
            retrieveElem(cEle, treeParam, ref checkedConList);

            // The largest Rank is the tree depth and sets the number of level columns; for
            // example, a root whose children each link to one further element with nothing beyond
            // gives maxRank 3.
            int maxRank = 0;
            foreach (TreeParam param in m_treeList)
            {
                if ( maxRank < param.Rank)
                    maxRank = param.Rank;
            }

            dgTree.Rows.Clear();
            int colCount = dgTree.Columns.Count;
            
            // Every column except index 0, the designer-defined No column, is removed, working
            // from the right end so the remaining indices stay valid while deleting.
            if (1 < colCount) { //　最初は列数が0なので、countクリア時は1
                for (int i = colCount - 1; 0 < i; i--)
                {
                    dgTree.Columns.RemoveAt(i);
                }
            }
            dgTree.AllowUserToAddRows = false;
            // Columns are appended as level 1 to level maxRank, so level n sits at grid index n
            // and column 0 keeps the row number.
            for (short i = 0; i < maxRank; i++)
            {
                string colName = "レベル" + (i + 1);
                dgTree.Columns.Add(colName, colName);
                colCount = dgTree.Columns.Count - 1;
                dgTree.Columns[colCount].Width = 250;
                dgTree.Columns[colCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgTree.Columns[colCount].ReadOnly = false;
            }
            int rowCount = 0;
           
            // The root's label starts the path handed down the recursion; the root is not a row by
            // itself, so a root with no connected elements leaves the grid empty.
            StringBuilder sb = new StringBuilder();
            sb.Append(treeParam.Target.Name).Append("(").Append(treeParam.Target.Type).Append(")");

            List<String> treeList = new List<string>();
            treeList.Add(sb.ToString());
            
            showSubElem(treeParam, maxRank, ref rowCount, treeList);

            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// order in a retrieved tree.
        /// </summary>
        /// <param name="parentParam">a parent TreeParam</param>
        /// <param name="depth">number of depth</param>
        /// <param name="idxRow">current row</param>
        /// <param name="treeList">tree list param</param>
        /// <returns>current row no</returns>
        private int showSubElem(TreeParam parentParam, int depth, ref int idxRow, List<String> treeList)
        {
            foreach (TreeParam childParam in parentParam.TreeList)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(childParam.Target.Name).Append("(").Append(childParam.Target.Type).Append(")");

                // Only leaves produce rows: column 0 gets the next 1-based row number, the
                // ancestor path fills columns 1 to treeList.Count, and the leaf goes right after
                // it. For root A, child B and leaf C, treeList is [A, B] and C lands in column 3,
                // the level 3 column.
                if (childParam.TreeList == null || 0 == childParam.TreeList.Count)
                {
                    idxRow = idxRow + 1;
                    dgTree.Rows.Add(idxRow.ToString());
                    for (short c = 0; c < treeList.Count; c++)
                    {
                        dgTree[c + 1, idxRow - 1].Value = treeList[c];
                    }
                    dgTree[treeList.Count + 1, idxRow - 1].Value = sb.ToString();
                }

                // Each child gets its own copy of the path, so sibling branches never share
                // entries added below them.
                List<String> childTreeList = new List<string>(treeList);
                childTreeList.Add(sb.ToString());
                showSubElem(childParam, depth, ref idxRow, childTreeList);
            }
            return idxRow;
        }

        /// <summary>
        /// 以下に断続する下位中間イベントを探します
        /// </summary>
        /// <param name="elem">親要素</param>
        /// <param name="parentParam">親表示パラメータ</param>
        /// <param name="checkedConList">チェック済みConnectorID（無限ループ対策）</param>
        private void retrieveElem(Element elem, TreeParam parentParam, ref List<String> checkedConList)
        {
            // Every connector attached to elem is followed whatever its direction: when elem is
            // the supplier the client becomes a child, and when elem is the client the supplier
            // does.
            int sourceId = elem.ElementID;
            Collection conns = elem.Connectors;

            // 自身に接続するすべての接続線を検査
            for (short i = 0; i < conns.Count; i++)
            {
                EA.Connector con = (EA.Connector)conns.GetAt(i);
                // Skipping connector GUIDs already seen ends recursion on cycles, including the
                // connector leading back to the parent; an element reached through two different
                // connectors still appears under both.
                if (checkedConList.Contains(con.ConnectorGUID))
                {
                    continue;
                }

                checkedConList.Add(con.ConnectorGUID);

                if (sourceId == con.SupplierID)
                {
                    // 参照先を元に参照元の要素に絞り込む
                    Element clientEle = m_repository.GetElementByID(con.ClientID);

                    // Create element parameter
                    ElementParam eleParam = new ElementParam();
                    eleParam.Name = clientEle.Name;
                    eleParam.ElementGUID = clientEle.ElementGUID;
                    eleParam.DispID = SAUtil.getId(clientEle);
                    eleParam.Type = clientEle.MetaType;

                    // create tree parameter
                    TreeParam treeParam = new TreeParam();
                    treeParam.Target = eleParam;
                    // Rank is one more than the parent's, and the largest Rank later decides the
                    // column count.
                    treeParam.Rank = parentParam.Rank + 1;

                    m_treeList.Add(treeParam);
                    parentParam.TreeList.Add(treeParam);
                    retrieveElem(clientEle, treeParam, ref checkedConList);
                }
                else if (sourceId == con.ClientID)
                {
                    // 参照元を元に参照先の要素に絞り込む
                    Element supplierEle = m_repository.GetElementByID(con.SupplierID);

                    // Create element parameter
                    ElementParam eleParam = new ElementParam();
                    eleParam.Name = supplierEle.Name;
                    eleParam.ElementGUID = supplierEle.ElementGUID;
                    eleParam.DispID = SAUtil.getId(supplierEle);
                    eleParam.Type = supplierEle.MetaType;

                    // create tree parameter
                    TreeParam treeParam = new TreeParam();
                    treeParam.Target = eleParam;
                    treeParam.Rank = parentParam.Rank + 1;

                    m_treeList.Add(treeParam);
                    parentParam.TreeList.Add(treeParam);
                    retrieveElem(supplierEle, treeParam, ref checkedConList);
                }
            }
        }

        private void btnOutput_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "CSVLファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            sfd.FilterIndex = 1;
            sfd.Title = "出力先のファイルを指定してください";
            sfd.RestoreDirectory = true;

            // Cancelling the dialog writes nothing.
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string fname = sfd.FileName;
            // The file is encoded as Shift_JIS and overwritten rather than appended when it
            // already exists.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            StreamWriter sw = new StreamWriter(fname, false, enc);

            int col = dgTree.Columns.Count;
            int rc = dgTree.Rows.Count;
           
            // ヘッダ出力
            sw.Write("\"No\",");
            // The header is No plus one level heading per remaining grid column. Every field is
            // quoted and followed by a comma, so each line ends with a trailing comma before CRLF.
            for (short i = 0; i < col - 1; i++)
            {
                var head = "\"レベル" + (i + 1) + "\"";
                sw.Write(head + ",");
            }
            sw.Write("\r\n");

            for (int j = 0; j < rc; j++)
            {
                for (int i = 0; i < col; i++)
                {
                    // Cells with no value become empty strings, and embedded double quotes are
                    // doubled as CSV quoting requires.
                    sw.Write("\"" + Convert.ToString(dgTree[i,j].Value).Replace("\"", "\"\"") + "\",");
                }
                sw.Write("\r\n");
            }
            sw.Close();

            MessageBox.Show(this, "ファイルに出力しました", "FTAツリー", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }
        
    }
}
