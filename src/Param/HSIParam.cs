/*
 * Plain data holder with five unchecked string get/set properties: an Out pair (OutElement,
 * OutType), an In pair (InElement, InType) and a SignalName. Every setter stores the value as
 * given, and the class never relates the two pairs or the signal to each other.
 */
namespace ModelAnalysis.Param
{
    public class HSIParam
    {
        public string OutElement
        {
            get
            {
                return outElement_;
            }
            set
            {
                outElement_ = value;
            }
        }

        public string OutType
        {
            get
            {
                return outType_;
            }
            set
            {
                outType_ = value;
            }
        }

        public string SignalName
        {
            get
            {
                return signalName_;
            }
            set
            {
                signalName_ = value;
            }
        }

        public string InElement
        {
            get
            {
                return inElement_;
            }
            set
            {
                inElement_ = value;
            }
        }

        public string InType
        {
            get
            {
                return inType_;
            }
            set
            {
                inType_ = value;
            }
        }

        /// <summary>
        /// The backing fields sit after the properties that use them, which C# allows; each starts
        /// as null until its setter runs.
        /// </summary>
        private string outElement_;

        private string outType_;

        private string signalName_;

        private string inElement_;

        private string inType_;
    }
}
