/*
 * Holds one node of a fortress map: its id, two icon paths, a type cast from the row's number, and
 * empty parent and child lists that FortressMapInfo.BuildNodeTree fills afterwards.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
    public class FortressNodeInfo
    {
        //结点Id
        public int NodeId;

        public string IconPath;

        public string HighlightIconPath;

        public FortressNodeType NodeType;

        public List<FortressNodeInfo> ParentNodes;

        public List<FortressNodeInfo> ChildrenNodes;

        public FortressNodeInfo(FortressNodeData data)
        {
            NodeId = data.NodeId;
            NodeType = (FortressNodeType)data.NodeType;

            ParentNodes = new List<FortressNodeInfo>();
            ChildrenNodes = new List<FortressNodeInfo>();

            IconPath = data.IconPath;
            HighlightIconPath = data.HighlightIconPath;

        }
    }
}
