/*
 * Groups a block's name, description, derived name and ElementKind with its attributes and
 * operations. Both lists are created with the object and have no setter, so the getters never
 * return null and hand out the same live list each time; callers fill a block by adding to them.
 */
using System.Collections.Generic;

namespace ModelAnalysis.Param
{
    public class BlockParam
    {
        private string name;
        public string Name { get { return name; } set { name = value; } }

        private string desc;
        public string Desc { get { return desc; } set { desc = value; } }

        private string derived;
        public string Derived { get { return derived; } set { derived = value; } }

        private ElementKind kind;
        public ElementKind Kind { get { return kind; } set { kind = value; } }

        /// <summary>属性のリスト</summary>
        private List<AttributeParam> attList = new List<AttributeParam>();
        public List<AttributeParam> getAttributeList() { return this.attList; }

        /// <summary>操作のリスト</summary>
        private List<OperationParam> opeList = new List<OperationParam>();
        public List<OperationParam> getOperationList() { return this.opeList; }
    }
}
