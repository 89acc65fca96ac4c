/*
 * Drives the states of the node widgets on a fortress map. Initialize collects every
 * UIFortressNodeItem under the child named NodeParent. InitUINodesData then binds each one to the
 * FortressNodeInfo that mapInfo returns for the widget's GameObject name. After that, the refresh
 * methods reassign states across the whole array. InitUINodesData must run before either
 * RefreshAllNodesState overload, because both read each item's bound node info.
 */
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class UIFortressMapInfo : DecorateMono
    {
        #region OriValue
        private Transform _nodeParent;
        /// <summary>
        /// Filled once in Initialize. Every other method loops over this array, so the set of nodes
        /// that can ever change state is the children found there.
        /// </summary>
        private UIFortressNodeItem[] _nodeItemArray;
        #endregion

        #region Unity

        protected override void Initialize()
        {
            Transform temp = transform.Find("NodeParent");
            _nodeItemArray = UIUtil.SetComponentsInChildren<UIFortressNodeItem>(temp);        
        }
        #endregion;
        public void InitUINodesData(FortressMapInfo mapInfo)
        {
            for (int i = 0; i < _nodeItemArray.Length; i++)
            {
                UIFortressNodeItem item = _nodeItemArray[i];
    
                // The widget's GameObject name is the lookup key, so each node object's name in
                // the prefab has to match the key mapInfo uses for that node.
                FortressNodeInfo nodeInfo = mapInfo.GetNode(item.gameObject.name);

                // The NORMAL state is only stored here and not drawn. SetNodeState redraws only
                // when the new state differs, so setting NORMAL right after this call draws
                // nothing.
                item.InitNodeData(new UIFortressNodeItemData() { BaseNodeInfo=nodeInfo,NodeState= UIFortressNodeState.NORMAL });
            }
        }

        public void RefreshAllNodesToNormal()
        {
            for (int i = 0; i < _nodeItemArray.Length; i++)
            {
                _nodeItemArray[i].SetNodeState(UIFortressNodeState.NORMAL);
            }
        }
        
        /// <summary>
        /// Being on the path outranks highlighting. For path {3,5} and highLightNodes holding nodes
        /// 5 and 7, node 5 becomes PASSED, node 7 becomes HIGHLIGHT and all others become NORMAL.
        /// </summary>
        public void RefreshAllNodesState(int[] path,List<FortressNodeInfo> highLightNodes)
        {
            for (int i = 0; i < _nodeItemArray.Length; i++)
            {
                UIFortressNodeItem item = _nodeItemArray[i];
                int itemNodeId = item.GetBaseNodeInfo().NodeId;
                if (IsInArray(path,itemNodeId))
                {
                    item.SetNodeState(UIFortressNodeState.PASSED);
                }
                else if (highLightNodes.Exists(t=>t.NodeId==itemNodeId))
                {
                    item.SetNodeState(UIFortressNodeState.HIGHLIGHT);
                }
                else
                {
                    item.SetNodeState(UIFortressNodeState.NORMAL);
                }
            }
        }
        /// <summary>
        /// Uses the same priority as the list overload, but with a single highlighted node.
        /// currentHighLightNode is read for every node that is not on the path.
        /// </summary>
        public void RefreshAllNodesState(int[] path, FortressNodeInfo currentHighLightNode)
        {
            for (int i = 0; i < _nodeItemArray.Length; i++)
            {
                UIFortressNodeItem item = _nodeItemArray[i];
                int itemNodeId = item.GetBaseNodeInfo().NodeId;
                if (IsInArray(path,itemNodeId))
                {
                    item.SetNodeState(UIFortressNodeState.PASSED);
                }
                else if (currentHighLightNode.NodeId==itemNodeId)
                {
                    item.SetNodeState(UIFortressNodeState.HIGHLIGHT);
                }
                else
                {
                    item.SetNodeState(UIFortressNodeState.NORMAL);
                }
            }
        }
        /// <summary>
        /// Linear search over the path ids. A null path returns false, so no node is treated as
        /// PASSED.
        /// </summary>
        private bool IsInArray(int[] path, int id)
        {
            if (path == null)
            {
                return false;
            }
            for (int i = 0; i < path.Length; i++)
            {
                if (path[i]==id)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
