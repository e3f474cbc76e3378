/*
 * Builds a hardware/software interface list from the internal block diagram currently open in the
 * repository, and lets the user export that list as CSV. btnExtract_Click walks each part on the
 * diagram and follows each port's connectors to the port at the other end. It keeps a connection
 * only when one part carries the hardware stereotype and the other the software one, both port
 * types share a name, and the directions returned by getPortDirection pair up. Accepted
 * connections collect in m_hsiList, which showGrid copies into the grid and btnOutput_Click writes
 * to a file, so the export reflects the latest extraction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using EA;
using ModelAnalysis.Param;
using ModelAnalysis.Util;

namespace ModelAnalysis {
    /// <summary>
    /// HSIウィンドウコントローラークラスです。
    /// </summary>
    public partial class SafetyHSISubWndCtrl : RootView {
        /// <summary>
        /// Rebuilt from scratch on each extraction and shared by showGrid and btnOutput_Click;
        /// exporting before any extraction writes only the header row.
        /// </summary>
        private List<HSIParam> m_hsiList = new List<HSIParam>();

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public SafetyHSISubWndCtrl() {
            InitializeComponent();
        }

        /// <summary>
        /// 読み込みイベントです。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void SafetyHSISubWndCtrl_Load(object sender, EventArgs e) {
            // 動作モード判定
            if (!Settings.Instance.isActive) {
                // When Settings.Instance.isActive is off, the grid and both buttons are disabled
                // at load time.
                this.dgHSI.Enabled = false;
                this.btnExtract.Enabled = false;
                this.btnOutput.Enabled = false;
            }
        }

        /// <summary>
        /// HSI抽出ボタンクリックイベントです。<br/>
        /// HSI抽出処理を実行します。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnExtract_Click(object sender, EventArgs e) {
            //モデルファイルチェック.
            if (!checkModelFile()) {
                return;
            }

            Diagram objDiagram = m_repository.GetCurrentDiagram();

            // ダイアグラムを選択していない場合は、メッセージを表示して処理を中断する。
            if (objDiagram == null) {
                MessageBox.Show(this, "ダイアグラムを選択してください", "HSI", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 内部ブロック図でない場合は、メッセージを表示して処理を中断する。
            if (!objDiagram.Type.Equals(IConst_SA.DIAGRAM_TYPE_IBD) ||
                !objDiagram.MetaType.Contains(IConst_SA.DIAGRAM_METATYPE_IBD)) {
                // Reached when either the diagram Type or its MetaType fails to match the internal
                // block diagram constants; both must match.
                MessageBox.Show(this, "内部ブロック図を選択してください", "HSI", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // カーソルをWaitに変更
            Cursor.Current = Cursors.WaitCursor;

            // 画面に配置されている要素を取得 
            Collection objDiagramObjs = objDiagram.DiagramObjects;
            // 処理済みのコネクタのGUIDを格納する
            List<string> arrConnectorGUID = new List<string>();

            //HSI一覧を初期化する
            this.m_hsiList.Clear();
            // Both the list and the grid are emptied before the walk, so a run that finds nothing
            // leaves an empty grid rather than stale rows.
            this.dgHSI.Rows.Clear();

            // バウンダリ要素を全て調べる
            for (short idx = 0; idx < objDiagramObjs.Count; idx++) {
                DiagramObject dobj = (DiagramObject)objDiagramObjs.GetAt(idx);
                // Each diagram object is resolved to its repository element; only parts typed by a
                // block and stereotyped hardware or software are examined further.
                Element boundary = m_repository.GetElementByID(dobj.ElementID);

                // バウンダリ要素の要素のうち
                // パーツであるもののみ調査
                if (boundary == null || boundary.MetaType == null
                    || !boundary.MetaType.Equals(IConst_SA.METATYPE_PART)) {
                    continue;
                }

                // パーツの型となるブロック要素のGUID取得し、ブロック要素取得する
                if (boundary.get_MiscData(0) == null || boundary.get_MiscData(0).Length == 0) continue;
                // MiscData(0) of a part holds the GUID of its classifier; a part with none, or
                // whose classifier is not a block, is skipped.
                Element blocktype = m_repository.GetElementByGuid(boundary.get_MiscData(0));
                if (blocktype == null || blocktype.MetaType == null || !blocktype.MetaType.Equals(IConst_SA.METATYPE_BLOCK)) continue;

                // パーツのHW/SW種別を判定する
                // HW/SW以外には本メソッドは非対応
                int portBoundaryType = 0;
                // Type codes are 1 for hardware and 2 for software; software is tested second, so
                // a part with both stereotypes counts as software.
                if (SAUtil.checkStereoType(IConst_SA.STEREOTYPE_HARDWARE, boundary)) portBoundaryType = 1;
                if (SAUtil.checkStereoType(IConst_SA.STEREOTYPE_SOFTWARE, boundary)) portBoundaryType = 2;
                if (portBoundaryType == 0) continue;

                Collection elems2nd = boundary.Elements;
                // このブロックの要素のうちポートである物を調査
                for (short idx2 = 0; idx2 < elems2nd.Count; idx2++) {
                    Element elem2nd = (Element)elems2nd.GetAt(idx2);
                    // Only port children are followed, and a port without a port type GUID in
                    // MiscData(0) is skipped at the else branch below.
                    if (!elem2nd.MetaType.Equals(IConst_SA.METATYPE_PORT)) continue;

                    // 要素に紐付くポート定義を取得する
                    Element elem2ndFpCont = null;
                    if (elem2nd.get_MiscData(0) != null && elem2nd.get_MiscData(0).Length != 0) {
                        elem2ndFpCont = m_repository.GetElementByGuid(elem2nd.get_MiscData(0));
                    } else {
                        continue;
                    }

                    // ポート定義の名称を取得する
                    String elem2ndFpContName = elem2ndFpCont.Name;
                    // 方向の取得
                    String direction2nd = getPortDirection(elem2nd, elem2ndFpCont);

                    Collection conn = elem2nd.Connectors;
                    for (short c = 0; c < conn.Count; c++) {
                        EA.Connector con = (EA.Connector)conn.GetAt(c);
                        // Every connector is seen from both of its ports, so its GUID is recorded
                        // before any filter runs; each connector is therefore judged once, from
                        // whichever end the loops reach first.
                        if (arrConnectorGUID.Contains(con.ConnectorGUID)) {
                            continue;
                        }
                        arrConnectorGUID.Add(con.ConnectorGUID);
                        int pid = -1;

                        // コネクタの終了点から開始点に流れる場合 (inputのケース)
                        if (con.SupplierID == elem2nd.ElementID) {
                            // The other end is whichever of client or supplier is not this port,
                            // e.g. supplier 42 equal to this port and client 57 gives pid 57; a
                            // connector touching neither leaves pid at -1 and is skipped.
                            pid = con.ClientID;
                        } else if (con.ClientID == elem2nd.ElementID) {
                            pid = con.SupplierID;
                        }
                        if (pid < 0) continue;

                        // 自分が接続している要素(1st)を取得
                        Element elem1st = m_repository.GetElementByID(pid);

                        // 接続先ポートの親パートと、その型となるブロックを取得
                        Element blocktype1st = null;
                        // The far port's ParentID gives its owning part, and that part's
                        // MiscData(0) gives its block, whose name becomes the far side of the
                        // interface row.
                        Element boundary1st = m_repository.GetElementByID(elem1st.ParentID);
                        if (boundary1st.get_MiscData(0) != null && boundary1st.get_MiscData(0).Length != 0) {
                            blocktype1st = m_repository.GetElementByGuid(boundary1st.get_MiscData(0));
                        } else {
                            continue;
                        }

                        // 接続している要素が接続しているブロックのパートを取得
                        // HW/SW以外には本メソッドは非対応
                        int portBlockType = 0;
                        if (SAUtil.checkStereoType(IConst_SA.STEREOTYPE_HARDWARE, boundary1st)) portBlockType = 1;
                        if (SAUtil.checkStereoType(IConst_SA.STEREOTYPE_SOFTWARE, boundary1st)) portBlockType = 2;
                        // Uses the same 1/2 coding as the near part; the next test keeps only
                        // hardware-to-software or software-to-hardware pairs, so HW-HW and SW-SW
                        // links are dropped.
                        if (portBlockType == 0) continue;

                        // HWとSWの間の接続のみ対象とする
                        if ((portBoundaryType == 1 && portBlockType != 2) || (portBoundaryType == 2 && portBlockType != 1)) continue;

                        // ポート定義を取得
                        Element elem3rdFpCont = null;
                        if (elem1st.get_MiscData(0) != null && elem1st.get_MiscData(0).Length != 0) {
                            elem3rdFpCont = m_repository.GetElementByGuid(elem1st.get_MiscData(0));
                        } else {
                            continue;
                        }

                        // Both ends must use port types of the same name, which becomes the signal
                        // name of the interface row.
                        if (!elem2ndFpContName.Equals(elem3rdFpCont.Name)) continue;

                        String direction3rd = getPortDirection(elem1st, elem3rdFpCont);

                        // inの場合で逆方向を向いている場合はチェック失敗
                        // outの場合で逆方向を向いている場合はチェック失敗
                        if ((direction2nd.Equals(IConst_SA.DIR_IN) && !(direction3rd.Equals(IConst_SA.DIR_OUT)))
                            || (direction2nd.Equals(IConst_SA.DIR_OUT) && !(direction3rd.Equals(IConst_SA.DIR_IN)))
                            || (direction2nd.Equals(IConst_SA.DIR_INOUT) && !(direction3rd.Equals(IConst_SA.DIR_INOUT_C)))
                            || (direction2nd.Equals(IConst_SA.DIR_INOUT_C) && !(direction3rd.Equals(IConst_SA.DIR_INOUT)))) {
                            // Accepted direction pairs are in/out, out/in, inout/inout_c and
                            // inout_c/inout; any other pairing for these four near directions
                            // skips the connector.
                            continue;
                        }

                        HSIParam hsi = new HSIParam();
                        // The near block is the output side when its port is out or inout,
                        // otherwise the input side; e.g. a hardware part with an out port wired to
                        // a software in port gives OutElement set to the hardware block name,
                        // OutType "HW" and InType "SW".
                        if (direction2nd.Equals(IConst_SA.DIR_OUT) || direction2nd.Equals(IConst_SA.DIR_INOUT)) {
                            hsi.OutElement = blocktype.Name;
                            hsi.OutType = getStrHS(portBoundaryType);
                            hsi.InElement = blocktype1st.Name;
                            hsi.InType = getStrHS(portBlockType);
                        } else {
                            hsi.InElement = blocktype.Name;
                            hsi.InType = getStrHS(portBoundaryType);
                            hsi.OutElement = blocktype1st.Name;
                            hsi.OutType = getStrHS(portBlockType);
                        }
                        hsi.SignalName = elem2ndFpContName;
                        this.m_hsiList.Add(hsi);
                    }
                }
            }
            // グリッドにセット
            showGrid();
            // カーソルをArrowに戻す
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// ポート方向を取得します。<br/>
        /// 代理ポートを利用している場合は正しいポートから取得します。
        /// </summary>
        /// <param name="childElem">プロパティ要素</param>
        /// <param name="portType">ポート型要素</param>
        /// <returns>ポート方向(in,out,inout,inout_c)</returns>
        private String getPortDirection(Element childElem, Element portType) {
            // Returns an empty string when the port instance has no isConjugated custom property,
            // even if its type declares a direction.
            String retDirection = "";

            // 型ポートの場合、自身のポートの方向がIsConjugatedを満たすか判定し、
            // Trueの場合はin/outを反転させて返す
            Collection attrContPT = portType.Elements;
            String strFlowDirection = "";
            // Only the direction tag of the first flow property found in the port type is used; a
            // port type without one leaves the declared direction empty.
            for (short at = 0; at < attrContPT.Count; at++) {
                Element attrElemPT = (Element)attrContPT.GetAt(at);
                if (attrElemPT.MetaType.Equals(IConst_SA.METATYPE_FLOW_PROPERTY)) {
                    strFlowDirection = SAUtil.getTagInfo(attrElemPT, IConst_SA.TAG_DIRECTION);
                    break;
                }
            }

            // パート側の方向
            Collection attrCont = childElem.CustomProperties;
            String strIsconjugated = null;
            for (short at = 0; at < attrCont.Count; at++) {
                CustomProperty attr = (CustomProperty)attrCont.GetAt(at);
                if (attr.Name.Equals("isConjugated")) {
                    strIsconjugated = attr.Value;
                    break;
                }
            }

            if (strIsconjugated != null) {
                // "-1" marks a conjugated port and flips the declared direction: in becomes out,
                // out becomes in, inout becomes inout_c. A conjugated port with any other declared
                // direction yields an empty string, and any other isConjugated value returns the
                // declared direction unchanged.
                if (strIsconjugated.Equals("-1")) {
                    if (strFlowDirection.Equals(IConst_SA.DIR_IN)) {
                        retDirection = IConst_SA.DIR_OUT;
                    } else if (strFlowDirection.Equals(IConst_SA.DIR_OUT)) {
                        retDirection = IConst_SA.DIR_IN;
                    } else if (strFlowDirection.Equals(IConst_SA.DIR_INOUT)) {
                        retDirection = IConst_SA.DIR_INOUT_C;
                    }
                } else {
                    retDirection = strFlowDirection;
                }
            }
            return retDirection;
        }

        /// <summary>
        /// グリッドにHSI一覧を設定します。
        /// </summary>
        private void showGrid() {
            // Clears existing rows first, then adds one row per list entry in the grid's column
            // order: output element, output type, signal, input element, input type.
            dgHSI.Rows.Clear();
            for (short i = 0; i < this.m_hsiList.Count; i++) {
                HSIParam param = this.m_hsiList[i];
                dgHSI.Rows.Add(param.OutElement, param.OutType, param.SignalName, param.InElement, param.InType);
            }
        }

        /// <summary>
        /// 出力ボタンクリックイベントです。<br/>
        /// HSI一覧をCSV出力します。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnOutput_Click(object sender, EventArgs e) {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "CSVLファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.Title = "出力先のファイルを指定してください";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() != DialogResult.OK) {
                return;
            }

            // The file is overwritten, not appended, and written in Shift_JIS with CRLF line ends.
            StreamWriter sw = new StreamWriter(dialog.FileName, false, Encoding.GetEncoding("Shift_JIS"));
            // ヘッダ出力
            sw.Write("\"出力側要素名\",\"出力側Type\",\"信号名\",\"入力側要素名\",\"入力側Type\"\r\n");
            foreach (HSIParam param in this.m_hsiList) {
                // Element and signal names are quoted with embedded double quotes doubled, so a
                // name a"b is written as "a""b"; the type columns come from getStrHS and are
                // quoted without escaping.
                sw.Write("\"" + param.OutElement.Replace("\"", "\"\"") + "\",\"" + param.OutType + "\",\"" + param.SignalName.Replace("\"", "\"\"") + "\",\""
                       + param.InElement.Replace("\"", "\"\"") + "\",\"" + param.InType + "\"\r\n");
            }
            sw.Close();

            MessageBox.Show(this, "ファイルに出力しました", "HSI", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// SMPチェック処理 (v1.9.0.2追加)
        /// </summary>
        /// <param name="source">source</param>
        /// <returns>conjugated 可否</returns>
        private bool checkIsConjugated(Element source) {
            // Performs the same isConjugated lookup as getPortDirection and returns true only for
            // the value "-1"; a missing property or any other value gives false.
            Collection attrCont = source.CustomProperties;
            String strIsconjugated = null;
            for (short at = 0; at < attrCont.Count; at++) {
                CustomProperty attr = (CustomProperty)attrCont.GetAt(at);
                if (attr.Name.Equals("isConjugated")) {
                    strIsconjugated = attr.Value;
                    break;
                }
            }
            if (strIsconjugated == null) return false;
            if (strIsconjugated.Equals("-1")) return true;
            return false;
        }

        /// <summary>
        /// HSI種別を文字列で返します。
        /// </summary>
        /// <param name="source">Port type (1:HW 2:SW)</param>
        /// <returns>"HW" or "SW"</returns>
        private string getStrHS(int source) {
            // Maps the 1/2 type codes used in btnExtract_Click to column text; any other code
            // gives an empty string.
            if (source == 1) return "HW";
            if (source == 2) return "SW";
            return "";
        }
    }
}
