/*
 * Drives one team slot on the king task screen. The slot can show a hero from a template and
 * level, a player's hero, or a boss, and it hides its hero item when given null. Each refresh
 * variant calls init on first use, which caches the components under heroItem and wires press and
 * release handlers. Releasing raises a PressPositionButtonEventArgs carrying positionID, so
 * positionID has to hold the slot's index before the slot can be pressed.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    public class KingTaskWaitPositionPrefabUI : DecorateMono
    {
        /// <summary>
        /// Slot index sent with the press event; it is public so it can be set from outside.
        /// </summary>
        public int positionID;
        Image _icon;
        Text _heroName;
        Image bg;
        Transform _heroItem;
        StyleText _heroLevel;
        Image _countryIcon,_majorIcon;
        RectTransform _starsRect;
        Image _stars;
        Image _frame;
        HeroInfo _uiHeroInfo;
        AnimationCurve bounceCurve;
        bool _isInit=false;
        
        void init()
        {
            _isInit = true;
            LoadContent();
            // Going by the heroItem/heroIcon path, the icon's grandparent is this slot's own
            // object, so a press anywhere on the slot counts.
            UIEventListener.Get(_icon.transform.parent.parent.gameObject).OnDown = (obj, pData) =>
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnDown();
            };
            UIEventListener.Get(_icon.transform.parent.parent.gameObject).OnUp = (obj, pData) =>
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();
                // The position event is sent on release, after the bounce has been told the press
                // ended.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new PressPositionButtonEventArgs(13,positionID));
            };
        }
        void LoadContent()
        {
            bounceCurve = MMSingleton<ResourceManager>.Instance.Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UI/iconBounceCurve.asset").AnimationCurve;
            _icon = transform.FindComponent<Image>("heroItem/heroIcon");
            _heroName = transform.FindComponent<Text>("heroItem/heroNameLabel");
            // bg is the Image on the slot's own object, not on a child.
            bg = gameObject.GetComponent<Image>();
            _heroItem = transform.FindComponent<Transform>("heroItem");
            _frame = transform.FindComponent<Image>("heroItem/frame");
            _heroLevel = transform.FindComponent<StyleText>("heroItem/lvlBg/lvlText");
            _countryIcon = transform.FindComponent<Image>("heroItem/nationIcon");
            _majorIcon = transform.FindComponent<Image>("heroItem/majorIcon");
            _starsRect = transform.FindComponent<RectTransform>("heroItem/stars");
            _stars = transform.FindComponent<Image>("heroItem/stars");
        }
        /// <summary>
        /// Shared by both hero overloads. The boss variant instead reads the star sprite and width
        /// from the star display config.
        /// </summary>
        void SetStar(HeroInfoTemplate template)
        {
            _stars.sprite = template.StarImage;
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, template.StarImageWidth);
        }
        /// <summary>
        /// Unlike the HeroInfo overload, this one does not set the major icon or the level color
        /// style, so both keep whatever an earlier call left on this slot. It also shows LocalTitle
        /// rather than LocalName.
        /// </summary>
        public void RefreshUI(HeroInfoTemplate hero, int level)
        {
            if (!_isInit)
            {
                init();
            }

            if (hero == null)
            {
                _heroItem.gameObject.SetActive(false);
                return;
            }
            _heroItem.gameObject.SetActive(true);
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(hero.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(hero.Rarity);
            _heroName.text = hero.LocalTitle;
            _heroLevel.text =  level.ToString();
            _countryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(hero.CountryType));
            SetStar(hero);
        }

        public void RefreshUI(HeroInfo hero)
        {
            if (!_isInit)
            {
                init();
            }

            // The hero is stored before the null check, so a null call also clears the remembered
            // hero.
            _uiHeroInfo = hero;
            if (_uiHeroInfo == null)
            {
                _heroItem.gameObject.SetActive(false);
                return;
            }
            _heroItem.gameObject.SetActive(true);
            _frame.sprite = UIUtil.GetHeroRarityFrame(_uiHeroInfo.HeroTemplate.Rarity);
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiHeroInfo.HeroTemplate.IconPath);
            _heroName.text = _uiHeroInfo.HeroTemplate.LocalName;
            _heroLevel.text = _uiHeroInfo.UserData.Level.ToString();
            _heroLevel.FontColorStyle = _uiHeroInfo.UserData.IsResonance ? StyleText.ColorStyle.HeroCampRed : StyleText.ColorStyle.DarkBrown;
            _heroLevel.UpdateColor();
            _heroLevel.UpdateSize();
            _countryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_uiHeroInfo.HeroTemplate.CountryType));
            _majorIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetHeroMajorIconSpriteNameByHeroMajor(_uiHeroInfo.HeroTemplate.MajorType));
            SetStar(_uiHeroInfo.HeroTemplate);
        }
        /// <summary>
        /// The boss's Star value is a key into the star display config, whose image path and
        /// ImageLength set the star strip. The frame and major icon are not changed and keep their
        /// previous values.
        /// </summary>
        public void RefreshBossInfoUI(BossInfo boss)
        {
            if (!_isInit)
            {
                init();
            }
            if (boss == null)
            {
                _heroItem.gameObject.SetActive(false);
                return;
            }
            _heroItem.gameObject.SetActive(true);
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(boss.BossTemplate.IconPath);
            _heroName.text = boss.BossTemplate.LocalName;
            _heroLevel.text = boss.UserData.Level.ToString();
            _countryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(boss.BossTemplate.CountryType));

            var configData = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(boss.BossTemplate.Star);
            _stars.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(configData.DisplayImagePath);
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, configData.ImageLength);
        }
    }
}
