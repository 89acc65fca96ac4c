/*
 * Shows one reward slot. The slot looks up its child widgets on the first RefreshUI and then,
 * based on the reward type, shows the icon with either a count or stars, a nation icon, a fragment
 * tag and a multiplier label. Clicking the icon opens the tip window that matches the reward: hero
 * fragment, equipment or item. Clicking any other type does nothing. The click handler is attached
 * only once, but it reads _instanceRewardData when the click happens, so it follows whatever data
 * the latest RefreshUI stored.
 */
using UnityEngine;
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// 数据类，用于显示到奖励item上
    /// </summary>
    public class UIInstanceWinRewardData
    {
        /// <summary>
        /// thisReward decides the icon and the layout.
        /// </summary>
        public CommonReward thisReward;
        /// <summary>
        /// A value above 1 shows the multiplier panel, and only 2 and 3 have a label text.
        /// </summary>
        public int mulValue;
    }
    public class UIInstanceWinReward : DecorateMono
    {
        private Image _rewardIcon;
        private Image _frame;
        private Text _countLabel;
        private Image _stars;
        private Image _countryIcon;
        private Image _fragTag;

        private GameObject _mulPanel;
        private Text _mulValue;

        /// <summary>
        /// Set once Init has run, so the lookups and the click handler are done a single time per
        /// slot.
        /// </summary>
        private bool _isInit;

        private UIInstanceWinRewardData _instanceRewardData;

        private void Init()
        {
            LoadContent();

            UIEventListener.Get(_rewardIcon.gameObject).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                // Read when the click happens, not when Init runs, so the tip shows the reward
                // from the latest refresh.
                var info = _instanceRewardData.thisReward;
                if (info.Type == RewardType.英雄碎片)
                {
                    UITipWindowData tipData = new UITipWindowData();
                    tipData.tipType = TipType.FRAGTIP;
                    UIFragTipData fradData = new UIFragTipData();
                    fradData.heroFragInfo = info.heroFragInfo;
                    // The reward count is cast to int for the fragment tip.
                    fradData.userFragCount = (int) info.Count;
                    tipData.fragData = fradData;
                    tipData.isSetPos = false;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(tipData);
                }
                else if (info.Type == RewardType.装备)
                {
                    UITipWindowData tipData = new UITipWindowData();
                    tipData.tipType = TipType.EQUIPTIP;
                    tipData.isSetPos = false;
                    tipData.equipInfo = info.equipInfo;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(tipData);
                }
                else if (info.Type == RewardType.道具)
                {
                    UITipWindowData tipData = new UITipWindowData();
                    tipData.tipType = TipType.ITEMTIP;
                    tipData.isSetPos = false;
                    tipData.itemInfo = info.itemInfo;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(tipData);
                }
            };
            _isInit = true;
        }

        private void LoadContent()
        {
            _rewardIcon = UIUtil.FindComponent<Image>(transform, "icon");
            _frame = UIUtil.FindComponent<Image>(transform, "frame");
            _countLabel = UIUtil.FindComponent<Text>(transform, "label");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
            _countryIcon = UIUtil.FindComponent<Image>(transform, "countryIcon");
            _fragTag = UIUtil.FindComponent<Image>(transform, "fragTip");
            _mulPanel = UIUtil.FindComponent<Transform>(transform, "mulPanel").gameObject;
            _mulValue = UIUtil.FindComponent<Text>(transform, "mulPanel/Value");
        }

        public void RefreshUI(UIInstanceWinRewardData data)
        {
            if (!_isInit)
            {
                Init();
            }
            _instanceRewardData = data;
            var mul = this._instanceRewardData.mulValue;
            var reward = this._instanceRewardData.thisReward;
            // Example: 2 and 3 set their own localized text. A value such as 4 shows the panel but
            // keeps whatever text it already had, and 1 or less hides the panel.
            if (mul > 1)
            {
                _mulPanel.SetActive(true);
                if (mul == 2)
                {
                    _mulValue.text = LocalizationHelper.FormatString("Local_CS_ZYY_39");
                }
                else if(mul == 3)
                {
                    _mulValue.text = LocalizationHelper.FormatString("Local_CS_ZYY_40");
                }
            }
            else
            {
                _mulPanel.SetActive(false);
            }
            
            // Equipment shows stars instead of a count. The star image width comes from the
            // equipment's star level, and the nation icon and fragment tag are hidden.
            if (reward.Type == RewardType.装备)
            {
                _countLabel.gameObject.SetActive(false);
                _stars.gameObject.SetActive(true);
                _stars.sprite = reward.equipInfo.EquipTemplate.EquipStar.GetStarLevelSprite();
                _stars.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, reward.equipInfo.EquipTemplate.EquipStar.GetStarImageWidth());
                _rewardIcon.sprite = reward.GetRewardIconSprite();
                _countryIcon.gameObject.SetActive(false);
                _fragTag.gameObject.SetActive(false);
                
            }
            else if (reward.Type == RewardType.英雄碎片)
            {
                _countLabel.gameObject.SetActive(true);
                _countLabel.text = reward.Count.ToString();
                _stars.gameObject.SetActive(true);
                _stars.sprite = reward.heroFragInfo.StarImage;
                _stars.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, reward.heroFragInfo.StarImageWidth);
                _rewardIcon.sprite = reward.GetRewardIconSprite();
                // NONE hides the nation icon, so no sprite lookup is made.
                if (reward.heroFragInfo.Country == HeroCountryType.NONE)
                {
                    _countryIcon.gameObject.SetActive(false);
                }
                else
                {
                    _countryIcon.gameObject.SetActive(true);
                    _countryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero",
                        UIUtil.GetColoredNationIconSpriteNameByHeroNation(reward.heroFragInfo.Country));
                }
                _fragTag.gameObject.SetActive(true);
            }
            else
            {
                // Any other type shows only the count and the icon.
                _countLabel.gameObject.SetActive(true);
                _countLabel.text = reward.Count.ToString();
                _stars.gameObject.SetActive(false);
                _rewardIcon.sprite = reward.GetRewardIconSprite();
                _countryIcon.gameObject.SetActive(false);
                _fragTag.gameObject.SetActive(false);
                
            }
        }
    }
}
