/*
 * Lists the requirement elements placed on the diagram open in the model repository, shows them in
 * a grid, and writes them to a CSV file. Each of the three extract handlers checks the model and
 * the diagram, then clears m_reqList and the grid and sets m_Mode. It then trims the grid back to
 * its designer columns, adds any columns its mode needs, fills m_reqList and calls showGrid. The
 * output handler reads m_reqList and m_Mode rather than the grid, so it writes the rows of the
 * last extraction in that extraction's layout. The two grid paint events share IsTheSameCellValue,
 * so a cell that repeats the value above it is shown blank and with no line between them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using EA;
using ModelAnalysis.Param;
using ModelAnalysis.Util;

namespace ModelAnalysis
{
    /// <summary>
    /// 要件
    /// </summary>
    public partial class RequirementSubWndCtrl : RootView
    {
        /// <summary>
        /// Rows collected by the last extraction. showGrid and btnOutput_Click both read it by
        /// index, so position i here is row i in the grid and line i+1 in the CSV. In mode 1 it
        /// holds one entry per requirement. In modes 2 and 3 it holds one entry per matching
        /// connector, or one entry with empty Other fields when a requirement has none.
        /// </summary>
        private List<ReqParam> m_reqList = new List<ReqParam>();

        /// <summary>
        /// Layout of the last extraction. 0 means nothing has been extracted yet, 1 means
        /// requirements only, 2 means requirements with use cases and 3 means requirements with
        /// blocks. showGrid and btnOutput_Click branch on it, so each extract handler sets it
        /// before it fills the list.
        /// </summary>
        private int m_Mode = 0;

        public RequirementSubWndCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロード時の処理です。
        /// 活ラインの場合のみ機能するようにボタンを制御します。
        /// </summary>
        private void RequirementSubWndCtrl_Load(object sender, EventArgs e)
        {
            // When the setting is off, every button and the grid are disabled once at load, so
            // none of the handlers below can run.
            if (!Settings.Instance.isActive)
            {
                this.dgReq.Enabled = false;
                this.btnExtractBl.Enabled = false;
                this.btnExtractReq.Enabled = false;
                this.btnExtractUC.Enabled = false;
                this.btnOutput.Enabled = false;
            }
        }

        /// <summary>
        /// 要求抽出ボタン
        ///  1.選択している要求図の要求要素を抽出し、テーブルに表示
        /// </summary>
        private void btnExtractReq_Click(object sender, EventArgs e)
        {
            //モデルファイルチェック.
            if (!checkModelFile())
            {
                return;
            }

            // 選択しているダイアグラムを取得
            Diagram dia = m_repository.GetCurrentDiagram();
            if (dia == null)
            {
                MessageBox.Show(this, "ダイアグラムを選択してください", "要件一覧", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 要求図以外
            if (!dia.Type.Equals(IConst_SA.DIAGRAM_TYPE_REQ) || !dia.MetaType.Contains(IConst_SA.DIAGRAM_METATYPE_REQ))
            {
                // The diagram must pass both tests, an exact match on Type and a substring match
                // on MetaType. Any other diagram is refused here.
                MessageBox.Show(this, "要求図を選択してください", "要件一覧", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The cursor is set back to Arrow only at the end of the method. The early returns
            // above happen before it is changed.
            Cursor.Current = Cursors.WaitCursor;

            // リストとグリッドをクリアする
            m_reqList.Clear();
            dgReq.Rows.Clear();
            // m_Mode is set before any columns change, so showGrid and the output handler use the
            // layout of the extraction that ran last.
            m_Mode = 1;

            // The designer makes five columns, indexes 0 to 4, the last being the hidden Column10.
            // The loop removes from the end every index above 4. For example, after a mode 2 run
            // the count is 7, so indexes 6 and 5 go and 5 columns remain. With exactly 5 columns
            // the test passes but the loop runs zero times.
            int cnt = dgReq.Columns.Count;
            if (4 < cnt)
            {
                for (int i = cnt - 1; i > 4; --i)
                {
                    dgReq.Columns.RemoveAt(i);
                }
            }

            // 配置しているオブジェクトを取得
            Collection objs = dia.DiagramObjects;
            // Every object on the diagram is checked in turn. Only elements whose MetaType equals
            // the requirement constant are kept, and each one gives exactly one list entry in this
            // mode.
            for (short i = 0; i < objs.Count; i++)
            {
                // 配置しているオブジェクトを１つずつチェック
                DiagramObject obj = (DiagramObject)objs.GetAt(i);
                // オブジェクトの要素を取得
                Element objElement = m_repository.GetElementByID(obj.ElementID);
                // 要素にメタタイプが設定されていない(色とか枠とか)場合はスキップ
                if (objElement == null || objElement.MetaType == null)
                {
                    continue;
                }

                // 要求要素ではなかったらスキップ
                if (!objElement.MetaType.Equals(IConst_SA.METATYPE_REQUIREMENT))
                {
                    continue;
                }

                // The ID comes from a tag and the detail from the tag text, so a requirement with
                // no such tag still gets an entry with whatever SAUtil returns.
                string reqId = SAUtil.getTagInfo(objElement, IConst_SA.TAG_ID);
                string reqName = objElement.Name;
                string reqDetail = SAUtil.getTagText(objElement, IConst_SA.TAG_TEXT);
                ReqParam param = new ReqParam();
                param.ReqId = reqId;
                param.ReqName = reqName;
                param.ReqDetail = reqDetail;
                m_reqList.Add(param);
            }
            // 画面表示
            this.showGrid();
            // The list is rebuilt and shown in full. Nothing from an earlier extraction is kept.
            Cursor.Current = Cursors.Arrow;  // 砂時計カーソルをデフォルトに戻す
        }

        /// <summary>
        /// 要求-機能抽出ボタン
        ///  1.選択している要求図の要求要素を抽出し、テーブルに表示
        /// </summary>
        private void btnExtractUC_Click(object sender, EventArgs e)
        {
            //モデルファイルチェック.
            if (!checkModelFile())
            {
                return;
            }

            // 選択しているダイアグラムを取得
            Diagram dia = m_repository.GetCurrentDiagram();
            if (dia == null)
            {
                MessageBox.Show(this, "ダイアグラムを選択してください", "要件一覧", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 要求図以外
            if (!dia.Type.Equals(IConst_SA.DIAGRAM_TYPE_REQ) || !dia.MetaType.Contains(IConst_SA.DIAGRAM_METATYPE_REQ))
            {
                MessageBox.Show(this, "要求図を選択してください", "要件一覧", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // リストとグリッドをクリアする
            m_reqList.Clear();
            dgReq.Rows.Clear();
            m_Mode = 2;

            int cnt = dgReq.Columns.Count;
            if (4 < cnt)
            {
                for (int i = cnt - 1; i > 4; --i)
                {
                    dgReq.Columns.RemoveAt(i);
                }
            }

            dgReq.AllowUserToAddRows = false;
            // These two columns become indexes 5 and 6 after the trim above, matching the two
            // extra values that showGrid passes in mode 2.
            dgReq.Columns.Add("ユースケースID", "ユースケースID");
            int n = dgReq.Columns.Count - 1;
            dgReq.Columns[n].Width = 100;
            dgReq.Columns[n].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgReq.Columns[n].ReadOnly = false;
            dgReq.Columns.Add("ユースケース名", "ユースケース名");
            n = dgReq.Columns.Count - 1;
            dgReq.Columns[n].Width = 250;
            dgReq.Columns[n].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgReq.Columns[n].ReadOnly = false;

            // 配置しているオブジェクトを取得
            Collection objs = dia.DiagramObjects;
            // The outer loop picks out requirement elements, as in btnExtractReq_Click. The inner
            // loop then turns each matching connector into its own row.
            for (short i = 0; i < objs.Count; i++)
            {
                // 配置しているオブジェクトを１つずつチェック
                DiagramObject obj = (DiagramObject)objs.GetAt(i);
                // オブジェクトの要素を取得
                Element objElement = m_repository.GetElementByID(obj.ElementID);
                // 要素にメタタイプが設定されていない(色とか枠とか)場合はスキップ
                if (objElement == null || objElement.MetaType == null)
                {
                    continue;
                }

                // 要求要素ではなかったらスキップ
                if (!objElement.MetaType.Equals(IConst_SA.METATYPE_REQUIREMENT))
                {
                    continue;
                }

                string reqId = SAUtil.getTagInfo(objElement, IConst_SA.TAG_ID);
                string reqName = objElement.Name;
                string reqDetail = SAUtil.getTagText(objElement, IConst_SA.TAG_TEXT);
                // This flag records whether any connector below produced a row, so a requirement
                // with no use case still gets one row with empty use case fields.
                bool otherFlg = false;

                // 依存関係の抽出
                Collection conns = objElement.Connectors;
                // Only connectors whose MetaType is the dependency constant and whose StereotypeEx
                // contains the refine stereotype count.
                for (short connCnt = 0; connCnt < conns.Count; ++connCnt)
                {
                    EA.Connector conn = (EA.Connector)conns.GetAt(connCnt);
                    // 依存関系ではない場合は処理しない
                    if (conn.MetaType == null || !conn.MetaType.Equals(IConst_SA.METATYPE_DEPENDENCY))
                    {
                        continue;
                    }

                    // 精製しているか
                    if (!conn.StereotypeEx.Contains(IConst_SA.STEREOTYPE_REFINE))
                    {
                        continue;
                    }

                    // A connector may point either way. The element at the other end is the
                    // supplier when this requirement is the client, and the client when it is the
                    // supplier.
                    int ClientID = conn.ClientID;
                    int SupplierID = conn.SupplierID;
                    int otherId;
                    if (ClientID == objElement.ElementID)
                    {
                        otherId = SupplierID;
                    }
                    else if (SupplierID == objElement.ElementID)
                    {
                        otherId = ClientID;
                    }
                    else
                    {
                        // The connector touches neither end of this element, so it is ignored.
                        continue;
                    }

                    Element otherEle = m_repository.GetElementByID(otherId);
                    // nullだったらスルー
                    if (otherEle == null || otherEle.MetaType == null)
                    {
                        continue;
                    }

                    // ユースケース要素以外はスルー
                    if (!otherEle.MetaType.Equals(IConst_SA.METATYPE_USECASE))
                    {
                        // Only use case elements at the other end produce a row. A refine
                        // dependency to anything else is passed over, and if nothing else matches
                        // the requirement falls through to the empty row.
                        continue;
                    }

                    otherFlg = true;
                    string otherName = otherEle.Name;
                    string otherDispId = SAUtil.getId(otherEle);

                    // The requirement fields are copied into every row, so a requirement refined
                    // by three use cases appears in three consecutive rows. The grid events below
                    // then show its repeated values blank.
                    ReqParam param = new ReqParam();
                    param.ReqId = reqId;
                    param.ReqName = reqName;
                    param.ReqDetail = reqDetail;
                    // The use case column takes the ID tag, or the stereotype when there is none,
                    // as the requirement tree shows it.
                    param.OtherId = otherDispId;
                    param.OtherName = otherName;
                    m_reqList.Add(param);
                }

                // 依存関係がない場合
                if (!otherFlg)
                {
                    // This row is added only when no use case was found, keeping every requirement
                    // on the diagram in the list.
                    ReqParam param = new ReqParam();
                    param.ReqId = reqId;
                    param.ReqName = reqName;
                    param.ReqDetail = reqDetail;
                    param.OtherId = "";
                    param.OtherName = "";
                    m_reqList.Add(param);
                }
            }
            // 画面表示
            this.showGrid();
            Cursor.Current = Cursors.Arrow;  // 砂時計カーソルをデフォルトに戻す
        }


        /// <summary>
        /// 要求-要素抽出ボタン
        ///  1.選択している要求図の要求要素を抽出し、テーブルに表示
        /// </summary>
        private void btnExtractBl_Click(object sender, EventArgs e)
        {
            //モデルファイルチェック.
            if (!checkModelFile())
            {
                return;
            }

            // 選択しているダイアグラムを取得
            Diagram dia = m_repository.GetCurrentDiagram();
            if (dia == null)
            {
                MessageBox.Show(this, "ダイアグラムを選択してください", "要件一覧", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 要求図以外
            if (!dia.Type.Equals(IConst_SA.DIAGRAM_TYPE_REQ) || !dia.MetaType.Contains(IConst_SA.DIAGRAM_METATYPE_REQ))
            {
                MessageBox.Show(this, "要求図を選択してください", "要件一覧", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // リストとグリッドをクリアする
            m_reqList.Clear();
            dgReq.Rows.Clear();
            // Same flow as btnExtractUC_Click, except that satisfy connectors to block elements
            // are listed under block columns.
            m_Mode = 3;

            int cnt = dgReq.Columns.Count;
            if (4 < cnt)
            {
                for (int i = cnt - 1; i > 4; --i)
                {
                    dgReq.Columns.RemoveAt(i);
                }
            }

            dgReq.AllowUserToAddRows = false;
            // These become columns 5 and 6, filled from OtherId and OtherName by showGrid.
            dgReq.Columns.Add("ブロックID", "ブロックID");
            int n = dgReq.Columns.Count - 1;
            dgReq.Columns[n].Width = 150;
            dgReq.Columns[n].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgReq.Columns[n].ReadOnly = false;
            dgReq.Columns.Add("ブロック名", "ブロック名");
            n = dgReq.Columns.Count - 1;
            dgReq.Columns[n].Width = 150;
            dgReq.Columns[n].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgReq.Columns[n].ReadOnly = false;

            // 配置しているオブジェクトを取得
            Collection objs = dia.DiagramObjects;
            for (short i = 0; i < objs.Count; i++)
            {
                // 配置しているオブジェクトを１つずつチェック
                DiagramObject obj = (DiagramObject)objs.GetAt(i);
                // オブジェクトの要素を取得
                Element objElement = m_repository.GetElementByID(obj.ElementID);
                // 要素にメタタイプが設定されていない(色とか枠とか)場合はスキップ
                if (objElement == null || objElement.MetaType == null)
                {
                    continue;
                }

                // 要求要素ではなかったらスキップ
                if (!objElement.MetaType.Equals(IConst_SA.METATYPE_REQUIREMENT))
                {
                    continue;
                }

                string reqId = SAUtil.getTagInfo(objElement, IConst_SA.TAG_ID);
                string reqName = objElement.Name;
                string reqDetail = SAUtil.getTagText(objElement, IConst_SA.TAG_TEXT);
                bool otherFlg = false;

                // 要素の抽出
                Collection conns = objElement.Connectors;
                for (short connCnt = 0; connCnt < conns.Count; ++connCnt)
                {
                    // Here only the MetaType is tested against the satisfy constant. No stereotype
                    // check is made, unlike the refine test in btnExtractUC_Click.
                    EA.Connector conn = (EA.Connector)conns.GetAt(connCnt);
                    // 充足関係ではない場合は処理しない
                    if (conn.MetaType == null || !conn.MetaType.Equals(IConst_SA.METATYPE_SATISFY))
                    {
                        continue;
                    }

                    // As in the use case search, the requirement may sit at either end of the
                    // connector.
                    int ClientID = conn.ClientID;
                    int SupplierID = conn.SupplierID;
                    int otherId;
                    if (ClientID == objElement.ElementID)
                    {
                        otherId = SupplierID;
                    }
                    else if (SupplierID == objElement.ElementID)
                    {
                        otherId = ClientID;
                    }
                    else
                    {
                        continue;
                    }

                    Element otherEle = m_repository.GetElementByID(otherId);
                    // nullだったらスルー
                    if (otherEle == null || otherEle.MetaType == null)
                    {
                        continue;
                    }

                    // ブロック要素以外はスルー
                    if (!otherEle.MetaType.Equals(IConst_SA.METATYPE_BLOCK))
                    {
                        continue;
                    }

                    otherFlg = true;
                    string otherName = otherEle.Name;
                    // The block ID is read straight from the ID tag with getTagInfo, not through
                    // the getId call used for use cases.
                    string otherDispId = SAUtil.getTagInfo(otherEle, IConst_SA.TAG_ID);

                    ReqParam param = new ReqParam();
                    param.ReqId = reqId;
                    param.ReqName = reqName;
                    param.ReqDetail = reqDetail;
                    param.OtherId = otherDispId;
                    param.OtherName = otherName;
                    m_reqList.Add(param);
                }

                // 要素がない場合
                if (!otherFlg)
                {
                    // This row is added only when no block was found, so each requirement still
                    // appears once with empty block fields.
                    ReqParam param = new ReqParam();
                    param.ReqId = reqId;
                    param.ReqName = reqName;
                    param.ReqDetail = reqDetail;
                    param.OtherId = "";
                    param.OtherName = "";
                    m_reqList.Add(param);
                }
            }
            // 画面表示
            this.showGrid();
            Cursor.Current = Cursors.Arrow;  // 砂時計カーソルをデフォルトに戻す
        }

        /// <summary>
        /// Adds one grid row per list entry, in list order. The first cell is the 1-based row
        /// number as text. The fifth cell goes to the hidden Column10 and gets the 0-based list
        /// index i.
        /// </summary>
        private void showGrid()
        {
            // グリッドへの追加
            for (short i = 0; i < m_reqList.Count; ++i)
            {
                ReqParam param = m_reqList[i];
                // The number of values passed must match the columns left by the extract handler:
                // 5 in mode 1 and 7 in modes 2 and 3. With m_Mode 0 no row is added.
                if (m_Mode == 1)
                {
                    dgReq.Rows.Add((i + 1).ToString(), param.ReqId, param.ReqName, param.ReqDetail, i);
                }
                else if ((m_Mode == 2) || (m_Mode == 3))
                {
                    // OtherId and OtherName fill indexes 5 and 6, the two columns the mode 2 or
                    // mode 3 handler added.
                    dgReq.Rows.Add((i + 1).ToString(), param.ReqId, param.ReqName, param.ReqDetail, i, param.OtherId, param.OtherName);
                }
            }
        }

        /// <summary>
        /// 出力ボタン押下時の処理です
        /// 表示しているデータをCSV出力します。確認ダイアログを表示して
        /// 保存先を選択します。
        /// </summary>
        private void btnOutput_Click(object sender, EventArgs e)
        {
            // 保存先の情報
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "CSVLファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            // FilterIndex is 1-based, so the CSV filter is selected first.
            dialog.FilterIndex = 1;
            dialog.Title = "出力先のファイルを指定してください";
            // RestoreDirectory makes the dialog put back the process's current directory once it
            // closes.
            dialog.RestoreDirectory = true;

            // If the dialog is cancelled, nothing is written.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // OKだった際のファイル名
            string fileName = dialog.FileName;
            // The file is written in Shift_JIS with CRLF line ends, and every field except No is
            // wrapped in double quotes, with quotes inside doubled. For example, row 2 in mode 1 becomes:
            // 2,"ID","name","detail".
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            // Passing false for append means an existing file at this path is overwritten, not
            // added to.
            StreamWriter sw = new StreamWriter(fileName, false, enc);

            // ヘッダの設定
            if (m_Mode == 1)
            {
                // The header and rows come from m_reqList, not from the grid. Values that the grid
                // shows blank because they repeat the row above are still written in full on every
                // CSV line. With m_Mode 0 neither branch runs, and the file is created with
                // nothing in it.
                sw.Write("No," + "\"" + "要件ID" + "\"" + "," + "\"" + "要求名" + "\"" + ","
                       + "\"" + "要求詳細" + "\"");
                sw.Write("\r\n");
                for (short i = 0; i < m_reqList.Count; ++i)
                {
                    ReqParam param = m_reqList[i];
                    // 取得した値を設定する
                    sw.Write((i + 1).ToString() + ",");
                    // Each field is doubled for embedded quotes and then wrapped. For example, a
                    // name of ab"c becomes "ab""c".
                    sw.Write("\"" + param.ReqId.Replace("\"", "\"\"") + "\"" + "," + "\"" + param.ReqName.Replace("\"", "\"\"") + "\"" + ","
                           + "\"" + param.ReqDetail.Replace("\"", "\"\"") + "\"");

                    // 行終端
                    sw.Write("\r\n");
                }
            }
            else if ((m_Mode == 2) || (m_Mode == 3))
            {
                // Modes 2 and 3 share the row format and differ only in the last two header
                // labels.
                if (m_Mode == 2)
                {
                    sw.Write("No," + "\"" + "要件ID" + "\"" + "," + "\"" + "要求名" + "\"" + ","
                           + "\"" + "要求詳細" + "\"" + "," + "\"" + "ユースケースID" + "\"" + "," + "\"" + "ユースケース名" + "\"");
                }
                else
                {
                    sw.Write("No," + "\"" + "要件ID" + "\"" + "," + "\"" + "要求名" + "\"" + ","
                           + "\"" + "要求詳細" + "\"" + "," + "\"" + "ブロックID" + "\"" + "," + "\"" + "ブロック名" + "\"");
                }
                sw.Write("\r\n");
                for (short i = 0; i < m_reqList.Count; ++i)
                {
                    ReqParam param = m_reqList[i];
                    // 取得した値を設定する
                    sw.Write((i + 1).ToString() + ",");
                    sw.Write("\"" + param.ReqId.Replace("\"", "\"\"") + "\"" + "," + "\"" + param.ReqName.Replace("\"", "\"\"") + "\"" + ","
                           + "\"" + param.ReqDetail.Replace("\"", "\"\"") + "\"" + ",");
                    // OtherId and OtherName are empty strings on rows for requirements with no
                    // linked element, so those lines end with two empty quoted fields.
                    sw.Write("\"" + param.OtherId.Replace("\"", "\"\"") + "\"" + "," + "\"" + param.OtherName.Replace("\"", "\"\"") + "\"");

                    // 行終端
                    sw.Write("\r\n");
                }
            }


            // The file is closed and flushed before the message box tells the user it was written.
            sw.Close();

            MessageBox.Show(this, "ファイルに出力しました", "要件一覧", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// セルの値が一緒かどうかを返却するメソッド        /// 
        /// </summary>
        /// <param name="column">カラム</param>
        /// <param name="row">行数</param>
        /// <returns>true：同じ false：違う</returns>
        private bool IsTheSameCellValue(int column, int row)
        {
            // Compares a cell with the cell in the same column one row up. Callers pass only row
            // indexes of 1 or more, so row - 1 is always a real row.
            DataGridViewCell cell = dgReq[column, row];
            DataGridViewCell above = dgReq[column, row - 1];

            // NullException対策です
            if (cell.Value == null || above.Value == null)
            {
                // An empty cell on either side never counts as a match, so it is always drawn with
                // its own value and border.
                return false;
            }
            // Raw values are compared as strings, not the formatted text. In a column holding R1,
            // R1, R1, rows 1 and 2 both match the row above, so only the first R1 is shown.
            if (cell.Value.ToString() == above.Value.ToString())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// セルの値を一緒であれば、""で返却するメソッド
        /// </summary>
        private void dgReq_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // 0行目は処理しない
            if (e.RowIndex == 0)
            {
                // Row 0 has no row above it, so it always shows its value.
                return;
            }

            // 9カラム目以降は処理しない
            if (e.ColumnIndex > 7)
            {
                // The grid built here has at most 7 columns, indexes 0 to 6, so this test never
                // stops any of them.
                return;
            }

            // 前のセルと同じであれば""で返却
            if (IsTheSameCellValue(e.ColumnIndex, e.RowIndex))
            {
                // Only the displayed text is blanked. The cell value stays unchanged, so the next
                // row still compares against the real value. Each column is checked on its own, so
                // equal values in two rows that belong to different requirements are also blanked.
                // The No column and the hidden index column hold a different value on each row, so
                // they are never blanked.
                e.Value = "";
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// セルを描画するタイミングで発生するイベント処理です
        /// ２行目以降の指定されたカラムの場合は、上のセルとBorderを一緒にして
        /// Excel表示のように見せます。
        /// </summary>
        private void dgReq_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The bottom border is removed for every cell, header cells included, before the early
            // return. Lines between rows therefore come only from the top borders set below.
            e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            // 2行目以降のセルで処理する
            if (e.RowIndex < 1 || e.ColumnIndex < 0)
            {
                // Row 0 keeps its default top border, and the row header column (index -1) is left
                // alone.
                return;
            }
            // 前のセルと同じであれば罫線を描画しない
            if (IsTheSameCellValue(e.ColumnIndex, e.RowIndex))
            {
                // With no top border and no bottom border on the cell above, a run of equal values
                // reads as one merged block, much as merged cells do in a spreadsheet.
                e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            }
            else
            {
                // When the value differs, the grid's own top border style is restored, drawing the
                // line that starts a new block.
                e.AdvancedBorderStyle.Top = dgReq.AdvancedCellBorderStyle.Top;
            }
        }
    }
}
