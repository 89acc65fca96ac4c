/*
 * Holds the data types and row view for stage reward lists, plus a popup that shows the current
 * stage's output and drop rewards. UIStageDropPopup receives a group id in UIStageDropPopupData
 * and loads that group's rewards. It wraps each CommonReward in a UIStageRewardLoopData and hands
 * the array to a loop scroll. When the scroll calls DataHandler for a row, the single shared
 * UIStageDropItem.Instance is pointed at that row's transform, given a click handler that opens a
 * tip window, and redrawn according to the reward type. UIFastFightPopup uses the same row data,
 * row view and handler order.
 */
using System.Collections.Generic;
using System;
using MMLib.UI;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using MMLib;

namespace BELVOLOR
{
    public class UIStageDropPopupData : UIBaseData
    {
        /// <summary>
        /// Selects which drop group is listed. The title and output values come from the user's
        /// current stage instead.
        /// </summary>
        public int groupId;
    }

    /// <summary>
    /// One entry per reward row. Refresh and InitButtonEvents cast the scroll data back to this
    /// type to reach the CommonReward.
    /// </summary>
    public class UIStageRewardLoopData : LoopScrollBaseData
    {
        public CommonReward iconData;

        public UIStageRewardLoopData(CommonReward data)
        {
            iconData = data;
        }
    }

    public class UIStageDropItem : LoopMonoBase
    {
        /// <summary>
        /// One instance serves every row. Its widget fields point at whichever row ReloadContent
        /// last received, so each row must be reloaded before it is wired or refreshed.
        /// </summary>
        public static UIStageDropItem Instance = new UIStageDropItem();
        private Image _rewardIcon;
        private Text _countLabel;

        private Image _countryIcon;
        private Image _fragTag;

        private RectTransform _starsRect;
        private Image _stars;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The reward is captured in the closure when the row is bound. A later click therefore
            // opens the tip for this row's reward, even after the shared fields have moved to
            // another row.
            CommonReward thisReward = (data[index] as UIStageRewardLoopData).iconData;

            UIEventListener.Get(_rewardIcon.gameObject).OnClick = (go, d) =>
            {
                // Only hero fragments, equipment and items open a tip, each unpositioned (isSetPos
                // false). For other reward types the click does nothing.
                if (thisReward.Type == RewardType.英雄碎片)
                {
                    UITipWindowData arg0 = new UITipWindowData();
                    arg0.tipType = TipType.FRAGTIP;
                    arg0.fragData = new UIFragTipData();
                    arg0.fragData.heroFragInfo = thisReward.heroFragInfo;
                    // The tip shows the reward's Count, cast to int, as the fragment count.
                    arg0.fragData.userFragCount = (int)thisReward.Count; 
                    arg0.isSetPos = false;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(arg0);
                }
                else if (thisReward.Type == RewardType.装备)
                { 
                    UITipWindowData arg0 = new UITipWindowData();
                    arg0.tipType = TipType.EQUIPTIP;
                    arg0.isSetPos = false;
                    arg0.equipInfo = thisReward.equipInfo;             
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(arg0);
                }
                else if (thisReward.Type == RewardType.道具)
                {
                    UITipWindowData arg0 = new UITipWindowData();
                    arg0.tipType = TipType.ITEMTIP;
                    arg0.isSetPos = false;
                    arg0.itemInfo = thisReward.itemInfo;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(arg0);
                }
            };
        }

        public override void ReloadContent(Transform trans)
        {
            _rewardIcon = UIUtil.FindComponent<Image>(trans, "icon");
            _countLabel = UIUtil.FindComponent<Text>(trans, "label");
            _countryIcon = UIUtil.FindComponent<Image>(trans, "countryIcon");
            _fragTag = UIUtil.FindComponent<Image>(trans, "fragTip");
            // Both fields read the same "stars" child: the RectTransform sets the width and the
            // Image sets the sprite.
            _starsRect = UIUtil.FindComponent<RectTransform>(trans,"stars");
            _stars = UIUtil.FindComponent<Image>(trans, "stars");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            // Rows are pooled and reused, so materials are reset to null on each refresh and every
            // reuse starts from the default material.
            _rewardIcon.material = null;
            _stars.material = null;
            CommonReward thisReward = (data as UIStageRewardLoopData).iconData;
            // The count label is hidden for every reward type, so these rows never show a
            // quantity.
            _countLabel.gameObject.SetActive(false);
            // Equipment shows a star sprite and width taken from its template's star level, with
            // no nation icon or fragment tag.
            if (thisReward.Type == RewardType.装备)
            {
                _stars.transform.gameObject.SetActive(true);
                _stars.sprite = UIUtil.GetStarLevelSprite(thisReward.equipInfo.EquipTemplate.EquipStar);
                _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(thisReward.equipInfo.EquipTemplate.EquipStar));
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite(thisReward);
                _countryIcon.gameObject.SetActive(false);
                _fragTag.gameObject.SetActive(false);
            }
            else if (thisReward.Type == RewardType.英雄碎片)
            {
                _stars.transform.gameObject.SetActive(true);
                _stars.sprite = thisReward.heroFragInfo.StarImage;
                _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, thisReward.heroFragInfo.StarImageWidth);
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite(thisReward);
                // A fragment with nation NONE hides the nation icon. Any other nation gets its
                // colored icon from the "Hero" sprite set.
                if (thisReward.heroFragInfo.Country == HeroCountryType.NONE)
                    _countryIcon.gameObject.SetActive(false);
                else
                {
                    _countryIcon.gameObject.SetActive(true);
                    _countryIcon.sprite = UISpriteManager.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(thisReward.heroFragInfo.Country));
                }
                _fragTag.gameObject.SetActive(true);
            }
            else
            {
                // Any other reward type shows only its icon: stars, nation icon and fragment tag
                // are all hidden.
                _stars.transform.gameObject.SetActive(false);
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite(thisReward);
                _countryIcon.gameObject.SetActive(false);
                _fragTag.gameObject.SetActive(false);
            }
        }
    }

    [UIWindow("StageDropPopup/StageDropPopup", UIWindowType.Popup)]
    public class UIStageDropPopup : UIBaseWindow
    {
        /// <summary>
        /// Reused across refreshes and cleared at the start of CreateUserIcon before it is filled
        /// again.
        /// </summary>
        private List<UIStageRewardLoopData> _loopData = new List<UIStageRewardLoopData>();

        private LoopVerticalScrollRect _rewardsScrollRect;
        private GameObject _closeButton;

        private Text _stageName;
        private Text _goldDrop;
        private Text _expDrop;
        private Text _soulItemDrop;

        private List<CommonReward> _rewardList;

        private UIStageDropPopupData _stageData;

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton).OnClick = (go, data) =>
            {
                DQWindowManager.Instance.CloseWindow<UIStageDropPopup>();
            };
        }

        protected override void LoadContent()
        {
            _stageName = UIUtil.FindComponent<Text>(transform, "StageDrop/title");
            _goldDrop = UIUtil.FindComponent<Text>(transform, "StageDrop/normalShow/goldShow/value");
            _expDrop = UIUtil.FindComponent<Text>(transform, "StageDrop/normalShow/expShow/value");
            _soulItemDrop = UIUtil.FindComponent<Text>(transform, "StageDrop/normalShow/itemShow/value");
            _rewardsScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "StageDrop/itemShow/DropScrollRect");
            _closeButton = UIUtil.FindComponent<Transform>(transform, "StageDrop/closeButton").gameObject;
            _rewardsScrollRect.prefabSource = new LoopScrollPrefabSource
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/StageDropPopup/DropRewardItem.prefab",
                poolSize = 30
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _stageData = baseData as UIStageDropPopupData;
            RefreshUI();
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        private void RefreshUI()
        {
            // The header always describes the user's current stage: its local name and its gold,
            // exp and hero-exp values.
            var stage = HUSingleton<StageManager>.Instance.GetStageInfoById(User.Me.CurStageId);
            _stageName.text = stage.LocalName;
            _goldDrop.text = stage.GoldPM.ToString();
            _expDrop.text = stage.ExpPM.ToString();
            _soulItemDrop.text = stage.HeroExpPM.ToString();
            // Unlike UIFastFightPopup, the rewards here come from the groupId passed in on Open,
            // not from the stage's own drop group.
            _rewardList = HUSingleton<StageManager>.Instance.GetStageRewardsByGroupId(_stageData.groupId);
            CreateUserIcon();
        }

        private void CreateUserIcon()
        {
            // Clearing cells and data before the rebuild keeps rows from being duplicated if
            // RefreshUI runs again.
            _rewardsScrollRect.ClearCells();
            _loopData.Clear();
            int i = 0;
            foreach (var fragInfo in _rewardList)
            {
                UIStageRewardLoopData data = new UIStageRewardLoopData(fragInfo);
                i++;
                _loopData.Add(data);
            }
            _rewardsScrollRect.PrepareData(_loopData.ToArray());
            _rewardsScrollRect.SetDataHandler(DataHandler);
            _rewardsScrollRect.RefillCells();
            // Scrolling is enabled only for more than 8 rows. With 9 rewards the list scrolls;
            // with 8 it stays fixed.
            _rewardsScrollRect.vertical = _loopData.Count > 8;
        }

        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // Reload must come first so the shared item's fields point at this row before events
            // and visuals are applied.
            UIStageDropItem.Instance.ReloadContent(trans);
            UIStageDropItem.Instance.InitButtonEvents(data, index);
            UIStageDropItem.Instance.Refresh(data[index]);
        }
    }
}
