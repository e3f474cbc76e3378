/*
 * Lets the user edit a flow-search condition held in Target. On Load, seven text conditions and
 * seven exclusion flags are copied from target into the text boxes and checkboxes. OK writes all
 * fourteen values back into target and sets IsOk. Clear and Cancel never touch target. The caller
 * should assign Target before the form loads, since Load reads it. After the dialog closes, the
 * caller checks IsOk to tell whether Target was updated.
 */
using System;
using System.Windows.Forms;
using ModelAnalysis.Param;

namespace ModelAnalysis
{
    public partial class FMEA4FlowSearchFrm : Form
    {
        /// <summary>
        /// 設定値
        /// 外部よりセットする
        /// </summary>
        public FMEA4FlowSearchParam Target
        {
            set { target = value; }
            get { return target; }
        }
        /// <summary>
        /// Starts as a fresh parameter object, so the form still has values to load when the caller
        /// never sets Target.
        /// </summary>
        private FMEA4FlowSearchParam target = new FMEA4FlowSearchParam();

        /// <summary>
        /// 変更フラグ
        /// </summary>
        public bool IsOk
        {
            get { return isOk; }
        }
        /// <summary>
        /// Only btnOK_Click sets this to true. Escape reaches btnCancel through CancelButton, so
        /// that route leaves it false.
        /// </summary>
        private bool isOk = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FMEA4FlowSearchFrm()
        {
            //コンポーネント初期化
            InitializeComponent();
        }

        /// <summary>
        /// Load(フォームロード時)
        /// </summary>
        private void FMEASearchFrm_Load(object sender, EventArgs e)
        {
            //テキスト設定を行う
            txtOutBlock.Text = target.OutBlock;
            txtOutPortName.Text = target.OutPortName;
            txtOutPortType.Text = target.OutPortType;
            txtFlow.Text = target.FlowName;
            txtInBlock.Text = target.InBlock;
            txtInPortName.Text = target.InPortName;
            txtInPortType.Text = target.InPortType;

            // Each checkbox, labelled "を含まない", turns its matching text condition into an
            // exclusion.
            chkOutBlock.Checked = target.OutBlockExc;
            chkOutPortName.Checked = target.OutPortNameExc;
            chkOutPortType.Checked = target.OutPortTypeExc;
            chkFlow.Checked = target.FlowNameExc;
            chkInBlock.Checked = target.InBlockExc;
            chkInPortName.Checked = target.InPortNameExc;
            chkInPortType.Checked = target.InPortTypeExc;
        }

        /// <summary>
        /// クリア
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets the controls only. target keeps its old values unless OK then copies these
            // blanks into it.
            txtOutBlock.Text = "";
            chkOutBlock.Checked = false;
            txtOutPortName.Text = "";
            chkOutPortName.Checked = false;
            txtOutPortType.Text = "";
            chkOutPortType.Checked = false;
            txtFlow.Text = "";
            chkFlow.Checked = false;
            txtInBlock.Text = "";
            chkInBlock.Checked = false;
            txtInPortName.Text = "";
            chkInPortName.Checked = false;
            txtInPortType.Text = "";
            chkInPortType.Checked = false;
        }

        /// <summary>
        /// OK
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            target.OutBlock = txtOutBlock.Text;
            target.OutPortName = txtOutPortName.Text;
            target.OutPortType = txtOutPortType.Text;
            target.FlowName = txtFlow.Text;
            target.InBlock = txtInBlock.Text;
            target.InPortName = txtInPortName.Text;
            target.InPortType = txtInPortType.Text;

            target.OutBlockExc = chkOutBlock.Checked;
            target.OutPortNameExc = chkOutPortName.Checked;
            target.OutPortTypeExc = chkOutPortType.Checked;
            target.FlowNameExc = chkFlow.Checked;
            target.InBlockExc = chkInBlock.Checked;
            target.InPortNameExc = chkInPortName.Checked;
            target.InPortTypeExc = chkInPortType.Checked;

            // Set before Close so that the caller sees true as soon as the modal dialog returns.
            isOk = true;
            Close();
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            isOk = false;
            Close();
        }
    }
}
