/*
 * A popup that reforges an equipment item's extra attributes, letting the player lock some rows
 * first. Open stores the item and calls RefreshUI(false), which clears all locks. Row clicks
 * arrive as CheckEquipLockItem messages, which update the lock list and count within a star-based
 * cap and reprice the diamond cost. The refine button checks diamonds against the lock cost and
 * the reforge material against the wash cost, then sends the item id with the locked indices. When
 * the server's EquipReforgeCmd reply arrives, RefreshUI(true) redraws the rows but keeps the same
 * locks.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{

    /// <summary>
    /// AttriIndex is the row position. ChangeNum is +1 to lock that row or -1 to unlock it.
    /// </summary>
    public class CheckEquipLockItemArgs : MMMessageEventArgs
    {
        public int AttriIndex;
        public int ChangeNum;
        
        public CheckEquipLockItemArgs(int attriIndex, int changeNum) : base((int)EMessage.CheckEquipLockItem, EMMMessageType.UI2UI)
        {
            AttriIndex = attriIndex;
            ChangeNum = changeNum;
        }
    }
    
    public class UIEquipRebuildPopupData : UIBaseData
    {
        public EquipInfo equip;
    }
    
    [UIWindow("EquipRebuildPopup/EquipRebuildPopup",UIWindowType.Popup)]
    public class UIEquipRebuildPopup : UIBaseWindow
    {
        private GameObject _closeBtn;
        private GameObject _refineBtn;
        private Text _userDiamondRemain;
        private Text _userItemRemain;
        private Text _rebuildDiamondCost;
        private Text _rebuildItemCost;
        private Image _stars;
        private RectTransform _starsRect;
        private GameObject _mask;

        private Image _equipItem;
        private Text _equipLevel;
        private GameObject _equipLevelPanel;

        /// <summary>
        /// Row indices sent with the reforge request. It is cleared on open but kept after a
        /// successful reforge.
        /// </summary>
        private List<int> _attriToLockList = new List<int>();

        private Transform _attriPanel;

        private UIEquipRebuildAttriItem[] _attriList;

        private UIEquipRebuildPopupData _uiData;

        /// <summary>
        /// Changes only together with _attriToLockList in the message handler, so it matches that
        /// list's count. It sets the diamond lock cost.
        /// </summary>
        private int _lockCount;
        /// <summary>
        /// Set from the star level in RefreshUI.
        /// </summary>
        private int _maxLockCount;
        protected override void Init()
        {
            base.Init();
            // Relies on _attriPanel already being assigned by LoadContent.
            _attriList = UIUtil.SetComponentsInChildren<UIEquipRebuildAttriItem>(_attriPanel);
            UIEventListener.Get(_mask).OnClick = delegate
            {
                DQWindowManager.Instance.CloseWindow<UIEquipRebuildPopup>();
            };
            UIEventListener.Get(_closeBtn).OnClick = delegate
            {
                DQWindowManager.Instance.CloseWindow<UIEquipRebuildPopup>();
            };
            UIEventListener.Get(_refineBtn).OnClick = delegate
            {
                // The lock cost depends on how many rows are locked, while the wash cost depends
                // on the item's star level.
                int equipWashLockCost = HUSingleton<EquipManager>.Instance.GetEquipWashLockCost(_lockCount);
                int equipWashCost = HUSingleton<EquipManager>.Instance.GetEquipWashCost(_uiData.equip.EquipTemplate.EquipStar);
                if (User.Me.IsDiamondEnough(equipWashLockCost))
                {
                    // The wash cost is paid in EquipRebuildWater, not diamonds. When that falls
                    // short, a message is shown and no request is sent.
                    if (User.Me.EquipRebuildWater >= equipWashCost)
                    {
                        CS2GSHandler.ReqEquipReforge(_uiData.equip.UserData.UserEquipId, _attriToLockList);
                    }
                    else
                    {
                        UIUtil.ShowShortMessage(MMLib.LocalizationHelper.FormatString("Local_CS_ZYY_143"));
                    }
                }
            };
        }

        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "refineDetail/closeButton").gameObject;
            _refineBtn = UIUtil.FindComponent<Transform>(transform, "refineDetail/refineButton").gameObject;
            _userDiamondRemain = UIUtil.FindComponent<Text>(transform, "refineDetail/userDiamondPanel/value");
            _userItemRemain = UIUtil.FindComponent<Text>(transform, "refineDetail/userItemPanel/value");
            _rebuildDiamondCost = UIUtil.FindComponent<Text>(transform, "refineDetail/diamondCostPanel/value");
            _rebuildItemCost = UIUtil.FindComponent<Text>(transform, "refineDetail/itemCostPanel/value");
            _mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            _equipItem = UIUtil.FindComponent<Image>(transform, "refineDetail/equipItem");
            _equipLevel = UIUtil.FindComponent<Text>(_equipItem.transform, "equipLevel/equipLevelValue");
            _equipLevelPanel = UIUtil.FindComponent<Transform>(_equipItem.transform, "equipLevel").gameObject;
            _starsRect = UIUtil.FindComponent<RectTransform>(_equipItem.transform, "stars");
            _stars = UIUtil.FindComponent<Image>(_equipItem.transform, "stars");
            _attriPanel = UIUtil.FindComponent<Transform>(transform, "refineDetail/equipAttri");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIEquipRebuildPopupData;
            RefreshUI(false);
        }

        /// <summary>
        /// Pass false to start fresh with no locks, or true after a reforge so the same rows stay
        /// locked and the cost stays the same.
        /// </summary>
        private void RefreshUI(bool isRebuildSuccess)
        {
            if (!isRebuildSuccess)
            {
                _attriToLockList.Clear();
                _lockCount = 0;
            }

            EquipInfo equip = _uiData.equip; 
            int starLevel = equip.EquipTemplate.EquipStar;
            _equipItem.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(equip.EquipTemplate.IconPath);
            _stars.sprite = UIUtil.GetStarLevelSprite(starLevel);
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(starLevel));

            // The number of lockable rows is star/2 - 1 with integer division. For example, 6
            // stars gives 2, 3 stars gives 0, and 1 star gives -1, which blocks every lock.
            _maxLockCount = starLevel / 2 - 1;

            int equipLevel = equip.UserData.Level;
            // A level of 0 leaves the previous text in place.
            if (equipLevel > 0)
            {
                _equipLevel.text = $"{equipLevel}";
            }

            _userDiamondRemain.text = User.Me.Diamond.ToString();
            _userItemRemain.text = User.Me.EquipRebuildWater.ToString();
            _rebuildItemCost.text = HUSingleton<EquipManager>.Instance.GetEquipWashCost(starLevel).ToString();
            _rebuildDiamondCost.text = HUSingleton<EquipManager>.Instance.GetEquipWashLockCost(_lockCount).ToString();
            
    
            var extraAttriList = _uiData.equip.UserData.ExtraAttriList;
            // Row i shows extra attribute i when there is one. Otherwise it is drawn locked with
            // the star level (i+1)*2, so row 0 needs 2 stars and row 2 needs 6.
            for (int i = 0; i < _attriList.Length; i++)
            {
                if (i < extraAttriList.Count)
                {
                    var attriInfo =
                        HUSingleton<EquipManager>.Instance.GetExtraAttri(extraAttriList[i], equip.EquipTemplate.EquipStar);
                    int attriBaseValue = attriInfo.BaseValue;
                    int attriExtraValue = attriInfo.GrowValue * equipLevel;
                    _attriList[i].RefreshUI(true, i, attriType: extraAttriList[i], baseValue: attriBaseValue, extraValue: attriExtraValue);
                    // This is re-applied because the row's RefreshUI clears its check state, and
                    // after a reforge the rows still in the list must show as checked again.
                    _attriList[i].RefreshCheckUI(_attriToLockList.Contains(i));
                }
                else
                {
                    _attriList[i].RefreshUI(false, i, (i+1) * 2);
                }
            }
        }

        /// <summary>
        /// The popup listens to UI messages for row checks and to logic messages for server
        /// replies. RemoveEventListener removes the same pair.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMLib.MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, MMLib.UI.EMMMessageType.UI2UI);
            HUSingleton<MMLib.MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, MMLib.UI.EMMMessageType.Logic2UI);
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMLib.MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, MMLib.UI.EMMMessageType.UI2UI);
            HUSingleton<MMLib.MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, MMLib.UI.EMMMessageType.Logic2UI);

        }
        
        private void HandleUI2UIMessage(object sender, MMLib.MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
            switch (msgId)
            {
                case (int)EMessage.CheckEquipLockItem:
                    CheckEquipLockItemArgs args = eventArgs as CheckEquipLockItemArgs;
                    // A change is rejected when it would push the count above the cap. For
                    // example, with a cap of 2 and 2 rows locked, a +1 makes 3 and shows the limit
                    // message. A -1 passes whenever the count was within the cap.
                    if (_lockCount + args.ChangeNum <= _maxLockCount)
                    {
                        if (args.ChangeNum > 0)
                        {
                            _attriToLockList.Add(args.AttriIndex);
                        }
                        else
                        {
                            // Removes the row's index from the lock list.
                            _attriToLockList.Remove(args.AttriIndex);
                        }
                        _lockCount += args.ChangeNum;
                        _rebuildDiamondCost.text = HUSingleton<EquipManager>.Instance.GetEquipWashLockCost(_lockCount).ToString();
                        MMLib.MMLogger.Log("当前锁定条数："+_lockCount);
                        // The check icon changes only here, after the change is accepted, so a
                        // rejected click leaves the row unchanged.
                        _attriList[args.AttriIndex].RefreshCheckUI(args.ChangeNum > 0);
                    }
                    else
                    {
                        UIUtil.ShowShortMessage(MMLib.LocalizationHelper.FormatString("Local_CS_ZYY_141"));
                    }
                    break;
            }
        }

        private void HandleLogic2UIMessage(object sender, MMLib.MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
            switch (msgId)
            {
                // A reforge reply redraws the rows with the locks kept, then plays the reforge
                // sound.
                case (int)ECS2GS.EquipReforgeCmd:
                    RefreshUI(true);
                    MMLib.HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.装备洗练);
                    break;
            }
        }
    }
}
