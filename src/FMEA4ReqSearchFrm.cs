/*
 * Lets the user edit five text search conditions, each paired with a "を含まない" exclusion checkbox,
 * held in a FMEA4ReqSearchParam. Load copies the Target values into the controls. OK copies the
 * controls back into target and sets IsOk, while Cancel only clears IsOk, so Target should be
 * assigned before the form is shown and read after it closes. Because btnOK carries no
 * DialogResult, IsOk rather than the dialog result tells a caller whether the conditions were
 * accepted.
 */
using System;
using System.Windows.Forms;

namespace ModelAnalysis {
    /// <summary>
    /// FMEA要求検索条件ダイアログクラスです。
    /// </summary>
    public partial class FMEA4ReqSearchFrm : Form {
        private Param.FMEA4ReqSearchParam target = new Param.FMEA4ReqSearchParam();
        /// <summary>
        /// Stays false until btnOK_Click runs, and btnCancel_Click resets it, so a dialog that was
        /// accepted once and then cancelled reports false.
        /// </summary>
        private bool isOk = false;
        /// <summary>
        /// 検索条件データを取得／設定するプロパティです。
        /// </summary>
        public Param.FMEA4ReqSearchParam Target {
            get { return this.target; }
            set { this.target = value; }
        }
        /// <summary>
        /// [OK]ボタンで閉じたかどうかを取得するプロパティです。
        /// </summary>
        public bool IsOk {
            get { return this.isOk; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public FMEA4ReqSearchFrm() {
            InitializeComponent();
        }

        /// <summary>
        /// 読み込みイベントです。<br/>
        /// 検索条件データを画面に反映させます。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FMEA4ReqSearchFrm_Load(object sender, EventArgs e) {
            // Runs at Load, so a Target assigned after the form is shown is not reflected in the
            // controls.
            this.txtBlockId.Text = target.BlockId;
            this.txtBlockName.Text = target.BlockName;
            this.txtReqId.Text = target.ReqId;
            this.txtReqName.Text = target.ReqName;
            this.txtReqDetail.Text = target.ReqDetail;
            this.chkBlockId.Checked = target.BlockIdExc;
            this.chkBlockName.Checked = target.BlockNameExc;
            this.chkReqId.Checked = target.ReqIdExc;
            this.chkReqName.Checked = target.ReqNameExc;
            this.chkReqDetail.Checked = target.ReqDetailExc;
        }

        /// <summary>
        /// 全てクリアボタンクリックイベントです。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnClear_Click(object sender, EventArgs e) {
            // Only the controls are reset; target keeps its previous values until OK copies these
            // empty fields into it.
            this.txtBlockId.Text = "";
            this.chkBlockId.Checked = false;
            this.txtBlockName.Text = "";
            this.chkBlockName.Checked = false;
            this.txtReqId.Text = "";
            this.chkReqId.Checked = false;
            this.txtReqName.Text = "";
            this.chkReqName.Checked = false;
            this.txtReqDetail.Text = "";
            this.chkReqDetail.Checked = false;
        }

        /// <summary>
        /// OKボタンクリックイベントです。<br/>
        /// 入力された検索条件を検索条件データにセットし、フォームを閉じます。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnOK_Click(object sender, EventArgs e) {
            // Copies the text fields verbatim, so an empty box becomes an empty condition string
            // in target.
            target.BlockId = this.txtBlockId.Text;
            target.BlockName = this.txtBlockName.Text;
            target.ReqId = this.txtReqId.Text;
            target.ReqName = this.txtReqName.Text;
            target.ReqDetail = this.txtReqDetail.Text;
            target.BlockIdExc = this.chkBlockId.Checked;
            target.BlockNameExc = this.chkBlockName.Checked;
            target.ReqIdExc = this.chkReqId.Checked;
            target.ReqNameExc = this.chkReqName.Checked;
            target.ReqDetailExc = this.chkReqDetail.Checked;
            this.isOk = true;
            this.Close();
        }

        /// <summary>
        /// Cancelボタンクリックイベントです。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.isOk = false;
            this.Close();
        }
    }
}
