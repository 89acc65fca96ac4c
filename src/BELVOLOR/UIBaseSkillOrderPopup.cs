/*
 * A popup for reordering heroes' skill order by dragging rows up and down, and for moving rows
 * into or out of a disabled section at the bottom. Open sorts the incoming list and creates
 * parallel per-row arrays, then lays the rows out 146 units apart. Drag messages arriving on the
 * "UI2UI" channel update each row's current and target slot, and the rows pushed aside are moved
 * to their new slots. Row i stays tied to InitData[i]; only its slot changes. Save builds a list
 * with a 1-based order for enabled rows and -1 for disabled rows, passes it to the callback and
 * closes.
 */
using System;
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class HeroSkillOrderWrapData : IComparable<HeroSkillOrderWrapData>
    {
        public ITeamPosHero HeroData;
        public int SkillOrder;

        /// <summary>
        /// Sorts entries with SkillOrder -1 after the others and orders the rest ascending, so
        /// orders 2, -1, 1 sort to 1, 2, -1.
        /// </summary>
        public int CompareTo(HeroSkillOrderWrapData other)
        {
            if (SkillOrder == -1) return 1;
            if (other.SkillOrder == -1) return -1;
            return SkillOrder.CompareTo(other.SkillOrder);
        }
    }
    
    public class UIBaseSkillOrderData : UIBaseData
    {
        /// <summary>
        /// Receives the saved list, with one entry per input row in the sorted order.
        /// </summary>
        public Action<List<HeroSkillOrderWrapData>> ChangeSkillOrderCallBack;
        /// <summary>
        /// Open sorts this list in place, so the caller's list object is reordered as well.
        /// </summary>
        public List<HeroSkillOrderWrapData> InitData;
    }
    
    [UIWindow("SkillOrderPopup/SkillOrderPopup", type: UIWindowType.Popup)]
    public class UIBaseSkillOrderPopup:UIBaseWindow
    {
        private GameObject _closeBtn;
        private GameObject _revertBtn;
        private GameObject _saveChangeBtn;
        private RectTransform _itemPanel;
        private UISkillOrderItem[] _skillOrderItems;

        private UIBaseSkillOrderData _uiData;
        
        #region 数据预埋
        /// <summary>
        /// Gap between the dragged item's anchored position and the pointer at drag start, so the
        /// item keeps the spot where it was grabbed.
        /// </summary>
        private Vector2 _offset;
        /// <summary>
        /// Item index of the row being dragged, set when a drag starts; -1 before the first drag.
        /// </summary>
        private int _dragIndex = -1;
        private Vector2 _screenPos;
        private Vector2 _localPos;
        
        /// <summary>
        /// All five arrays are indexed by item index, meaning the position in the sorted InitData;
        /// a false entry in _skillEnable means that row sits in the disabled section.
        /// </summary>
        private bool[] _initEnable;
        private bool[] _skillEnable;
        private int[] _initPosId;
        /// <summary>
        /// _currentPosId holds the slot a row now occupies and _targetPosId the slot it should move
        /// to. The Update*Items methods write only targets, and the move methods copy targets back
        /// into current.
        /// </summary>
        private int[] _currentPosId;
        private int[] _targetPosId;
        #endregion
        
        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _revertBtn = UIUtil.FindComponent<Transform>(transform, "bg/cancelButton").gameObject;
            _saveChangeBtn = UIUtil.FindComponent<Transform>(transform, "bg/saveButton").gameObject;
            _itemPanel = UIUtil.FindComponent<RectTransform>(transform, "bg/content/bg/itemPanel");
            // Item slots come from the panel's children; RefreshSkillOrderItems hides the ones
            // beyond the data count.
            _skillOrderItems = UIUtil.SetComponentsInChildren<UISkillOrderItem>(_itemPanel);
        }

        protected override void Init()
        {
            base.Init();
            for (int i = 0; i < _skillOrderItems.Length; i++)
            {
                // The index lets each item's drag messages carry an ItemIndex that matches its
                // InitData position.
                _skillOrderItems[i].SetIndex(i);
            }

            UIEventListener.Get(_closeBtn).OnClick = (go, eventData) => { DQWindowManager.Instance.CloseWindow<UIBaseSkillOrderPopup>(); };
            UIEventListener.Get(_revertBtn).OnClick = (go, eventData) =>
            {
                // Revert rebuilds slots and enable flags from InitData and then re-lays every row
                // at slot i.
                SetInitPositions();
                RefreshSkillOrderItems();
            };

            UIEventListener.Get(_saveChangeBtn).OnClick = (go, eventData) =>
            {
                List<HeroSkillOrderWrapData> datas = new List<HeroSkillOrderWrapData>();
                for (int i = 0; i < _uiData.InitData.Count; i++)
                {
                    if (_skillEnable[i])
                    {
                        // Slots are 0-based and saved orders are 1-based, so the row in slot 0
                        // saves order 1.
                        datas.Add(new HeroSkillOrderWrapData{HeroData = _uiData.InitData[i].HeroData, SkillOrder = _currentPosId[i] + 1});
                    }
                    else
                    {
                        datas.Add(new HeroSkillOrderWrapData{HeroData = _uiData.InitData[i].HeroData, SkillOrder = -1});
                    }
                }

                if (_uiData.ChangeSkillOrderCallBack != null)
                {
                    _uiData.ChangeSkillOrderCallBack.Invoke(datas);
                }
                
                DQWindowManager.Instance.CloseWindow<UIBaseSkillOrderPopup>();
            };
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        public override void Open(UIBaseData data)
        {
            base.Open(data);

            _uiData = data as UIBaseSkillOrderData;
            // Sorting moves the -1 entries last, so the initial layout with row i in slot i puts
            // enabled rows above disabled ones.
            _uiData.InitData.Sort();

            // The arrays are reallocated on every Open to match the new data count.
            _initPosId = new int[_uiData.InitData.Count];
            _currentPosId = new int[_uiData.InitData.Count];
            _targetPosId = new int[_uiData.InitData.Count];
            _skillEnable = new bool[_uiData.InitData.Count];
            _initEnable = new bool[_uiData.InitData.Count];

            SetInitPositions();
            RefreshSkillOrderItems();
        }
        
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                //开始拖拽技能栏
                case UI2UIMessage.DragSkillItem:
                    _dragIndex = (e as DragSkillEventArgs).ItemIndex;
                    if(!_skillEnable[_dragIndex]) return;
                    _screenPos = Input.mousePosition;
                    // Converts the pointer into the panel's local space so that it can be compared
                    // with anchored positions.
                    RectTransformUtility.ScreenPointToLocalPointInRectangle(_itemPanel, _screenPos,
                        DQWindowManager.Instance.UICamera, out _localPos);
                    _offset = _skillOrderItems[_dragIndex].GetAnchoredPosition() - _localPos;
                    break;
                //拖拽中
                case UI2UIMessage.OnDragSkillItem:
                    if(!_skillEnable[_dragIndex]) return;
                    _screenPos = Input.mousePosition;
                    RectTransformUtility.ScreenPointToLocalPointInRectangle(_itemPanel, _screenPos,
                        DQWindowManager.Instance.UICamera, out _localPos);
                    _skillOrderItems[_dragIndex].SetAnchoredPosition(_localPos + _offset);
                    // Works out the slot under the dragged item and moves the displaced rows with
                    // an animation.
                    UpdateTargetPositions(_localPos + _offset);
                    UpdateItemMoveAnimation();
                    break;
                //松开拖拽
                case UI2UIMessage.EndDragSkillItem:
                    if(!_skillEnable[_dragIndex]) return;
                    // On release, snaps the dragged row to its committed slot; 146 is the row
                    // pitch.
                    _skillOrderItems[_dragIndex].SetAnchoredPosition(new Vector2(0, -146 * _currentPosId[_dragIndex]));
                    break;
                //拖拽中进入停用栏
                case UI2UIMessage.DragSkillOut:
                    int outId = (e as DragSkillEventArgs).ItemIndex;
                    if(!_skillEnable[outId]) return;
                    // The row takes the last enabled slot, which is count - 1 - disabled. With 5
                    // rows and 1 already disabled this is slot 3, directly above the existing
                    // disabled row. Rows in slots after its old slot, up to slot 3, each shift up
                    // one slot.
                    int skillOutPos = _uiData.InitData.Count - 1  - GetDisableSkillNum();
                    UpdateBelowItems(_currentPosId[outId], skillOutPos);
                    _currentPosId[outId] = skillOutPos;
                    _targetPosId[outId] = skillOutPos;
                    // The flag is cleared only after skillOutPos has been computed, so the count
                    // above excludes this row.
                    _skillEnable[outId] = false;
                    _skillOrderItems[outId].JumpToTarget(new Vector2(0, -146 * skillOutPos));
                    // Moves the shifted rows without animation, disabled rows included.
                    JumpUpdateItemPosition();
                    break;
                //拖拽中脱离停用栏
                case UI2UIMessage.DragSkillIn:
                    int inId = (e as DragSkillEventArgs).ItemIndex;
                    if (_skillEnable[inId]) return;
                    // This row is still counted as disabled here. With 5 rows and 2 disabled in
                    // slots 3 and 4, re-enabling the row in slot 4 gives slot 3. The row now in
                    // slot 3 moves to slot 4, so the returning row becomes the last enabled row.
                    int skillInPos = _uiData.InitData.Count  - GetDisableSkillNum();
                    UpdateAboveItems(skillInPos, _currentPosId[inId]);
                    _currentPosId[inId] = skillInPos;
                    _targetPosId[inId] = skillInPos;
                    _skillEnable[inId] = true;
                    _skillOrderItems[inId].JumpToTarget(new Vector2(0, -146 * skillInPos));
                    JumpUpdateItemPosition();
                    break;
                
            }
        }

        private void SetInitPositions()
        {
            for (int i = 0; i < _uiData.InitData.Count; i++)
            {
                _initPosId[i] = i;
                _currentPosId[i] = i;
                _targetPosId[i] = i;
                _initEnable[i] = _uiData.InitData[i].SkillOrder != -1;
                _skillEnable[i] = _uiData.InitData[i].SkillOrder != -1;
            }
        }

        private void RefreshSkillOrderItems()
        {
            for (int i = 0; i < _skillOrderItems.Length; i++)
            {
                if (i < _uiData.InitData.Count)
                {
                    _skillOrderItems[i].gameObject.SetActive(true);
                    _skillOrderItems[i].RefreshUI(_uiData.InitData[i].HeroData);
                    _skillOrderItems[i].SetAnchoredPosition(new Vector2(0 , - 146 * i));
                    _skillOrderItems[i].SetState(_skillEnable[i]);
                }
                else
                {
                    _skillOrderItems[i].gameObject.SetActive(false);
                }
            }
        }

        private void UpdateTargetPositions(Vector2 curPos)
        {
            //计算目标位置
            int targetPos = MMExtension.ToInt((curPos.y - 73) / -146f);
            //使targePos在合理区域内
            int skillNum = GetDisableSkillNum();
            // The clamp keeps a dragged row out of the disabled slots; with 5 rows and 1 disabled,
            // the highest allowed slot is 3.
            targetPos = Mathf.Clamp(targetPos, 0 , _uiData.InitData.Count - 1 - skillNum);
            int originPos = _currentPosId[_dragIndex];
            
            if (targetPos == originPos) return; //位置没有发生变化
            if (targetPos > originPos)
            {
                UpdateBelowItems(originPos, targetPos);
            }
            else
            {
                UpdateAboveItems(targetPos, originPos);
            }
            
            // Current and target are set together so that UpdateItemMoveAnimation skips the
            // dragged row, which follows the pointer instead.
            _currentPosId[_dragIndex] = targetPos;
            _targetPosId[_dragIndex] = targetPos;
        }

        /// <summary>
        /// 将更低位的技能进行移动
        /// </summary>
        private void UpdateBelowItems(int start, int end)
        {
            // Decrements the target of every row whose current slot lies in (start, end]. For
            // start 1 and end 3, the rows in slots 2 and 3 target 1 and 2, which frees slot 3.
            for (int i = 0; i < _currentPosId.Length; i++)
            {
                if (_currentPosId[i] <= start) continue;
                if (_currentPosId[i] > end) continue;
                _targetPosId[i]--;
            }
        }

        /// <summary>
        /// 将更高位的技能进行移动
        /// </summary>
        private void UpdateAboveItems(int end, int start)
        {
            // Increments the target of every row whose current slot lies in [end, start). For end
            // 0 and start 2, the rows in slots 0 and 1 target 1 and 2, which frees slot 0.
            for (int i = 0; i < _currentPosId.Length; i++)
            {
                if (_currentPosId[i] < end) continue;
                if (_currentPosId[i] >= start) continue;
                _targetPosId[i]++;
            }
        }
        
        private void UpdateItemMoveAnimation()
        {
            // Animates and commits only enabled rows whose target differs from their current slot.
            for (int i = 0; i < _currentPosId.Length; i++)
            {
                int origin = _currentPosId[i];
                int target = _targetPosId[i];
                if(target == origin) continue;
                if (_skillEnable[i] == false) continue;
                _skillOrderItems[i].MoveToTarget(new Vector2(0, -146 * target));
                _currentPosId[i] = _targetPosId[i];
            }
        }

        private void JumpUpdateItemPosition()
        {
            // Same as the animated version, but the rows jump straight to position and disabled
            // rows are handled too.
            for (int i = 0; i < _currentPosId.Length; i++)
            {
                int origin = _currentPosId[i];
                int target = _targetPosId[i];
                if(target == origin) continue;
                _skillOrderItems[i].JumpToTarget(new Vector2(0, -146 * target));
                _currentPosId[i] = _targetPosId[i];
            }
        }

        private int GetDisableSkillNum()
        {
            // The disabled count marks the boundary between enabled slots and disabled slots,
            // which sit at the bottom.
            int num = 0;
            for (int i = 0; i < _skillEnable.Length; i++)
            {
                if(!_skillEnable[i]) num++;
            }

            return num;
        }
    }
}
