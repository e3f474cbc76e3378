/*
 * Describes one operation by name, return value and description, with its arguments as
 * ArgumentParam entries. The argument list is created with the object and has no setter, so
 * getArgList always gives the same non-null list, which callers add to.
 */
using System;
using System.Collections.Generic;

namespace ModelAnalysis.Param
{
    /// <summary>操作</summary>
    public class OperationParam
    {
        /// <summary>操作名</summary>
        private string name;
        public string Name { get { return name; } set { name = value; } }
        /// <summary>戻り値</summary>
        private String retVal;
        public String RetVal { get { return retVal; } set { retVal = value; } }
        /// <summary>説明</summary>
        private string desc;
        public string Desc { get { return desc; } set { desc = value; } }
        /// <summary>引数リスト</summary>
        private List<ArgumentParam> argList = new List<ArgumentParam>();
        public List<ArgumentParam> getArgList() { return this.argList; }
    }
}
