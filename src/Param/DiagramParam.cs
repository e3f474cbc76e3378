/*
 * Collects one diagram's data: its name, DiagramKind, the EA diagram object, a target figure
 * string and a detail flag, plus lists of contexts, blocks and properties. The lists exist from
 * construction and have no setter, so each getter returns the same non-null list, and entries
 * added through it stay on the diagram.
 */
using System.Collections.Generic;

namespace ModelAnalysis.Param
{
    public class DiagramParam
    {
        private string name;
        public string Name { get { return name; } set { name = value; } }

        private DiagramKind kind;
        public DiagramKind Kind { get { return kind; } set { kind = value; } }

        private string targetFig;
        public string TargetFig { get { return targetFig; } set { targetFig = value; } }

        private global::EA.Diagram diagram;
        public global::EA.Diagram Diagram { get { return diagram; } set { diagram = value; } }

        /// <summary>
        /// Stays false until it is set.
        /// </summary>
        private bool isDetail;
        public bool IsDetail { get { return isDetail; } set { isDetail = value; } }

        /// <summary>コンテキストのリスト</summary>
        private List<ContextParam> contextList = new List<ContextParam>();
        public List<ContextParam> getContextList() { return this.contextList; }

        /// <summary>ブロックのリスト</summary>
        private List<BlockParam> blockList = new List<BlockParam>();
        public List<BlockParam> getBlockList() { return this.blockList; }

        /// <summary>プロパティのリスト</summary>
        private List<PropertyParam> propertyList = new List<PropertyParam>();
        public List<PropertyParam> getPropertyList() { return this.propertyList; }

    }
}
