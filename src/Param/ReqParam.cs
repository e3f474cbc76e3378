/*
 * Plain data holder with five string get/set properties: a ReqId, ReqName and ReqDetail group and
 * an OtherId and OtherName pair. Each property wraps its own private field with no validation, so
 * values start as null and are kept exactly as assigned.
 */
namespace ModelAnalysis.Param
{
    public class ReqParam
    {
        private string reqId;
        public string ReqId
        {
            get
            {
                return reqId;
            }
            set
            {
                reqId = value;
            }
        }

        private string reqName;
        public string ReqName
        {
            get
            {
                return reqName;
            }
            set
            {
                reqName = value;
            }
        }

        private string reqDetail;
        public string ReqDetail
        {
            get
            {
                return reqDetail;
            }
            set
            {
                reqDetail = value;
            }
        }

        /// <summary>
        /// OtherId and OtherName form a second id and name pair next to ReqId and ReqName; nothing
        /// in this class links or checks the two pairs.
        /// </summary>
        private string otherId;
        public string OtherId
        {
            get
            {
                return otherId;
            }
            set
            {
                otherId = value;
            }
        }

        private string otherName;
        public string OtherName
        {
            get
            {
                return otherName;
            }
            set
            {
                otherName = value;
            }
        }
    }
}
