/*
 * Represents one clickable node on the fortress map and draws it according to its state.
 * UIFortressMapInfo binds a UIFortressNodeItemData through InitNodeData and then changes the state
 * via SetNodeState, which redraws only on an actual change. Refresh picks the icon, tint, path
 * marker and pulse for NORMAL, PASSED and HIGHLIGHT; CLOSED has no case, so switching to it
 * changes nothing on screen. Clicking a node broadcasts a SelectFortressNodeArgs on the message
 * system, but only while the node is HIGHLIGHT.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    //马可波罗地图上面的节点信息
    public enum UIFortressNodeState
    {
        CLOSED,
        NORMAL,
        PASSED,
        HIGHLIGHT
    }

    /// <summary>
    /// Carries the node the player picked. It is built only in SelectNode, for highlighted nodes.
    /// </summary>
    public class SelectFortressNodeArgs : MMMessageEventArgs
    {
        public FortressNodeInfo Node;
        public SelectFortressNodeArgs(FortressNodeInfo node)
            : base(2, "Fortress_U2U")
        {
            Node = node;
        }
    }

    /// <summary>
    /// 本来想着弄一个配表，但是游戏的节点跟UI里面的节点是没法对应起来的。所以整个大名单出来给他们对一下
    /// </summary>
    public class UIFortressNodeItemData
    {
        public FortressNodeInfo BaseNodeInfo;//1.基本类型信息 这个信息带有跳转的下一个信息，最好用这个
        /// <summary>
        /// Written by SetNodeState. Read by SelectNode, Refresh and the delayed pulse callback to
        /// decide what to do.
        /// </summary>
        public UIFortressNodeState NodeState;
    }
    public class UIFortressNodeItem : DecorateMono
    {
        #region OriValue
        /// <summary>
        /// Null until InitNodeData runs. SelectNode, SetNodeState, GetBaseNodeInfo and Refresh all
        /// read it without a check.
        /// </summary>
        UIFortressNodeItemData _uiNodeData;
        Image _nodeIcon;
        GameObject _pathFlag;
        /// <summary>
        /// Tint for PASSED nodes. NORMAL and HIGHLIGHT reset the color to white.
        /// </summary>
        static readonly Color _passedColor = new Color(1, 0.84f, 0.6f);
        #endregion
        #region CachedTween
        /// <summary>
        /// The pulse currently running. It is killed before a new one starts, so at most one
        /// sequence drives this transform's scale.
        /// </summary>
        DG.Tweening.Sequence _heartBeatSeq;
        #endregion

        #region Unity
        protected override void Initialize()
        {
            this._nodeIcon = this.gameObject.GetComponent<Image>();
            UIEventListener.Get(this._nodeIcon.gameObject).OnClick = delegate (GameObject obj, UnityEngine.EventSystems.PointerEventData data)
            {
                this.SelectNode(obj, data);
            };
        }
        private void SelectNode(GameObject obj, UnityEngine.EventSystems.PointerEventData data)
        {
            // Clicks on nodes in any other state are ignored.
            if (_uiNodeData.NodeState == UIFortressNodeState.HIGHLIGHT)
            {
                SelectFortressNodeArgs args = new SelectFortressNodeArgs(_uiNodeData.BaseNodeInfo);
                MMLib.HUSingleton<MMMessageSystem>.Instance.CastEvent(this, args);
            }
        }
        #endregion
        #region UI相关操作 包括刷新状态 刷新动画 基本只提供给UIFortressMapInfo调用
        public void InitNodeData(UIFortressNodeItemData nodeData)
        {
            this._uiNodeData = nodeData;
        }
        public void SetNodeState(UIFortressNodeState nodeState)
        {
            // Redraws only when the state changes, so repeated calls with the same state cost
            // nothing.
            if (this._uiNodeData.NodeState != nodeState)
            {
                this._uiNodeData.NodeState = nodeState;
                //刷新状态
                this.Refresh();
            }
        }
        public FortressNodeInfo GetBaseNodeInfo()
        {
            return _uiNodeData.BaseNodeInfo;
        }

        //刷新UI的显示内容
        private void Refresh()
        {
            switch (this._uiNodeData.NodeState)
            {
                case UIFortressNodeState.NORMAL:
                    _nodeIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiNodeData.BaseNodeInfo.IconPath);
                    _nodeIcon.color = Color.white;
                    SetPathFlag(false);
                    SetScaleAnimation(false);
                    break;
                case UIFortressNodeState.PASSED:
                    _nodeIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiNodeData.BaseNodeInfo.IconPath);
                    _nodeIcon.color = _passedColor;
                    SetPathFlag(true);
                    SetScaleAnimation(false);
                    break;
                case UIFortressNodeState.HIGHLIGHT:
                    // HIGHLIGHT is the only state that uses HighlightIconPath; the others use
                    // IconPath.
                    _nodeIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiNodeData.BaseNodeInfo.HighlightIconPath);
                    _nodeIcon.color = Color.white;
                    SetPathFlag(false);
                    SetScaleAnimation(true);
                    break;
            }
        }
        private void SetPathFlag(bool isShow)
        {
            if (isShow)
            {
                // The marker is instantiated once, on the first PASSED state, and is reused
                // afterwards by toggling it active.
                if (_pathFlag==null)
                {
                    _pathFlag = MMSingleton<ObjectManager>.Instance.InstantiateWithoutCache("Assets/Contents/Prefab/FortressMode/PathCircle.prefab", transform);
                    // The rotation comes from NodeId, so each node's marker has a fixed angle.
                    // Node 90 gets 90 degrees and node 365 gets 5 degrees.
                    _pathFlag.transform.localRotation = Quaternion.Euler(0, 0, (float)(_uiNodeData.BaseNodeInfo.NodeId % 360));
                }
                    _pathFlag.SetActive(true);

            }
            else
            {
                if (_pathFlag!=null)
                {
                    _pathFlag.SetActive(false);
                }
            }
        }
        private void SetScaleAnimation(bool isOn)
        {
            // Any running pulse is stopped and the scale reset to 1 first. When isOn is false,
            // that is all this method does.
            if (_heartBeatSeq!=null)
            {
                _heartBeatSeq.Kill();
            }
            this.transform.localScale = Vector3.one;
            if (isOn)
            {
                // A random start delay of 0 to 0.5 seconds keeps highlighted nodes from pulsing in
                // sync. If the state changes during the delay, the delayed callback does not start
                // the sequence.
                MMSingleton<CoroutineManager>.Instance.Invoke(() => 
                {
                    if (_uiNodeData.NodeState != UIFortressNodeState.HIGHLIGHT)
                    {
                        return;
                    }
                    // Killed again because a delayed callback from an earlier highlight may have
                    // started a sequence in the meantime. That can happen with HIGHLIGHT, then
                    // NORMAL, then HIGHLIGHT inside the delay.
                    if (_heartBeatSeq != null)
                    {
                        _heartBeatSeq.Kill();
                    }
                    this.transform.localScale = Vector3.one;
                    // FortressNodeType.首领 nodes pulse up to 1.2 with 0.4 passed as the third
                    // value. Other nodes pulse up to 1.7 with 0.6.
                    if (_uiNodeData.BaseNodeInfo.NodeType== FortressNodeType.首领)
                    {
                        _heartBeatSeq = UIAnimationHelper.HeartBeatAnimation(transform, Vector3.one, new Vector3(1.2f, 1.2f, 1.2f), 0.4f, 0, -1);
                    }
                    else
                    {
                        _heartBeatSeq = UIAnimationHelper.HeartBeatAnimation(transform, Vector3.one, new Vector3(1.7f, 1.7f, 1.7f), 0.6f, 0, -1);
                    }
                }, Random.Range(0f,0.5f));
            }
        }
        #endregion
    }
}
