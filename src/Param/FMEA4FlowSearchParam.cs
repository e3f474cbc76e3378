/*
 * Holds a flow search condition. It has seven text fields covering the output element, output port
 * name and type, the flow name, and the input element, port name and type. Each text field is
 * paired with a bool flag that this class only stores. isSetCond reports whether any of the seven
 * texts is non-empty: it checks them in declaration order and returns at the first hit. The flags
 * take no part in that check.
 */
namespace ModelAnalysis.Param
{
    /// <summary>
    /// FMEA関連検索情報(フロー)
    /// </summary>
    public class FMEA4FlowSearchParam
    {
        /// <summary>
        /// The strings start as null, and isSetCond reads Length on each one it reaches, so every
        /// field must be assigned before that call.
        /// </summary>
        private string _outBlock;
        private string _outPortName;
        private string _outPortType;
        private string _flowName;
        private string _inBlock;
        private string _inPortName;
        private string _inPortType;
        /// <summary>
        /// Each flag defaults to false and is never read inside this class.
        /// </summary>
        private bool _outBlockExc;
        private bool _outPortNameExc;
        private bool _outPortTypeExc;
        private bool _flowNameExc;
        private bool _inBlockExc;
        private bool _inPortNameExc;
        private bool _inPortTypeExc;

        /// <summary>
        /// 出力要素
        /// </summary>
        public string OutBlock
        {
            get { return _outBlock; }
            set { _outBlock = value; }
        }

        /// <summary>
        /// 出力ポート名
        /// </summary>
        public string OutPortName
        {
            get { return _outPortName; }
            set { _outPortName = value; }
        }

        /// <summary>
        /// 出力ポートタイプ
        /// </summary>
        public string OutPortType
        {
            get { return _outPortType; }
            set { _outPortType = value; }
        }

        /// <summary>
        /// フロー名
        /// </summary>
        public string FlowName
        {
            get { return _flowName; }
            set { _flowName = value; }
        }

        /// <summary>
        /// 入力要素
        /// </summary>
        public string InBlock
        {
            get { return _inBlock; }
            set { _inBlock = value; }
        }

        /// <summary>
        /// 入力ポート名
        /// </summary>
        public string InPortName
        {
            get { return _inPortName; }
            set { _inPortName = value; }
        }

        /// <summary>
        /// 入力ポートタイプ
        /// </summary>
        public string InPortType
        {
            get { return _inPortType; }
            set { _inPortType = value; }
        }


        /// <summary>
        /// 出力要素 一致条件外部変数
        /// </summary>
        public bool OutBlockExc
        {
            get { return _outBlockExc; }
            set { _outBlockExc = value; }
        }

        /// <summary>
        /// 出力ポート名 一致条件外部変数
        /// </summary>
        public bool OutPortNameExc
        {
            get { return _outPortNameExc; }
            set { _outPortNameExc = value; }
        }

        /// <summary>
        /// 出力ポートタイプ 一致条件外部変数
        /// </summary>
        public bool OutPortTypeExc
        {
            get { return _outPortTypeExc; }
            set { _outPortTypeExc = value; }
        }

        /// <summary>
        /// フロー名 一致条件外部変数
        /// </summary>
        public bool FlowNameExc
        {
            get { return _flowNameExc; }
            set { _flowNameExc = value; }
        }

        /// <summary>
        /// 入力要素 一致条件外部変数
        /// </summary>
        public bool InBlockExc
        {
            get { return _inBlockExc; }
            set { _inBlockExc = value; }
        }

        /// <summary>
        /// 入力ポート名 一致条件外部変数
        /// </summary>
        public bool InPortNameExc
        {
            get { return _inPortNameExc; }
            set { _inPortNameExc = value; }
        }

        /// <summary>
        /// 入力ポートタイプ 一致条件外部変数
        /// </summary>
        public bool InPortTypeExc
        {
            get { return _inPortTypeExc; }
            set { _inPortTypeExc = value; }
        }

        /// <summary>
        /// 全ての条件が""かどうかを判定します。
        /// </summary>
        /// <returns>全ての条件が""ならばfalse</returns>
        public bool isSetCond()
        {
            // Example: with OutBlock, OutPortName and OutPortType all "" and FlowName "pump", the
            // first three checks fail and the method returns true at FlowName. The three input
            // fields are then never read.
            if (0 < OutBlock.Length)
            {
                return true;
            }
            if (0 < OutPortName.Length)
            {
                return true;
            }
            if (0 < OutPortType.Length)
            {
                return true;
            }
            if (0 < FlowName.Length)
            {
                return true;
            }
            if (0 < InBlock.Length)
            {
                return true;
            }
            if (0 < InPortName.Length)
            {
                return true;
            }
            if (0 < InPortType.Length)
            {
                return true;
            }
            // Reached only when all seven strings have length 0. Text made only of spaces counts
            // as set, since only Length is tested.
            return false;
        }

    }
}
