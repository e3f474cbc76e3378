/*
 * Holds one flow record: the output element and port, the flow name, the input element and port, a
 * guide word and a list of comments. Every string member is a plain get/set pair with no checks,
 * so each starts as null; the comment list starts empty. The copy constructor produces an instance
 * whose comment list is separate from the source's.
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
    public class FMEA4FlowParam
    {
        private string m_outElement;
        private string m_outPortName;
        private string m_outPortType;
        private string m_flowName;
        private string m_inElement;
        private string m_inPortName;
        private string m_inPortType;
        private string m_guideWord;
        /// <summary>
        /// Starts as an empty list, so a new instance can be added to at once. The setter may later
        /// replace it with any list passed in, including null.
        /// </summary>
        private List<string> commentList_ = new List<string>();

        public FMEA4FlowParam()
        {
            // empty
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="source"></param>
        public FMEA4FlowParam(FMEA4FlowParam source)
        {
            // The strings are shared rather than copied, which is harmless because .NET strings
            // are immutable. source.commentList must be non-null, since the List constructor
            // throws ArgumentNullException on null.
            this.outElement = source.outElement;
            this.outPortName = source.outPortName;
            this.outPortType = source.outPortType;
            this.flowName= source.flowName;
            this.inElement = source.inElement;
            this.inPortName = source.inPortName;
            this.inPortType = source.inPortType;
            this.guideWord = source.guideWord;
            // Builds a new list so the copy's comments can be changed without touching the source.
            this.commentList = new List<string>(source.commentList);
        }

        public string outElement
        {
            get { return m_outElement; }
            set { m_outElement = value; }
        }

        public string outPortName
        {
            get { return m_outPortName; }
            set { m_outPortName = value; }
        }

        public string outPortType
        {
            get { return m_outPortType; }
            set { m_outPortType = value; }
        }

        public string flowName
        {
            get { return m_flowName; }
            set { m_flowName = value; }
        }

        public string inElement
        {
            get { return m_inElement; }
            set { m_inElement = value; }
        }

        public string inPortName
        {
            get { return m_inPortName; }
            set { m_inPortName = value; }
        }

        public string inPortType
        {
            get { return m_inPortType; }
            set { m_inPortType = value; }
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
            // Stores the given reference without copying it, so later changes the caller makes to
            // that list show up here.
            set
            {
                commentList_ = value;
            }
        }
    }
}
