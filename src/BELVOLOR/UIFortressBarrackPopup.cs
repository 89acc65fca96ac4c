/*
 * Shows the barrack shop popup. LoadContent collects one slot widget per child of heroesBar, and
 * Init wires the close and leave buttons. Open or OpenRefresh store the popup data and fill the
 * slots from ShopHeroList; Open also plays the opening tween, while OpenRefresh only redraws.
 * Leaving asks for confirmation first.
 */
using MMLib;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using MMLib.UI;

namespace BELVOLOR
{
    public class FortressBarrackPopupData : UIBaseData
    {
        /// <summary>
        /// List order maps to slot order: entry i fills slot i.
        /// </summary>
        public List<FortressBarrackHeroData> ShopHeroList = new List<FortressBarrackHeroData>();
    }

    [UIWindow("FortressWindow/FortressBarrackPopup", UIWindowType.Popup, allowOpenRefresh: true)]
    public class UIFortressBarrackPopup : UIBaseWindow
    {
        private GameObject _closeButton;
        private GameObject _leaveButton;
        private UIFortressBarrackHeroItemUI[] _barrackHeroItems;

        private FortressBarrackPopupData _uiData;

        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _leaveButton = UIUtil.FindComponent<Transform>(transform, "bg/leaveButton").gameObject;
            var heroList = UIUtil.FindComponent<Transform>(transform, "bg/heroesBar");
            _barrackHeroItems = UIUtil.SetComponentsInChildren<UIFortressBarrackHeroItemUI>(heroList);
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = delegate { DQWindowManager.Instance.CloseWindow<UIFortressBarrackPopup>(); };
            // The leave request is handed to the message popup as its confirm callback rather than
            // sent here.
            UIEventListener.Get(_leaveButton.gameObject).OnClick = delegate
            {
                var data = new FortressMessagePopupData();
                data.Mode = 2;
                data.Content = LocalizationHelper.FormatString("Local_CS_JG_233");
                data.OnConfirm = CS2GSHandler_Fortress.ReqLeaveCurrentNode;
                DQWindowManager.Instance.OpenWindow<UIFortressMessagePopup>(data);
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as FortressBarrackPopupData;
            RefreshWindowUI();
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
        }

        /// <summary>
        /// Redraws from the new data without replaying the opening tween.
        /// </summary>
        public override void OpenRefresh(UIBaseData baseData)
        {
            _uiData = baseData as FortressBarrackPopupData;
            RefreshWindowUI();
        }

        private void RefreshWindowUI()
        {
            // With three slots and two heroes, slot 2 is hidden; heroes beyond the slot count are
            // not shown, and an empty ShopHeroList hides every slot.
            for (var i = 0; i < _barrackHeroItems.Length; i++)
            {
                if (i < _uiData.ShopHeroList.Count)
                {
                    _barrackHeroItems[i].gameObject.SetActive(true);
                    _barrackHeroItems[i].RefreshBarrackHero(_uiData.ShopHeroList[i]);
                }
                else
                {
                    _barrackHeroItems[i].gameObject.SetActive(false);
                }
            }
        }
    }
}
