/*
 * Shows one slot of the fortress team and lets the player clear it. SetPosId gives the slot its
 * position, and RefreshUI draws the hero, or hides the hero part when the hero is null. Releasing
 * a press on the slot background plays the bounce and then broadcasts FortressSetTeamCancelHero
 * with the stored position. The broadcast happens on every release, even for an empty slot.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Names the team position to clear. It is sent only from the slot's pointer-up handler.
    /// </summary>
    public class FortressSetTeamCancelHero : MMMessageEventArgs
    {
        public int PositionID;
        public FortressSetTeamCancelHero(int posId)
            : base(4, "Fortress_U2U")
        {
            PositionID = posId;
        }
    }
    //暂时没有用酒馆风格的mono 直接继承DecorateMono
    public class UIFortressInTeamHeroItem : DecorateMono
    {
        #region OriValue
        /// <summary>
        /// Defaults to 0 until SetPosId is called. The up handler reads it at event time, so a
        /// later SetPosId changes what gets sent.
        /// </summary>
        private int _positionId;
        private Image _icon;
        private Image _bg;
        private Transform _heroItem;
        private Text _heroLevel;
        private Image _countryIcon;
        private RectTransform _starsRect;
        private Image _stars;
        private Image _frame;
        private Transform _skillCostIcon;
        private Text _skillCostLabel;
        private Image _hpFillBar;
        #endregion
        #region Unity
        protected override void Initialize()
        {
            _icon = UIUtil.FindComponent<Image>(transform, "heroItem/heroIcon");
            // The background Image on this GameObject is the touch area, and the same GameObject
            // needs a UIButtonBounce for the down and up handlers.
            _bg = this.gameObject.GetComponent<Image>();
            _heroItem = UIUtil.FindComponent<Transform>(transform, "heroItem");
            _heroLevel = UIUtil.FindComponent<Text>(transform, "heroItem/lvlBg/lvlText");
            _countryIcon = UIUtil.FindComponent<Image>(transform, "heroItem/nationIcon");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "heroItem/stars");
            _stars = UIUtil.FindComponent<Image>(transform, "heroItem/stars");
            _frame = UIUtil.FindComponent<Image>(transform, "heroItem/frame");
            _skillCostIcon = UIUtil.FindComponent<Transform>(transform, "heroItem/skillCastIcon");
            _skillCostLabel = UIUtil.FindComponent<Text>(transform, "heroItem/skillCastIcon/skillCastLabel");
            _hpFillBar = UIUtil.FindComponent<Image>(transform, "heroItem/HPBarBg/HPProgress");
            UIEventListener.Get(_bg.gameObject).OnDown = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                this.GetComponent<UIButtonBounce>().OnDown();
            };
            UIEventListener.Get(_bg.gameObject).OnUp = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                this.GetComponent<UIButtonBounce>().OnUp();
                // Cast after the bounce on every pointer up, using whatever position the slot
                // holds at that moment.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new FortressSetTeamCancelHero(_positionId));
            };
        }

        #endregion
 
        private void SetStar(int star)
        {

        }

        public void SetPosId(int id)
        {
            _positionId = id;
        }
        public void RefreshUI(FortressHeroInfo hero)
        {
            
            // A null hero hides only the heroItem child; the background and its touch handlers
            // stay active.
            if (hero == null)
            {
                _heroItem.gameObject.SetActive(false);
                return;
            }
            else
            {
                _heroItem.gameObject.SetActive(true);
            }
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(hero.HeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(hero.HeroTemplate.Rarity);
            _heroLevel.text = hero.Level.ToString();
            _countryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(hero.HeroTemplate.CountryType));
            // HpPercent is on a 0 to 10000 scale, so 7500 fills three quarters of the bar.
            _hpFillBar.fillAmount = hero.UserData.HpPercent / 10000f;
            _stars.sprite = hero.HeroTemplate.StarImage;
                        // The stars rect is resized to StarImageWidth so the strip matches the
                        // width given by the hero template.
                        _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, hero.HeroTemplate.StarImageWidth);
            // A skill cost of 0 hides the cost badge and ends the refresh early, so any step added
            // after this point would be skipped for those heroes.
            if (hero.ManualCastSkill.SkillCost == 0)
            {
                _skillCostIcon.gameObject.SetActive(false);
                return;
            }
            _skillCostIcon.gameObject.SetActive(true);
            _skillCostLabel.text = hero.ManualCastSkill.SkillCost.ToString();
        }
    }
}
