/*
 * Popup that previews a hero rebirth and sends the request. Open stores the UIHeroRebirthPopupData
 * and calls RefreshUI. RefreshUI shows the hero at its current level beside the same template at
 * level 1, along with the item cost, the owned count and the reward list. The confirm button walks
 * a chain of checks; each failing check shows a message and stops, and ReqHeroRebirth is sent only
 * when all pass. Reward slots start as the prefab's CommonRewardItemUI children and grow by
 * instantiation when a reward list is longer.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    [UIWindow("HeroRebirthPopup/HeroRebirthPopup", UIWindowType.Popup)]
    public class UIHeroRebirthPopup : UIBaseWindow
    {
        private GameObject _closeBtn;
        private GameObject _rebirthBtn;
        private Text _rebirthCost;
        private Image _rebirthIcon;
        private Text _itemRemainLabel;
        private Image _itemRemainIcon;

        private UIRebirthHeroItem _heroNow;
        private UIRebirthHeroItem _heroRebirth;

        /// <summary>
        /// Slot pool for reward rows. Init replaces it with the panel's existing children and
        /// RefreshUI appends to it. It never shrinks, so surplus slots are hidden rather than
        /// removed.
        /// </summary>
        private List<CommonRewardItemUI> _rewardList = new List<CommonRewardItemUI>();
        private Transform _rebirthRewardPanel;

        private UIHeroRebirthPopupData _uiData;

        protected override void Init()
        {
            base.Init();

            // Reads _rebirthRewardPanel, so LoadContent must have set it before Init runs.
            CommonRewardItemUI[] items = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(_rebirthRewardPanel);
            _rewardList = new List<CommonRewardItemUI>(items);

            UIEventListener.Get(_closeBtn).OnClick = (go, data) =>
            {
                DQWindowManager.Instance.CloseWindow<UIHeroRebirthPopup>();
            };

            // The checks run in a fixed order and the first failing one decides the message:
            // locked, in the attack team, in the arena team, in the guild team, level 1 or below,
            // then item count. Resonance is tested only once the items suffice, so a resonance
            // hero without enough items gets the not-enough-items message instead.
            UIEventListener.Get(_rebirthBtn).OnClick = (go, data) =>
            {
                if (_uiData.hero.UserData.IsLocked)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(6, "TextPopup");
                    return;
                }
                if (_uiData.hero.CheckIsInTeam(TeamPosType.ATTACK))
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_67"));
                    return;
                }
                if (_uiData.hero.CheckIsInTeam(TeamPosType.ARENA))
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_68"));
                    return;
                }
                if (_uiData.hero.CheckIsInTeam(TeamPosType.GUILD))
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_216"));
                    return;
                }
                // The preview shows the reborn hero at level 1, so a hero already at level 1 or
                // lower is turned away.
                if (_uiData.hero.Level <= 1)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_159"));
                    return;
                }
                if (User.Me.GetItemNum(_uiData.rebirthCostItemId) >= _uiData.rebirthCost)
                {
                    if (_uiData.hero.UserData.IsResonance)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_241"));
                        return;
                    }
                    // Sent only after every check above passes. The popup stays open and unchanged
                    // after the request.
                    CS2GSHandler.ReqHeroRebirth(_uiData.hero.UserHeroId, 2);
                }
                else
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_154"));
                }
            };
        }



        protected override void LoadContent()
        {

            _closeBtn = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;
            _rebirthBtn = UIUtil.FindComponent<Transform>(transform, "Bg/comfirmButton").gameObject;
            _rebirthCost = UIUtil.FindComponent<Text>(transform, "Bg/comfirmButton/costShow/value");
            _rebirthIcon = UIUtil.FindComponent<Image>(transform, "Bg/comfirmButton/costShow/icon");
            _itemRemainLabel = UIUtil.FindComponent<Text>(transform, "Bg/costRemain/value");
            _itemRemainIcon = UIUtil.FindComponent<Image>(transform, "Bg/costRemain/icon");

            _heroNow = UIUtil.SetComponent<UIRebirthHeroItem>(transform, "Bg/content/heroNow");
            _heroRebirth = UIUtil.SetComponent<UIRebirthHeroItem>(transform, "Bg/content/heroRebirth");

            _rebirthRewardPanel = UIUtil.FindComponent<Transform>(transform, "Bg/content/rewardList");
        }


        private void RefreshUI()
        {
            // The owned count and the cost both use rebirthCostItemId, so the two labels always
            // refer to the same item.
            _itemRemainLabel.text = User.Me.GetItemNum(_uiData.rebirthCostItemId).ToString();
            HeroInfo hi = _uiData.hero;
            _heroNow.RefreshUI(hi.HeroTemplate, hi.UserData.Level);
            // The reborn side reuses the same template and forces level 1, showing the result of
            // rebirth.
            _heroRebirth.RefreshUI(hi.HeroTemplate, 1);
            _rebirthCost.text = _uiData.rebirthCost.ToString();
            _rebirthIcon.sprite = UIUtil.GetCostCoinSprite((int)CostType.道具, _uiData.rebirthCostItemId);
            _itemRemainIcon.sprite = UIUtil.GetCostCoinSprite((int)CostType.道具, _uiData.rebirthCostItemId);

            // Every slot is hidden first, so slots left over from a longer earlier list do not
            // stay visible.
            foreach (var item in _rewardList)
            {
                item.gameObject.SetActive(false);
            }

            // Existing slots are reused in order, and new ones are instantiated only past the end.
            // Example: with 3 slots and 5 rewards, slots 0 to 2 are refilled and two new items are
            // created and appended, leaving 5 slots for the next open.
            for (int i = 0; i < _uiData.rewardList.Count; i++)
            {
                if (i < _rewardList.Count)
                {
                    _rewardList[i].gameObject.SetActive(true);
                    _rewardList[i].RefreshUI(_uiData.rewardList[i]);
                }
                else
                {
                    GameObject rewardGo = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", _rebirthRewardPanel, 300f);
                    CommonRewardItemUI reward = new CommonRewardItemUI();
                    reward.SetTransform(rewardGo);
                    reward.RefreshUI(_uiData.rewardList[i]);
                    // Position and scale are reset after instantiation, so the new item sits at
                    // the panel origin at unit scale.
                    reward.transform.localPosition = new Vector3(0, 0, 0);
                    reward.transform.localScale = new Vector3(1f, 1f, 1f);

                    _rewardList.Add(reward);
                }
            }
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The cast is not checked, so Open must be given a UIHeroRebirthPopupData. RefreshUI
            // reads the hero, cost, item id and rewards from it.
            _uiData = baseData as UIHeroRebirthPopupData;
            RefreshUI();
        }
    }



}
