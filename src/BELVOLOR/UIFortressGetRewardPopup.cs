/*
 * Shows a reward popup in one of two layouts: a hero panel when RewardType is 英雄, and otherwise a
 * common panel with an icon and an optional amount. Open picks the layout, and each refresh shows
 * one panel and hides the other. Both refreshes end in SetBottomLabel, which lets the caller's
 * BottomLabel replace the default text. The confirm button only closes the popup.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

namespace BELVOLOR
{
    public class UIFortressGetRewardData:UIBaseData
    {
        /// <summary>
        /// Decides which other field is read: RewardShowHero for 英雄, CoinNum for 堡垒币, RewardRelic
        /// for 神器 and RewardItem for 道具.
        /// </summary>
        public FortressRewardType RewardType;
        public Gamelogic.FortressFighterShow RewardShowHero;
        public FortressItemInfo RewardItem;
        public FortressRelicInfo RewardRelic;
        public int CoinNum;

        /// <summary>
        /// When non-empty, it replaces the default bottom text for every reward type.
        /// </summary>
        public string BottomLabel;
    }

    [UIWindow("FortressWindow/FortressGetRewardPopup", UIWindowType.Popup)]
    public class UIFortressGetRewardPopup : UIBaseWindow
    {
        GameObject _heroReward;
        GameObject _commonReward;
        Image _commonRewardIcon;
        Image _heroIcon;
        Image _country;
        Text _level;
        Image _star;
        Text _topLabel;
        Text _bottomLabel;
        Text _amountLabel;

        GameObject _confirmBtn;

        UIFortressGetRewardData _uiData;

        #region override 

        protected override void LoadContent()
        {
            _commonReward = UIUtil.FindComponent<Transform>(transform, "bg/commonReward").gameObject;
            _commonRewardIcon = UIUtil.FindComponent<Image>(_commonReward.transform, "icon");
            _amountLabel = UIUtil.FindComponent<Text>(_commonReward.transform, "amountLabel");

            _heroReward = UIUtil.FindComponent<Transform>(transform, "bg/heroReward").gameObject;
            _heroIcon = UIUtil.FindComponent<Image>(_heroReward.transform, "icon");
            _country = UIUtil.FindComponent<Image>(_heroReward.transform, "country");
            _level = UIUtil.FindComponent<Text>(_heroReward.transform, "level");
            _star = UIUtil.FindComponent<Image>(_heroReward.transform, "stars");
            _topLabel = UIUtil.FindComponent<Text>(transform, "bg/topLabel");
            _bottomLabel = UIUtil.FindComponent<Text>(transform, "bg/bottomLabel");

            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "bg/confirmBtn").gameObject;
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_confirmBtn).OnClick = (go, eventData) =>
            {
                DQWindowManager.Instance.CloseWindow<UIFortressGetRewardPopup>();
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // Every refresh reads this field, so Open expects a UIFortressGetRewardData.
            _uiData = baseData as UIFortressGetRewardData;
            if(_uiData.RewardType == FortressRewardType.英雄)
            {
                RefreshHeroReward();
            }else{
                RefreshCommonReward();
            }
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
        }
        #endregion


        #region business logic

        private void RefreshCommonReward()
        {
            _commonReward.SetActive(true);
            _heroReward.SetActive(false); 
            
            // A type not listed here still swaps the panels but leaves the icon and labels as the
            // previous opening set them.
            switch (_uiData.RewardType)
            {
                case FortressRewardType.堡垒币:
                    _commonRewardIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath("Assets/Contents/UI/Fortress/3.17_bastioncoin_1.png");
                    _topLabel.text = LocalizationHelper.FormatString("Local_CS_Hypnus_69");
                    // CoinNum appears in both the bottom text and the amount label; for example,
                    // 50 gives "x50" beside the icon.
                    SetBottomLabel(LocalizationHelper.FormatString("Local_CS_Hypnus_68", _uiData.CoinNum.ToString()));
                    _amountLabel.gameObject.SetActive(true);
                    _amountLabel.text = string.Format("x{0}", _uiData.CoinNum.ToString());
                    break;
                case FortressRewardType.神器:
                    _commonRewardIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiData.RewardRelic.RelicIconName);
                    _topLabel.text = _uiData.RewardRelic.LocalName;
                    SetBottomLabel(_uiData.RewardRelic.LocalDes);
                    // Relic and item rewards hide the amount label, and the coin case turns it
                    // back on.
                    _amountLabel.gameObject.SetActive(false);
                    break;
                case FortressRewardType.道具:
                    _commonRewardIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiData.RewardItem.ItemIconName);
                    _topLabel.text = _uiData.RewardItem.LocalName;
                    SetBottomLabel(_uiData.RewardItem.LocalDes);
                    _amountLabel.gameObject.SetActive(false);
                    break;
            }
        }

        private void RefreshHeroReward()
        {
            _commonReward.SetActive(false);
            _heroReward.SetActive(true);
            // Icon, nation, stars and name come from the template hero for HeroBaseId; only the
            // level comes from the reward itself.
            var templateHeroInfo = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(_uiData.RewardShowHero.HeroBaseId);
            _heroIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(templateHeroInfo.IconPath);
            _level.text = _uiData.RewardShowHero.HeroLevel.ToString();
            _country.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(templateHeroInfo.CountryType));
            _star.sprite = templateHeroInfo.StarImage;
            // Sets the star image's width to the template's StarImageWidth while keeping its
            // current anchors.
            _star.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, templateHeroInfo.StarImageWidth);
            _topLabel.text = templateHeroInfo.LocalName;
            SetBottomLabel(LocalizationHelper.FormatString("Local_CS_Hypnus_67"));
        }

        /// <summary>
        /// Picks the text, then aligns it by length: text of up to 20 characters is centered,
        /// longer text is left-aligned. For example, a 20-character text is centered and a
        /// 21-character text is aligned left. The length checked is that of the text actually
        /// shown, so a BottomLabel override also decides the alignment.
        /// </summary>
        private void SetBottomLabel(string text)
        {
            if(string.IsNullOrEmpty(_uiData.BottomLabel))
            {
                _bottomLabel.text = text;
            }
            else
            {
                _bottomLabel.text = _uiData.BottomLabel;
            }
            if(_bottomLabel.text.Length <= 20)
            {
                _bottomLabel.alignment = TextAnchor.MiddleCenter;
            }else{
                _bottomLabel.alignment = TextAnchor.MiddleLeft;
            }
        }
        #endregion
    }

}
