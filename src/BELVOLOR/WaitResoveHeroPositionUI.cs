/*
 * Drives one hero slot in the same way as the equipment slot. On the first RefreshUI call it finds
 * the widgets, loads the bounce curve and wires the press and release handlers, and each release
 * casts message 32 carrying positionID. RefreshUI hides the item for a null hero, and otherwise
 * shows the icon, rarity frame, level, nation icon and a star strip.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class WaitResoveHeroPositionUI : DecorateMono
    {
        public int positionID;
        private Image _icon;
        private Image bg;
        private Transform _heroItem;
        private StyleText _heroLevel;
        private Image _countryIcon;
        private RectTransform _starsRect;
        private Image _stars;
        private Image _frame;

        private HeroInfo _uiHeroData;
        
        private bool _isInit = false;
        private DG.Tweening.Tweener clickAni;

        private AnimationCurve bounceCurve = null;

        void init()
        {
            LoadContent();
            
            _isInit = true;
            // This is the same curve asset the equipment slot loads; it serves as the easing for
            // the spring back on release.
            bounceCurve = MMSingleton<ResourceManager>.Instance.Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UI/iconBounceCurve.asset", EUnloadResType.Stay, 300).AnimationCurve;

            UIEventListener.Get(_icon.gameObject).OnDown = (GameObject _, PointerEventData __) =>
            {
                // Shrinks the whole slot to 0.8 over 0.3 seconds with an overshooting ease while
                // it is held.
                clickAni = gameObject.GetComponent<RectTransform>().DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.3f).SetEase(Ease.OutBack);
            };

            UIEventListener.Get(_icon.gameObject).OnUp = (GameObject _, PointerEventData __) =>
            {
                // Restores full scale over 0.35 seconds along the curve, then sends the slot
                // index; this happens on every release.
                clickAni = gameObject.GetComponent<RectTransform>().DOScale(new Vector3(1f, 1f, 1f), 0.35f).SetEase(bounceCurve);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new PressPositionButtonEventArgs(32, positionID));
            };
        }

        void LoadContent()
        {
            _icon = UIUtil.FindComponent<Image>(transform, "heroItem/heroIcon");
            bg = gameObject.GetComponent<Image>();
            _frame = UIUtil.FindComponent<Image>(transform, "heroItem/frame");
            _heroItem = UIUtil.FindComponent<Transform>(transform, "heroItem");
            _heroLevel = UIUtil.FindComponent<StyleText>(transform, "heroItem/lvlBg/lvlText");
            _countryIcon = UIUtil.FindComponent<Image>(transform, "heroItem/nationIcon");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "heroItem/stars");
            _stars = UIUtil.FindComponent<Image>(transform, "heroItem/stars");
        }

        public void RefreshUI(HeroInfo hero)
        {
            if (!_isInit)
            {
                init();
            }
            _uiHeroData = hero;
            // A null hero hides the slot and returns early, so the hidden widgets keep their old
            // contents.
            if (hero == null)
            {
                _heroItem.gameObject.SetActive(false);
                return;
            }
            
            _heroItem.gameObject.SetActive(true);
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiHeroData.HeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(_uiHeroData.HeroTemplate.Rarity);
            _heroLevel.text = _uiHeroData.UserData.Level.ToString();
            // Resonance heroes show their level in orange gold and others in white. UpdateColor
            // and UpdateSize are called afterward to apply the new style to the text.
            _heroLevel.FontColorStyle = _uiHeroData.UserData.IsResonance ? StyleText.ColorStyle.OrangeGold : StyleText.ColorStyle.White;
            _heroLevel.UpdateColor();
            _heroLevel.UpdateSize();
            _countryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_uiHeroData.HeroTemplate.CountryType));
            // The stars use the template's own image and width, whereas the equipment slot derives
            // both from a star count.
            _stars.sprite = _uiHeroData.HeroTemplate.StarImage;
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _uiHeroData.HeroTemplate.StarImageWidth);
        }
    }
}
