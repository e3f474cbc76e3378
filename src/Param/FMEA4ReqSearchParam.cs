/*
 * Holds a requirement search condition. It has five text fields, block id, block name, requirement
 * id, requirement name and requirement detail, each paired with a bool flag that is only stored
 * here. isSetCond tells whether any of the texts is non-empty, testing them in declaration order;
 * the flags are not consulted.
 */
namespace ModelAnalysis.Param
{
    /// <summary>
    /// FMEA関連検索情報(要求)
    /// </summary>
    public class FMEA4ReqSearchParam
    {
        /// <summary>
        /// Null until set. isSetCond reads Length on each field it reaches, so all five must be
        /// assigned before it is called.
        /// </summary>
        private string _blockId;
        private string _blockName;
        private string _reqId;
        private string _reqName;
        private string _reqDetail;
        /// <summary>
        /// Each flag defaults to false and is never read inside this class.
        /// </summary>
        private bool _blockIdExc;
        private bool _blockNameExc;
        private bool _reqIdExc;
        private bool _reqNameExc;
        private bool _reqDetailExc;


        /// <summary>
        /// 要素ID
        /// </summary>
        public string BlockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }

        /// <summary>
        /// 要素名
        /// </summary>
        public string BlockName
        {
            get { return _blockName; }
            set { _blockName = value; }
        }

        /// <summary>
        /// 要求ID
        /// </summary>
        public string ReqId
        {
            get { return _reqId; }
            set { _reqId = value; }
        }

        /// <summary>
        /// 要求名
        /// </summary>
        public string ReqName
        {
            get { return _reqName; }
            set { _reqName = value; }
        }

        /// <summary>
        /// 要求概要
        /// </summary>
        public string ReqDetail
        {
            get { return _reqDetail; }
            set { _reqDetail = value; }
        }

        /// <summary>
        /// 要素ID 一致条件外部変数
        /// </summary>
        public bool BlockIdExc
        {
            get { return _blockIdExc; }
            set { _blockIdExc = value; }
        }

        /// <summary>
        /// 要素名 一致条件外部変数
        /// </summary>
        public bool BlockNameExc
        {
            get { return _blockNameExc; }
            set { _blockNameExc = value; }
        }

        /// <summary>
        /// 要求ID 一致条件外部変数
        /// </summary>
        public bool ReqIdExc
        {
            get { return _reqIdExc; }
            set { _reqIdExc = value; }
        }
        /// <summary>
        /// 要求名 一致条件外部変数
        /// </summary>
        public bool ReqNameExc
        {
            get { return _reqNameExc; }
            set { _reqNameExc = value; }
        }

        /// <summary>
        /// 要求概要 一致条件外部変数
        /// </summary>
        public bool ReqDetailExc
        {
            get { return _reqDetailExc; }
            set { _reqDetailExc = value; }
        }

        /// <summary>
        /// 全ての条件が""かどうかを判定します。
        /// </summary>
        /// <returns>全ての条件が""ならばfalse</returns>
        public bool isSetCond()
        {
            // Example: with every field "" except ReqName "start", the BlockId, BlockName and
            // ReqId checks fail, then the method returns true at ReqName without reading
            // ReqDetail.
            if (0 < BlockId.Length)
            {
                return true;
            }
            if (0 < BlockName.Length)
            {
                return true;
            }
            if (0 < ReqId.Length)
            {
                return true;
            }
            if (0 < ReqName.Length)
            {
                return true;
            }
            if (0 < ReqDetail.Length)
            {
                return true;
            }
            // Reached only when every field has length 0; a single space counts as a condition.
            return false;
        }


    }
}
