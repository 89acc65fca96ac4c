/*
 * Popup for raising a hero engraving by one level. It shows the current and next level, the
 * player's gold and upgrade item stock, the level-up cost, and the before and after value of each
 * attribute. Open stores the passed data and draws it. The level-up button checks gold and item 38
 * against the cost for the current level before sending a request to the server. The screen is
 * redrawn when a Logic2UI message with id 224 arrives, reading the new level and hero id from the
 * handler blackboard. When the next level has no config entry, the cost bars, arrow, next label
 * and button are hidden and a max-level icon is shown instead.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    [UIWindowAttribute("HeroEngravingPopup/HeroEngravingLevelUpPopup", UIWindowType.Popup)]
    public class UIHeroEngravingLevelUpPopup : UIBaseWindow
    {
        private Text _goldRemain;
        private Text _itemRemain;
        private Text _curLevel;
        private Text _nextLevel;

        private GameObject _levelArrorw;
        private GameObject _maxLevelIcon;

        private GameObject _goldCostPanel;
        private GameObject _itemCostPanel;

        private Text _goldCost;
        private Text _itemCost;

        private Transform _attriListPanel;
        private UIHeroEngravingAttriItem[] _attriArray;

        private GameObject _levelUpBtn;
        private GameObject _closeBtn;

        private GameObject _mask;
        private UIHeroEngravingLevelUpPopupData _uiData;

        protected override void Init()
        {
            base.Init();

            // Depends on _attriListPanel having been found by LoadContent before this line runs.
            _attriArray = UIUtil.SetComponentsInChildren<UIHeroEngravingAttriItem>(_attriListPanel);
            UIEventListener.Get(_levelUpBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                // The cost is looked up by the current level, the same lookup RefreshUI uses to
                // display the cost, so the shown numbers match what is checked here.
                var heroEngravingCost = EquipManager.Instance.GetHeroEngravingCostByLevel(_uiData.heroEngravingData.Level);
                if (User.Me.IsGoldEnough(heroEngravingCost.LvlupGold)
                    && User.Me.IsItemEnough(38, heroEngravingCost.LvlupItem))
                {
                    // If either resource is short, the click does nothing. The popup changes only
                    // later, when message 224 arrives.
                    CS2GSHandler.ReqHeroEngravingLevelUp(_uiData.heroUserId);
                }
            };

            UIEventListener.Get(_closeBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIHeroEngravingLevelUpPopup>();
            };
        }

        protected override void LoadContent()
        {
            _curLevel   = UIUtil.FindComponent<Text>(transform, "bg/lvlChange/oldValue");
            _nextLevel  = UIUtil.FindComponent<Text>(transform, "bg/lvlChange/newValue");

            _levelArrorw = UIUtil.FindComponent<Transform>(transform, "bg/lvlChange/arrow").gameObject;
            _maxLevelIcon = UIUtil.FindComponent<Transform>(transform, "bg/lvlChange/maxLevel").gameObject;

            _goldRemain = UIUtil.FindComponent<Text>(transform, "bg/currentGoldBar/currentGoldLabel");
            _itemRemain = UIUtil.FindComponent<Text>(transform, "bg/currentLvlupItemBar/currentLvlupItemLabel");

            _goldCostPanel = UIUtil.FindComponent<Transform>(transform, "bg/costGoldBar").gameObject;
            _goldCost = UIUtil.FindComponent<Text>(transform, "bg/costGoldBar/costGoldLabel");

            _itemCostPanel = UIUtil.FindComponent<Transform>(transform, "bg/costLvlupItemBar").gameObject;
            _itemCost = UIUtil.FindComponent<Text>(transform, "bg/costLvlupItemBar/costLvlupItemLabel");

            _levelUpBtn = UIUtil.FindComponent<Transform>(transform, "bg/levelUpButton").gameObject;
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;

            _attriListPanel = UIUtil.FindComponent<Transform>(transform, "bg/detailBar");
        }

        private void RefreshUI()
        {
            var heroEngravingInfo = _uiData.heroEngravingData;

            _curLevel.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", heroEngravingInfo.Level);
            _goldRemain.text = UIUtil.GetLargeNumDisplay(User.Me.Gold);
            _itemRemain.text = UIUtil.GetLargeNumDisplay(User.Me.HeroEngravingUpItem);

            // The next level's config decides whether the hero is at max level. A null result,
            // meaning no entry for Level + 1, means no further upgrade is possible.
            var nextHeroEngravingInfo = EquipManager.Instance.GetHeroEngravingInfoByLevel(heroEngravingInfo.Level + 1);
            bool isMaxLevel = (nextHeroEngravingInfo == null);

            var curAttriList = heroEngravingInfo.GetAttriList();
            // Starts empty so that at max level RefreshAttriListUI receives a list it never
            // indexes.
            List<ArtiItem> nextAttriList = new List<ArtiItem>();

            _levelUpBtn.SetActive(!isMaxLevel);
            _nextLevel.gameObject.SetActive(!isMaxLevel);
            _levelArrorw.SetActive(!isMaxLevel);
            _goldCostPanel.SetActive(!isMaxLevel);
            _itemCostPanel.SetActive(!isMaxLevel);
            _maxLevelIcon.SetActive(isMaxLevel);

            if (!isMaxLevel)
            {
                _nextLevel.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", heroEngravingInfo.Level + 1);
                var heroEngravingCost = EquipManager.Instance.GetHeroEngravingCostByLevel(heroEngravingInfo.Level);
                _goldCost.text = UIUtil.GetLargeNumDisplay(heroEngravingCost.LvlupGold);
                _itemCost.text = UIUtil.GetLargeNumDisplay(heroEngravingCost.LvlupItem);
                nextAttriList = nextHeroEngravingInfo.GetAttriList();
            }
            RefreshAttriListUI(curAttriList, nextAttriList, isMaxLevel);
        }

        /// <summary>
        /// Walks the current attribute list and pairs each entry by index with the next-level list
        /// and the _attriArray rows. Both must have at least as many entries as the current list.
        /// </summary>
        private void RefreshAttriListUI(List<ArtiItem> curAttriList, List<ArtiItem> nextAttriList, bool isMaxLevel)
        {
            for (int i = 0; i < curAttriList.Count; i++)
            {
                // At max level the next value is passed as 0 together with isMaxLevel = true, and
                // the row decides how to show it.
                float nextAttriValue = isMaxLevel ? 0 : nextAttriList[i].attriValue;
                _attriArray[i].RefreshUI(curAttriList[i].attriType, curAttriList[i].attriValue, nextAttriValue, isMaxLevel);
            }
        }

        protected override void InitEventListener()
        {
            // RemoveEventListener must remove this listener with the same delegate and channel.
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleLogic2UIMessage, "Logic2UI");
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case 224:
                    // Rebuilds the engraving data from the level written to the blackboard. For
                    // example, after a level-up from 3 to 4 the popup reloads the level 4 info and
                    // shows the costs for going from 4 to 5.
                    _uiData.heroEngravingData = EquipManager.Instance.GetHeroEngravingInfoByLevel(GS2CSHandler.BlackBoard.GetInt("HeroEngravingUpLevel"));
                    _uiData.heroUserId = GS2CSHandler.BlackBoard.GetInt("HeroEngravingUpHeroId");
                    RefreshUI();
                    break;
                default:
                    break;
            }
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // baseData must be a UIHeroEngravingLevelUpPopupData; otherwise the as cast yields
            // null and RefreshUI reads _uiData.
            _uiData = baseData as UIHeroEngravingLevelUpPopupData;
            RefreshUI();
        }

    }
}
