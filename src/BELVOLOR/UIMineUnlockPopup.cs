/*
 * Shows a popup for unlocking a mine, with its product icon, name, hourly output rate and unlock
 * cost. Open stores the passed data and fills the widgets. The unlock button checks whether the
 * player has enough of the cost item and, if so, sends a level-up request for the mine id. The
 * button handlers read _uiData when clicked, so they depend on Open having stored it.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    //解锁矿洞弹窗数据
    public class UIMineUnlockPopupData : UIBaseData
    {
        public UIMineItemData mineInfo;
        /// <summary>
        /// Supplies the output rate, cost item id and cost amount shown and checked by the popup.
        /// </summary>
        public MineLevelUpInfo mineLevelUpInfo;
    }

    //解锁矿洞弹窗
    [UIWindow("MinerWindow/UnlockMinePopup" , UIWindowType.Popup)]
    public class UIMineUnlockPopup : UIBaseWindow
    {
        private GameObject _closeBtn;
        private Image _productIcon;
        private Text _mineName;
        private Text _mineRate;
        private GameObject _unlockBtn;
        private Text _unlockComsumeLable;

        private UIMineUnlockPopupData _uiData;

        protected override void Init()
        {
            base.Init();

            UIEventListener.Get(_closeBtn).OnClick = (go, eventdata) =>
                {
                    DQWindowManager.Instance.CloseWindow<UIMineUnlockPopup>();
                };

            UIEventListener.Get(_unlockBtn).OnClick = (go, eventdata) =>
                {
                    // If the player lacks the item, the click does nothing and shows no message.
                    if (User.Me.IsItemEnough(_uiData.mineLevelUpInfo.CostItemId, _uiData.mineLevelUpInfo.CostAmount))
                    {
                        MMLogger.Log("解锁矿洞");
                        CS2GSHandler_Mine.ReqMineLevelUp(_uiData.mineInfo.mineBaseInfo.mineId);
                    }

                };
        }

        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;
            _productIcon = UIUtil.FindComponent<Image>(transform, "Bg/content/mineItem/productIcon");
            _mineName = UIUtil.FindComponent<Text>(transform, "Bg/content/mineItem/mineName");
            _mineRate = UIUtil.FindComponent<Text>(transform, "Bg/content/mineRate/value");
            _unlockBtn = UIUtil.FindComponent<Transform>(transform, "Bg/content/unlockButton").gameObject;
            _unlockComsumeLable = UIUtil.FindComponent<Text>(transform, "Bg/content/unlockButton/costShow/value");
        }

        private void RefreshUI()
        {
            UIMineItemData mineData = _uiData.mineInfo;
            _productIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(mineData.mineBaseInfo.productPath);
            _mineName.text = mineData.mineBaseInfo.mineName;

            MineLevelUpInfo levelUpInfo =  _uiData.mineLevelUpInfo;
            // OutputRate is stored in ten-thousandths per hour. A whole value prints without
            // decimals: 20000 becomes "2/h". Otherwise it prints with two decimals: 15000 becomes
            // "1.50/h".
            if (levelUpInfo.OutputRate%10000 == 0)
            {
                _mineRate.text = string.Format("{0}/h", levelUpInfo.OutputRate / 10000);
            }
            else
            {
                // N2 also adds culture-specific group separators, so 12345678 shows as
                // "1,234.57/h" under an English culture.
                _mineRate.text = string.Format("{0:N2}/h", levelUpInfo.OutputRate*1.0f / 10000);
            }
            _unlockComsumeLable.text = levelUpInfo.CostAmount.ToString();
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // RefreshUI reads _uiData, so this assignment must come before it.
            _uiData = baseData as UIMineUnlockPopupData;

            RefreshUI();
        }
    }
}
