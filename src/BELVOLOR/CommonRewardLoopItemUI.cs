/*
 * Draws a CommonReward inside a loop scroll list cell. ReloadContent finds the child components
 * under the transform it is given, InitButtonEvents attaches an icon click handler for the entry
 * at the given index, and Refresh redraws the cell from a CommonRewardLoopItemData. Refresh
 * branches on the reward type in the same way as the standalone reward cell. Some details differ:
 * the spine appears for heroes and hero fragments from star 3, and the frame's active state is
 * never changed.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace BELVOLOR
{
    public class CommonRewardLoopItemUI : MMLib.LoopMonoBase
    {
        public static CommonRewardLoopItemUI Instance = new CommonRewardLoopItemUI();


        /// <summary>
        /// These fields are empty until ReloadContent fills them, and Refresh and SetGray need them
        /// to be set.
        /// </summary>
        private Image _rewardIcon;
        private Image _frame;
        private Text _countLabel;
        private Image _countryIcon;
        private Image _fragTag;
        private RectTransform _starsRect;
        private Image _stars;


        /// <summary>
        /// Grey material cache, loaded on the first SetGray(true).
        /// </summary>
        private Material grey;
        GameObject timeDesBg;
        Text timeDesLabel;

        GameObject blinkFx;
        GameObject _itemSpine;

        /// <summary>
        /// The entry is cast with as, and its reward is captured when the handler is attached. The
        /// handler therefore shows the reward that was current at that time, not the one from the
        /// latest Refresh. Only hero fragments, equipment and items open a tip.
        /// </summary>
        public override void InitButtonEvents(UnityEngine.UI.LoopScrollBaseData[] ldata, int index)
        {
            CommonRewardLoopItemData item = ldata [index] as CommonRewardLoopItemData;
            CommonReward relicReward = item.reward;
            UIEventListener.Get(_rewardIcon.gameObject).OnClick = delegate(GameObject g, UnityEngine.EventSystems.PointerEventData eventData) {
                if (relicReward.Type == RewardType.英雄碎片) {
                    UITipWindowData data = new UITipWindowData ();
                    data.tipType = TipType.FRAGTIP;
                    UIFragTipData tipData = new UIFragTipData ();
                    tipData.heroFragInfo = relicReward.heroFragInfo;
                    tipData.userFragCount = (int)relicReward.Count;
                    data.fragData = tipData;
                    data.isSetPos = false;
                    DQWindowManager.Instance.OpenWindow<UITipWindow> (data);
                } else if (relicReward.Type == RewardType.装备) {
                    UITipWindowData data = new UITipWindowData ();
                    data.tipType = TipType.EQUIPTIP;
                    data.isSetPos = false;
                    data.equipInfo = relicReward.equipInfo;
                    DQWindowManager.Instance.OpenWindow<UITipWindow> (data);
                }  else if (relicReward.Type == RewardType.道具) {
                    UITipWindowData data = new UITipWindowData ();
                    data.tipType = TipType.ITEMTIP;
                    data.isSetPos = false;
                    data.itemInfo = relicReward.itemInfo;
                    DQWindowManager.Instance.OpenWindow<UITipWindow> (data);
                }
            };
        }

        /// <summary>
        /// The parameter hides the component's own transform, so every lookup is made under the
        /// transform passed in.
        /// </summary>
        public override void ReloadContent (Transform transform)
        {
            _rewardIcon = UIUtil.FindComponent<Image>(transform, "icon");
            _frame = UIUtil.FindComponent<Image>(transform, "frame");
            _countLabel = UIUtil.FindComponent<Text>(transform, "label");
            _countryIcon = UIUtil.FindComponent<Image>(transform, "countryIcon");
            _fragTag = UIUtil.FindComponent<Image>(transform, "fragTip");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
            _itemSpine = UIUtil.FindComponent<Transform>(transform, "itemSpine").gameObject;

            timeDesBg = UIUtil.FindComponent<Transform>(transform, "bg").gameObject;
            timeDesLabel = UIUtil.FindComponent<Text>(transform, "bg/desLabel");
        }

        /// <summary>
        /// Only the icon and stars are greyed; setting the material to null restores the default
        /// Image material.
        /// </summary>
        public void SetGray(bool isGray)
        {
            if (isGray) {
                if (grey == null) {
                    grey = MMSingleton<ResourceManager>.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat", EUnloadResType.Delay, 300f);
                }
                _rewardIcon.material = grey;
                _stars.material = grey;
            } else {
                _rewardIcon.material = null;
                _stars.material = null;
            }
        }

        /// <summary>
        /// Refresh reads the reward from the data object itself, not from a field, and does not
        /// update the click handler. The frame is never deactivated here, so no reset is needed.
        /// </summary>
        public override void Refresh (UnityEngine.UI.LoopScrollBaseData data)
        {
            CommonReward reward = (data as CommonRewardLoopItemData).reward;
            // The effect and spine are hidden first, so a recycled cell does not keep the previous
            // entry's visuals.
            if (blinkFx != null) {
                blinkFx.SetActive(false);
            }
            if (_itemSpine != null) {
                _itemSpine.SetActive(false);
            }
            // Greying is reset on every refresh; to grey a cell, call SetGray(true) after Refresh.
            SetGray (false);
            _frame.sprite = CommonRewardHelper.GetRewardFrameSprite(reward);
            timeDesBg.SetActive(false);
            if (reward.Type == RewardType.装备) {
                _countLabel.gameObject.SetActive(false);
                _stars.transform.gameObject.SetActive(true);
                _stars.sprite = UIUtil.GetStarLevelSprite(reward.equipInfo.EquipTemplate.EquipStar);
                _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(reward.equipInfo.EquipTemplate.EquipStar));
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite(reward);
                _countryIcon.gameObject.SetActive(false);
                _fragTag.gameObject.SetActive(false);
            }  else if (reward.Type == RewardType.英雄碎片) {
                // The threshold here is star 3: a 3-star fragment shows the spine, and a 2-star
                // fragment does not.
                if (_itemSpine != null && reward.heroFragInfo.Star >= 3) {
                    _itemSpine.SetActive(true);
                }
                _countLabel.gameObject.SetActive(true);
                _countLabel.text = UIUtil.GetLargeNumDisplay(reward.Count);
                _stars.transform.gameObject.SetActive(true);
                _stars.sprite = reward.heroFragInfo.StarImage;
                _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, reward.heroFragInfo.StarImageWidth);
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite(reward);
                if (reward.heroFragInfo.Country == HeroCountryType.NONE) {
                    _countryIcon.gameObject.SetActive(false);
                } else {
                    _countryIcon.gameObject.SetActive(true);
                    _countryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation (reward.heroFragInfo.Country));
                }
                _fragTag.gameObject.SetActive(true);
            } else if (reward.Type == RewardType.英雄) {
                // Heroes also show the spine from star 3.
                if (_itemSpine != null && reward.heroInfo.HeroTemplate.Star >= 3) {
                    _itemSpine.SetActive(true);
                }
                _countLabel.gameObject.SetActive(false);
                _stars.transform.gameObject.SetActive(true);
                _stars.sprite = reward.heroInfo.HeroTemplate.StarImage;
                _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, reward.heroInfo.HeroTemplate.StarImageWidth);
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite(reward);
                _countryIcon.gameObject.SetActive(true);
                _countryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation (reward.heroInfo.HeroTemplate.CountryType));
                _fragTag.gameObject.SetActive(false);
                if (reward.heroInfo.HeroTemplate.Star >= 4) {
                    ShowBlinkFx(reward.heroInfo.HeroTemplate.Star);
                }
            }  else if (reward.Type == RewardType.装备宝箱) {
                _countLabel.gameObject.SetActive(true);
                _countLabel.text = UIUtil.GetLargeNumDisplay(reward.Count);
                _stars.transform.gameObject.SetActive(true);
                _stars.sprite = UIUtil.GetStarLevelSprite(reward.equipBoxInfo.Star);
                _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(reward.equipBoxInfo.Star));
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite(reward);
                _countryIcon.gameObject.SetActive(false);
                _fragTag.gameObject.SetActive(false);
            }  else if (reward.Type == RewardType.宠物碎片) {
                _countLabel.gameObject.SetActive(true);
                _countLabel.text = UIUtil.GetLargeNumDisplay(reward.Count);
                _stars.transform.gameObject.SetActive(false);
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite(reward);
                _countryIcon.gameObject.SetActive(false);
                _fragTag.gameObject.SetActive(true);
            } else if (reward.Type == RewardType.挂机宝箱) {   
                _countLabel.gameObject.SetActive(true);
                _countLabel.text = UIUtil.GetLargeNumDisplay(reward.Count);
                _stars.transform.gameObject.SetActive(false);

                timeDesBg.SetActive(true);
                // The time text is built from the localization key and HangUpTime, and is shown
                // only for this reward type.
                timeDesLabel.text = LocalizationHelper.FormatString("Local_CS_JG_42", reward.hangUpboxInfo.HangUpTime);

                _rewardIcon.sprite = UIUtil.GetRewardIconSprite(reward);
                _countryIcon.gameObject.SetActive(false);
                _fragTag.gameObject.SetActive(false);
            } else {
                if (reward.Type == RewardType.道具) {
                    if (_itemSpine != null) {
                        _itemSpine.SetActive(false);
                    }
                    // Items with ItemLevel 4 or higher show the spine.
                    if (reward.itemInfo.ItemLevel >= 4) {
                        _itemSpine.SetActive(true);
                    }
                }
                _countLabel.gameObject.SetActive (true);
                _countLabel.text = UIUtil.GetLargeNumDisplay (reward.Count);
                _stars.transform.gameObject.SetActive (false);
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite (reward);
                _countryIcon.gameObject.SetActive (false);
                _fragTag.gameObject.SetActive (false);
            }
        }

        public void ShowBlinkFx(int star)
        {
        }
    }
}
