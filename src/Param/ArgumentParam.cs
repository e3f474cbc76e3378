/*
 * Holds one argument's direction, name, type and description as plain strings. Each property only
 * reads or writes its backing field with no checks, so any value, null included, is kept as given.
 */
using System;

namespace ModelAnalysis.Param
{
    /// <summary>引数</summary>
    public class ArgumentParam
    {
        private string direction;
        public string Direction { get { return direction; } set { direction = value; } }
        /// <summary>引数名</summary>
        private string name;
        public string Name { get { return name; } set { name = value; } }
        /// <summary>型</summary>
        private String type;
        public String Type { get { return type; } set { type = value; } }
        /// <summary>説明</summary>
        private string desc;
        public string Desc { get { return desc; } set { desc = value; } }
    }
}
