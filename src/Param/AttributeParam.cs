/*
 * Holds one attribute's name, type, option, multiplicity and description as plain strings. Each
 * property only passes values to and from its field, so null or empty text is stored unchanged.
 */
using System;

namespace ModelAnalysis.Param
{
    /// <summary>属性</summary>
    public class AttributeParam
    {
        /// <summary>属性名</summary>
        private string name;
        public string Name { get { return name; } set { name = value; } }
        /// <summary>型</summary>
        private String type;
        public String Type { get { return type; } set { type = value; } }
        /// <summary>オプション</summary>
        private string option;
        public string Option { get { return option; } set { option = value; } }
        /// <summary>
        /// Multiplicity is kept as free text; nothing here parses or checks it.
        /// </summary>
        private string multiplicity;
        public string Multiplicity { get { return multiplicity; } set { multiplicity = value; } }
        /// <summary>説明</summary>
        private string desc;
        public string Desc { get { return desc; } set { desc = value; } }
    }
}
