/*
 * Describes one fortress map and builds its node graph from a separate JSON file the first time
 * BuildNodeTree runs. Nodes are first indexed by id, then linked both ways from each node's
 * ParentIds, and nodes with no children become start nodes. GetNode and GetStartNodes depend on
 * that build; before it, the dictionary and start list are null.
 */
using System.Collections.Generic;
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class FortressMapInfo
    {
        private int _mapId;
        public int MapId { get { return _mapId; } }
        private string _nodeDataPath;

        //结点树
        private Dictionary<int, FortressNodeInfo> _nodeTree;

        //开始结点列表
        private List<FortressNodeInfo> _startNodeList;

        private string _prefabPath;
        public string PrefabPath { get { return _prefabPath; } }

        private bool _isNodeTreeBuild = false;

        public FortressMapInfo(FortressMapData data)
        {
            _mapId = data.MapId;
            _nodeDataPath = data.NodeDataPath;
            _prefabPath = data.PrefabPath;
        }

        public void BuildNodeTree()
        {
            // The flag is set only at the end, so if the build throws part-way the next call
            // starts over with fresh collections.
            if (_isNodeTreeBuild)
            {
                return;
            }
            List<FortressNodeData> nodeDataList = MMJsonHelper.LocalJsonToClasses<FortressNodeData>(MMSingleton<ResourceManager>.Instance.LoadConfig(_nodeDataPath).text);
            _nodeTree = new Dictionary<int, FortressNodeInfo>(nodeDataList.Count);
            _startNodeList = new List<FortressNodeInfo>();
            // The first pass creates every node so the second pass can resolve parents in any
            // order; a duplicate NodeId makes Dictionary.Add throw.
            for (int i = 0; i < nodeDataList.Count; i++)
            {
                var nodeData = nodeDataList[i];
                _nodeTree.Add(nodeData.NodeId, new FortressNodeInfo(nodeData));
            }
            for (int i = 0; i < nodeDataList.Count; i++)
            {
                FortressNodeData nodeData = nodeDataList[i];
                FortressNodeInfo nodeInfo = GetNode(nodeData.NodeId);
                for (int j = 0; j < nodeData.ParentIds.Length; j++)
                {
                    // A parent id with no node gives null here, and the child-list access on the
                    // next line then throws.
                    FortressNodeInfo parentNodeInfo = GetNode(nodeData.ParentIds[j]);
                    nodeInfo.ParentNodes.Add(parentNodeInfo);
                    parentNodeInfo.ChildrenNodes.Add(nodeInfo);
                }
            }
            // With nodes 1 and 2 where node 2 lists 1 as parent, node 1 gains child 2, so node 2,
            // having no children, is the only start node.
            foreach (FortressNodeInfo fortressNodeInfo in _nodeTree.Values)
            {
                if (fortressNodeInfo.ChildrenNodes.Count == 0)
                {
                    _startNodeList.Add(fortressNodeInfo);
                }
            }
            _isNodeTreeBuild = true;
        }

        public FortressNodeInfo GetNode(int nodeId)
        {
            FortressNodeInfo node = null;
            _nodeTree.TryGetValue(nodeId, out node);
            return node;
        }

        public FortressNodeInfo GetNode(string nodeName)
        {
            // int.Parse throws FormatException for a name that is not a whole number, such as "A".
            int nodeId = int.Parse(nodeName);
            return GetNode(nodeId);
        }

        /// <summary>
        /// Returns the live list, so a caller that changes it changes this map's start nodes.
        /// </summary>
        public List<FortressNodeInfo> GetStartNodes() { return _startNodeList; }
    }
}
