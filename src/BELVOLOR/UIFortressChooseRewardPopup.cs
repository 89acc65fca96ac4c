/*
 * Displays the fortress reward popup: the coin amount and as many reward entries as there are item
 * widgets under bg/goodsBar, with a close button as the only control. Open stores the
 * FortressChooseRewardPopupData, draws it with RefreshWindowUI and plays the open tween.
 */
using MMLib;
using MMLib.UI;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

namespace BELVOLOR
{
    [UIWindow("FortressWindow/FortressRewardPopup", UIWindowType.Popup)]
    public class UIFortressChooseRewardPopup : UIBaseWindow
    {
        GameObject _closeButton;
        Text _coinLabel;
        UIFortressRewardItemUI[] _rewardItems;

        FortressChooseRewardPopupData _uiData;

        #region override 

        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Image>(transform, "bg/closeButton").gameObject;
            _coinLabel = UIUtil.FindComponent<Text>(transform, "bg/reward/coinLabel");

            var rewardContentPanel = UIUtil.FindComponent<Transform>(transform, "bg/goodsBar");
            _rewardItems = UIUtil.SetComponentsInChildren<UIFortressRewardItemUI>(rewardContentPanel);
        }

        protected override void Init()
        {
            base.Init();

            UIEventListener.Get(_closeButton.gameObject).OnClick = (go, eventData) =>
            {
                DQWindowManager.Instance.CloseWindow<UIFortressChooseRewardPopup>();
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as FortressChooseRewardPopupData;
            RefreshWindowUI();
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
        }

        #endregion


        #region business logic

        private void RefreshWindowUI()
        {
            _coinLabel.text = _uiData.RewardCoinNum.ToString();

            for(int i = 0; i < _rewardItems.Length; i++)
            {
                // Widget i shows RewardList[i] while i is in range; with 4 widgets and 2 rewards,
                // widgets 2 and 3 are hidden, and rewards past the widget count are not shown.
                if(i < _uiData.RewardList.Count)
                {
                    _rewardItems[i].gameObject.SetActive(true);
                    _rewardItems[i].RefreshUI(_uiData.RewardList[i]);
                }
                else
                {
                    _rewardItems[i].gameObject.SetActive(false);
                }
            }


        }

        #endregion
    }

}
