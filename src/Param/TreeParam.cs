/*
 * Two recursive node types for trees whose nodes point at an ElementParam Target. TreeParam has a
 * Rank, a Target and a child list of TreeParam nodes. ReqTreeParam has a Rank, a Target, child
 * ReqTreeParam nodes in ReqList and two flat ElementParam lists, UsecaseList and BlockList.
 */
using System.Collections.Generic;

namespace ModelAnalysis.Param
{
    public class TreeParam
    {
        /// <summary>
        /// Rank is a plain int that defaults to 0; nothing here computes it from a node's position
        /// in the tree.
        /// </summary>
        private int rank;
        public int Rank
        {
            get
            {
                return rank;
            }
            set
            {
                rank = value;
            }
        }


        private ElementParam target;
        public ElementParam Target
        {
            get
            {
                return target;
            }
            set
            {
                target = value;
            }
        }

        /// <summary>
        /// The list is created with each node and exposed only through a getter, so it is never
        /// null and callers add children through the returned reference instead of replacing it.
        /// </summary>
        private List<TreeParam> treeList_ = new List<TreeParam>();
        public List<TreeParam> TreeList
        {
            get
            {
                return treeList_;
            }
        }
    }

    public class ReqTreeParam
    {
        private int rank;
        public int Rank
        {
            get
            {
                return rank;
            }
            set
            {
                rank = value;
            }
        }


        private ElementParam target;
        public ElementParam Target
        {
            get
            {
                return target;
            }
            set
            {
                target = value;
            }
        }

        /// <summary>
        /// UsecaseList, BlockList and ReqList are built the same way: created empty per instance
        /// and never replaceable from outside.
        /// </summary>
        private List<ElementParam> usecaseList_ = new List<ElementParam>();
        public List<ElementParam> UsecaseList
        {
            get
            {
                return usecaseList_;
            }
        }

        private List<ElementParam> blockList_ = new List<ElementParam>();
        public List<ElementParam> BlockList
        {
            get
            {
                return blockList_;
            }
        }

        private List<ReqTreeParam> reqList_ = new List<ReqTreeParam>();
        public List<ReqTreeParam> ReqList
        {
            get
            {
                return reqList_;
            }
        }
    }
}
