/*
 * A popup for unlocking one more goddess box, paid with either unlock items or diamonds. Open
 * stores the costs, and RefreshUI picks the payment: items when the user holds at least itemCost
 * of them, diamonds otherwise. The choice is recorded in _isCostItem for the unlock button. Also
 * defines the two UI2UI payloads that the temple window reads to open the hero-select and
 * clear-cooldown popups for a box.
 */
using UnityEngine;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Carries a box index on the UI2UI channel; the temple window reads it to open the hero-select
    /// popup for that box.
    /// </summary>
    public class UIGoddessOpneSelectHeroPopupEventArgs : MMMessageEventArgs
    {
        public int boxIndex;

        public UIGoddessOpneSelectHeroPopupEventArgs(int msgId,int index) : base(msgId, "UI2UI")
        {
            boxIndex = index;
        }
    }

    /// <summary>
    /// Same shape; the temple window reads it to open the clear-cooldown popup for the given box.
    /// </summary>
    public class UIGoddessSelectBoxEventArgs : MMMessageEventArgs
    {
        public int boxIndex;

        public UIGoddessSelectBoxEventArgs(int msgId ,int index) : base(msgId, "UI2UI")
        {
            boxIndex = index;
        }
    }

    public class UIGoddessUnlockBoxPopupData : UIBaseData
    {
        public int diamondCost;
        public int itemCost;
    }

    [UIWindow("GoddessTempleWindow/GoddessUnlockBoxPopup", UIWindowType.Popup)]
    public class UIGoddessUnlockBoxPopup : UIBaseWindow
    {
        Text _des;
        Text _unlockCost;
        Image _costIcon;

        GameObject _closeBtn;

        GameObject _unlockBtn;

        bool _isCostItem;

        UIGoddessUnlockBoxPopupData _uiData;

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeBtn).OnClick = (go, evt) =>
            {
                // Close hides the popup's own object directly.
                gameObject.SetActive(false);
            };

            UIEventListener.Get(_unlockBtn).OnClick = (go, evt) =>
            {
                MMLogger.Log("解锁请求");
                // The button checks the chosen currency again at click time; if the user can no
                // longer pay, no request is sent.
                if (_isCostItem)
                {
                    if (User.Me.BagUnlockItem >= _uiData.itemCost)
                    {
                        MMLogger.Log("前往解锁 消耗物品");
                        CS2GSHandler_Goddess.ReqUnlockBox();
                    }
                }
                else if(User.Me.IsDiamondEnough(_uiData.diamondCost))
                {
                    MMLogger.Log("前往解锁 消耗钻石");
                    CS2GSHandler_Goddess.ReqUnlockBox();
                }
            };
        }

        protected override void LoadContent()
        {
            _des = UIUtil.FindComponent<Text>(transform, "bg/content/des");
            _costIcon= UIUtil.FindComponent<Image>(transform, "bg/confirmButton/changeNameCost/icon");
            _unlockCost = UIUtil.FindComponent<Text>(transform, "bg/confirmButton/changeNameCost/value");
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _unlockBtn = UIUtil.FindComponent<Transform>(transform, "bg/confirmButton").gameObject;
        }

        void RefreshUI()
        {
            // Items take priority whenever enough are held: e.g. with itemCost 2, holding 3 shows
            // the item cost, while holding 1 falls through to the diamond cost.
            if (User.Me.BagUnlockItem >= _uiData.itemCost)
            {
                MMLogger.Log("啥 道具够的？？");
                _costIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_46");
                _unlockCost.text = _uiData.itemCost.ToString();
                _des.text = LocalizationHelper.FormatString("Local_CS_ZYY_238",_uiData.itemCost);
                _isCostItem = true;
                return;
            }
            _isCostItem = false;
            _costIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_2");
            _unlockCost.text = _uiData.diamondCost.ToString();
            _des.text = LocalizationHelper.FormatString("Local_CS_ZYY_237", _uiData.diamondCost);
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIGoddessUnlockBoxPopupData;
            RefreshUI();
        }
    }
}
