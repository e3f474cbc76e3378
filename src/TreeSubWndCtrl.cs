/*
 * Builds a table of a requirement hierarchy from the selected requirement on the current
 * requirement diagram, and can write that table to a Shift_JIS CSV file. btnTree_Click checks the
 * selection and calls retrieveElem, which follows derive connectors recursively into ReqTreeParam
 * nodes and collects refine and satisfy links as use cases and blocks. It then sizes one column
 * per requirement level from the deepest rank. showSubElem writes one row per requirement, depth
 * first, repeating the ancestor labels in the level columns. btnOutput_Click writes the grid as it
 * stands, so it reflects the last extraction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.IO;
using EA;
using ModelAnalysis.Param;
using ModelAnalysis.Util;

namespace ModelAnalysis
{
    /// <summary>
    /// 要件ツリーダンプサブウィンドウ.
    /// </summary>
    public class TreeSubWndCtrl : RootView
    {
        //フィールド.
        private List<ReqTreeParam> m_reqList = new List<ReqTreeParam>();

        //コンストラクタ.
        public TreeSubWndCtrl()
        {
            InitializeComponent();
        }

        //分析対象外の場合ダンプに必要な関数を無効にする.
        private void TreeSubWndCtrl_Load(object sender, EventArgs e)
        {
            // isActive is set true only by Settings.LoadFromBinaryFile. Until that has run, the
            // grid and both buttons stay disabled.
            if (!Settings.Instance.isActive)
            {
                dgTree.Enabled = false;
                btnTree.Enabled = false;
                btnOutput.Enabled = false;
            }
        }

        private void btnTree_Click(object sender, EventArgs e)
        {
            //モデルファイルチェック.
            bool res = checkModelFile();
            if (res == false)
            {
                return;
            }

            //要件図を選択しているかチェック
            Diagram diagram = m_repository.GetCurrentDiagram();
            // GetCurrentDiagram returns null when no diagram is open in the repository.
            if (null == diagram)
            {
                //ダイアグラムが選択されていないので終了.
                MessageBox.Show(this,
                    @"ダイアグラムを選択してください",
                    IConst_SA.APP_NAME,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            //ダイアグラムタイプと要求図のメタタイプのチェック.
            if (diagram.Type.Equals(IConst_SA.DIAGRAM_TYPE_REQ) &&
                diagram.MetaType.Contains(IConst_SA.DIAGRAM_METATYPE_REQ))
            {
            }
            else
            {
                MessageBox.Show(this,
                      @"要求図を選択してください",
                      IConst_SA.APP_NAME,
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Warning);
                return;
            }

            //選択オブジェクトチェック.
            if (1 != diagram.SelectedObjects.Count)
            {
                MessageBox.Show(this,
                        @"ダイアグラム内の単一要素を選択してください",
                        IConst_SA.APP_NAME,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }
            // The diagram object only carries an ElementID, so the model element is fetched by
            // that ID.
            DiagramObject repObj = (DiagramObject)diagram.SelectedObjects.GetAt(0);
            Element elem = m_repository.GetElementByID(repObj.ElementID);

            //要件タイプと要件のメタタイプのチェック。
            if (elem.Type.Equals(IConst_SA.METATYPE_REQUIREMENT) &&
                 elem.MetaType.Contains(IConst_SA.METATYPE_REQUIREMENT))
            {
            }
            else
            {
                MessageBox.Show(this,
                    @"要求を選択してください",
                    IConst_SA.APP_NAME,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            //カーソルを砂時計にする.
            Cursor.Current = Cursors.WaitCursor;

            // Cleared on every run, because retrieveElem appends to m_reqList and maxRank is
            // scanned from it below.
            m_reqList.Clear();
            ElementParam elemParam = new ElementParam();
            elemParam.Name = elem.Name;
            elemParam.ElementGUID = elem.ElementGUID;
            elemParam.DispID = SAUtil.getId(elem);
            ReqTreeParam reqParam = new ReqTreeParam();
            reqParam.Target = elemParam;
            // The root requirement has rank 1, and each derive level adds 1. The rank is the
            // 1-based level column the requirement lands in.
            reqParam.Rank = 1;
            m_reqList.Add(reqParam);

            // Fills reqParam's use case, block and child lists, and adds every derived requirement
            // to m_reqList.
            retrieveElem(elem, reqParam);

            //先取り
            int maxRank = 0;
            // maxRank is the number of level columns. For example, a root with one child that has
            // one grandchild gives ranks 1, 2 and 3, so maxRank is 3.
            foreach (ReqTreeParam param in m_reqList)
            {
                if (maxRank < param.Rank)
                    maxRank = param.Rank;
            }

            dgTree.Rows.Clear();
            //既存カラムを削除
            int colCnt = dgTree.Columns.Count;
            // Removes every column except index 0, the designer's "No" column. The loop runs from
            // the end down to index 1 so that removing a column does not shift the ones still to
            // be removed.
            if (1 < colCnt)
            {
                for (int idx = colCnt - 1; 0 < idx; idx--)
                {
                    dgTree.Columns.RemoveAt(idx);
                }
            }
            dgTree.AllowUserToAddRows = false;

            // The layout is column 0 for No, columns 1 to maxRank for the levels, then the use
            // case and block columns. With maxRank 3 that gives six columns, 0 to 5.
            for (short i = 0; i < maxRank; i++)
            {
                string reqColName = @"要求 レベル" + (i + 1);
                dgTree.Columns.Add(reqColName, reqColName);
                colCnt = dgTree.Columns.Count - 1;
                dgTree.Columns[colCnt].Width = 250;
                dgTree.Columns[colCnt].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgTree.Columns[colCnt].ReadOnly = false;
            }
            dgTree.Columns.Add("ユースケース", "ユースケース");
            colCnt = dgTree.Columns.Count - 1;
            dgTree.Columns[colCnt].Width = 250;
            dgTree.Columns[colCnt].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgTree.Columns[colCnt].ReadOnly = false;
            dgTree.Columns.Add("ブロック", "ブロック");
            colCnt = dgTree.Columns.Count - 1;
            dgTree.Columns[colCnt].Width = 250;
            dgTree.Columns[colCnt].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgTree.Columns[colCnt].ReadOnly = false;

            // idxRow is the 1-based number shown in the No column. The grid row index is idxRow -
            // 1.
            int idxRow = 1;
            dgTree.Rows.Add(idxRow.ToString());
            StringBuilder sbName = new StringBuilder();
            sbName.Append(reqParam.Target.DispID).Append(":").Append(reqParam.Target.Name);
            // The root label "DispID:Name" goes in column 1, the level 1 column.
            dgTree[1, idxRow - 1].Value = sbName.ToString();

            //ユースケース・ブロック出力
            StringBuilder sbUsecase = new StringBuilder();
            // Joined as "id:name,id:name". An empty list leaves the cell as an empty string.
            foreach (ElementParam usecase in reqParam.UsecaseList)
            {
                if (0 < sbUsecase.Length)
                {
                    sbUsecase.Append(",");
                }
                sbUsecase.Append(usecase.DispID).Append(":").Append(usecase.Name);
            }
            dgTree[maxRank + 1, idxRow - 1].Value = sbUsecase.ToString();

            StringBuilder sbBlock = new StringBuilder();
            foreach (ElementParam block in reqParam.BlockList)
            {
                if (0 < sbBlock.Length)
                {
                    sbBlock.Append(",");
                }
                sbBlock.Append(block.DispID).Append(":").Append(block.Name);
            }
            dgTree[maxRank + 2, idxRow - 1].Value = sbBlock.ToString();

            //子要素出力
            List<string> reqList = new List<string>();
            // reqList holds the labels of the current requirement and its ancestors. Its length is
            // the current rank.
            reqList.Add(sbName.ToString());
            // idxRow is passed by ref, so row numbers keep counting across the whole recursion.
            idxRow = showSubElem(reqParam, maxRank, ref idxRow, reqList);

            //カーソルを元に戻す.
            Cursor.Current = Cursors.Arrow;
        }

        //子要件出力
        private int showSubElem(ReqTreeParam parentParam, int depth, ref int idxRow, List<string> reqList)
        {
            // For each child, a new row repeats the ancestor labels in columns 1 to reqList.Count
            // and puts the child in column reqList.Count + 1, which equals the child's rank. For
            // example, a child of the root gets the root in column 1 and itself in column 2. depth
            // is always maxRank, so the use case and block columns are the same for every row.
            foreach (ReqTreeParam param in parentParam.ReqList)
            {
                idxRow++;
                dgTree.Rows.Add(idxRow.ToString());
                for (short i = 0; i < reqList.Count; i++)
                {
                    dgTree[i + 1, idxRow - 1].Value = reqList[i];
                }
                StringBuilder sbName = new StringBuilder();
                sbName.Append(param.Target.DispID).Append(":").Append(param.Target.Name);
                dgTree[reqList.Count + 1, idxRow - 1].Value = sbName.ToString();
                // The list is copied so the child's label reaches only its own descendants. The
                // caller's list, which the siblings share, stays unchanged.
                List<string> nameList = new List<string>(reqList);
                nameList.Add(sbName.ToString());

                //ユースケース・ブロック出力
                StringBuilder sbUsecase = new StringBuilder();
                foreach (ElementParam usecase in param.UsecaseList)
                {
                    if (0 < sbUsecase.Length)
                    {
                        sbUsecase.Append(",");
                    }
                    sbUsecase.Append(usecase.DispID).Append(":").Append(usecase.Name);
                }
                dgTree[depth + 1, idxRow - 1].Value = sbUsecase.ToString();

                StringBuilder sbBlock = new StringBuilder();
                foreach (ElementParam block in param.BlockList)
                {
                    if (0 < sbBlock.Length)
                    {
                        sbBlock.Append(",");
                    }
                    sbBlock.Append(block.DispID).Append(":").Append(block.Name);
                }
                dgTree[depth + 2, idxRow - 1].Value = sbBlock.ToString();

                // The return value of the recursive call is not needed here, because the shared
                // idxRow is already advanced through ref.
                showSubElem(param, depth, ref idxRow, nameList);
            }

            return idxRow;
        }

        //要素検索
        private void retrieveElem(EA.Element elem, ReqTreeParam parentParam)
        {
            // Only connectors whose supplier is this element are followed. The client end is the
            // related element.
            int id = elem.ElementID;
            Collection conns = elem.Connectors;
            for (short i = 0; i < conns.Count; i++)
            {
                EA.Connector conn = (EA.Connector)conns.GetAt(i);
                // Stereotypes are matched as lowercase substrings.
                if (conn.Stereotype.ToLower().Contains(IConst_SA.STEREOTYPE_SATISFY)
                      || conn.Stereotype.ToLower().Contains(IConst_SA.STEREOTYPE_REFINE)
                     || conn.Stereotype.ToLower().Contains(IConst_SA.STEREOTYPE_DERIVE))
                {
                    if (conn.SupplierID == id)
                    {
                        EA.Element elemCli = m_repository.GetElementByID(conn.ClientID);
                        ElementParam param = new ElementParam();
                        param.Name = elemCli.Name;
                        param.ElementGUID = elemCli.ElementGUID;
                        param.DispID = SAUtil.getId(elemCli);
                        // When a stereotype contains more than one keyword, refine wins over
                        // satisfy, and satisfy wins over derive.
                        if (conn.Stereotype.ToLower().Contains(IConst_SA.STEREOTYPE_REFINE))
                        {
                            parentParam.UsecaseList.Add(param);
                        }
                        else if (conn.Stereotype.ToLower().Contains(IConst_SA.STEREOTYPE_SATISFY))
                        {
                            parentParam.BlockList.Add(param);
                        }
                        else if (conn.Stereotype.ToLower().Contains(IConst_SA.STEREOTYPE_DERIVE))
                        {
                            // A derived client becomes a child requirement one rank deeper. It is
                            // recorded both in the flat m_reqList, used for maxRank, and in the
                            // parent's ReqList, used for row output, and is then searched in turn.
                            ReqTreeParam reqParam = new ReqTreeParam();
                            reqParam.Target = param;
                            reqParam.Rank = parentParam.Rank + 1;
                            m_reqList.Add(reqParam);
                            parentParam.ReqList.Add(reqParam);

                            retrieveElem(elemCli, reqParam);
                        }
                    }
                }
            }
        }

        private void btnOutput_Click(object sender, EventArgs e)
        {
            // SaveFileDialog クラスのインスタンスを作成
            SaveFileDialog diag = new SaveFileDialog();

            //ファイルの種類
            diag.Filter = "CSVLファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            // ダイアログ ボックスで表示されるファイルの種類
            // (「すべてのファイル」など) を示す数値。
            diag.FilterIndex = 1;
            // ダイアログ ボックスのタイトルを指定する
            diag.Title = "出力先のファイルを指定してください";
            // ダイアログボックスを閉じる前に現在のディレクトリを復元するように
            // するかどうかの値を指定する
            diag.RestoreDirectory = true;

            //OK が選択されたら
            if (diag.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string outFileName = diag.FileName;
            // Shift_JIS keeps the Japanese headers and labels readable by tools that expect that
            // encoding.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            // Passing false for append overwrites any existing file.
            StreamWriter sw = new StreamWriter(outFileName, false, enc);

            //ヘッダ部
            int colCnt = dgTree.Columns.Count;
            int rowCnt = dgTree.Rows.Count;
            sw.Write("\"No\",");
            // The level header count is the column count minus the No, use case and block columns.
            // Six grid columns give three level headers.
            for (short i = 0; i < colCnt - 3; i++)
            {
                string header = "\"" + @"要求 レベル" + (i + 1) + "\"";
                sw.Write(header + ",");
            }
            // The last header has no trailing comma, and lines end in CRLF.
            sw.Write("\"ユースケース\",\"ブロック\"");
            sw.Write("\r\n");

            //データ部
            for (short i = 0; i < rowCnt; i++)
            {
                for (short j = 0; j < colCnt; j++)
                {
                    // Values are wrapped in quotes with embedded quotes doubled; the cells are
                    // separated by commas, so data rows have as many fields as the header.
                    sw.Write((j == 0 ? "" : ",") + "\"" + Convert.ToString(dgTree[j, i].Value).Replace("\"", "\"\"") + "\"");
                }
                sw.Write("\r\n");
            }

            // Close flushes the buffered text to the file.
            sw.Close();

            MessageBox.Show(this,
                    @"ファイルに出力しました",
                    "要件ツリー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
        }

        //以下、デザイナ
        /// <summary> 
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTree = new System.Windows.Forms.Button();
            this.btnOutput = new System.Windows.Forms.Button();
            this.dgTree = new System.Windows.Forms.DataGridView();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgTree)).BeginInit();
            this.SuspendLayout();
            // 
            // btnTree
            // 
            this.btnTree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTree.Location = new System.Drawing.Point(1122, 5);
            this.btnTree.Name = "btnTree";
            this.btnTree.Size = new System.Drawing.Size(105, 23);
            this.btnTree.TabIndex = 34;
            this.btnTree.Text = "要求ツリー抽出";
            this.btnTree.UseVisualStyleBackColor = true;
            this.btnTree.Click += new System.EventHandler(this.btnTree_Click);
            // 
            // btnOutput
            // 
            this.btnOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutput.Location = new System.Drawing.Point(1122, 188);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(105, 23);
            this.btnOutput.TabIndex = 30;
            this.btnOutput.Text = "出力";
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // dgTree
            // 
            this.dgTree.AllowUserToAddRows = false;
            this.dgTree.AllowUserToDeleteRows = false;
            this.dgTree.AllowUserToResizeRows = false;
            this.dgTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgTree.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTree.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8});
            this.dgTree.Location = new System.Drawing.Point(3, 3);
            this.dgTree.MultiSelect = false;
            this.dgTree.Name = "dgTree";
            this.dgTree.ReadOnly = true;
            this.dgTree.RowHeadersVisible = false;
            this.dgTree.RowTemplate.Height = 21;
            this.dgTree.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTree.Size = new System.Drawing.Size(1113, 401);
            this.dgTree.TabIndex = 31;
            // 
            // Column8
            // 
            this.Column8.Frozen = true;
            this.Column8.HeaderText = "No";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 30;
            // 
            // TreeSubWndCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnTree);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.dgTree);
            this.Name = "TreeSubWndCtrl";
            this.Size = new System.Drawing.Size(1230, 407);
            this.Load += new System.EventHandler(this.TreeSubWndCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgTree)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnTree;
        private System.Windows.Forms.Button btnOutput;
        private System.Windows.Forms.DataGridView dgTree;
        /// <summary>
        /// Column8 is the frozen "No" column at index 0. btnTree_Click keeps it when it rebuilds
        /// the other columns.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.ComponentModel.IContainer components = null;
    }
}
