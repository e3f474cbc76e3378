/*
 * Plain data holder for one model element: four string properties, each a get/set pair over its
 * own private field with no checks, so any value, null included, is stored as given and read back
 * unchanged.
 */
using System;

namespace ModelAnalysis.Param
{
    public class ElementParam
    {
        private string elementGuid;
        public string ElementGUID
        {
            get
            {
                return elementGuid;
            }
            set
            {
                elementGuid = value;
            }
        }

        /// <summary>
        /// DispID is stored independently of ElementGUID; nothing here derives one from the other
        /// or keeps them in step.
        /// </summary>
        private string dispID;
        public string DispID
        {
            get
            {
                return dispID;
            }
            set
            {
                dispID = value;
            }
        }

        private string name;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        private string type;
        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
    }
}
