/*
 * Holds one requirement record: block id and name, requirement id, name and detail, a guide word
 * and a list of comments. Properties store values exactly as given; the strings start null and the
 * comment list starts empty. The copy constructor builds a separate comment list.
 */
using System.Collections.Generic;

namespace ModelAnalysis.Param
{
    /// <summary>
    /// ListView表示用の情報
    /// <para>アイテム</para>
    /// <para>サブアイテム１</para>
    /// <para>サブアイテム２</para>
    /// </summary>
    public class FMEA4ReqParam
    {
        private string m_blockId;
        private string m_blockName;
        private string m_reqId;
        private string m_reqName;
        private string m_reqDetail;
        private string m_guideWord;
        /// <summary>
        /// The setter may replace this list with any reference, including null.
        /// </summary>
        private List<string> commentList_ = new List<string>();

        public FMEA4ReqParam()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="source"></param>
        public FMEA4ReqParam(FMEA4ReqParam source)
        {
            this.blockId = source.blockId;
            this.blockName = source.blockName;
            this.reqId = source.reqId;
            this.reqName = source.reqName;
            this.reqDetail = source.reqDetail;
            this.guideWord = source.guideWord;
            // A new list is filled entry by entry, so the copy's comments are independent of the
            // source. source.commentList must be non-null, since its Count is read.
            this.commentList = new List<string>();
            for (short i = 0; i < source.commentList.Count; i++)
            {
                this.commentList.Add(source.commentList[i]);
            }
        }

        public string blockId
        {
            get { return m_blockId; }
            set { m_blockId = value; }
        }

        public string blockName
        {
            get { return m_blockName; }
            set { m_blockName = value; }
        }

        public string reqId
        {
            get { return m_reqId; }
            set { m_reqId = value; }
        }

        public string reqName
        {
            get { return m_reqName; }
            set { m_reqName = value; }
        }

        public string reqDetail
        {
            get { return m_reqDetail; }
            set { m_reqDetail = value; }
        }

        public string guideWord
        {
            get { return m_guideWord; }
            set { m_guideWord = value; }
        }

        public List<string> commentList
        {
            get
            {
                return commentList_;
            }
            set
            {
                commentList_ = value;
            }
        }
    }
}
