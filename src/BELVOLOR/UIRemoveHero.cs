/*
 * A hero card used by the remove-hero popup: icon, rarity frame, nation icon, star strip and a
 * level label. Widgets are looked up on the first RefreshUI call. The level shown is whatever the
 * caller passes, not read from the hero.
 */
using UnityEngine;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    public class UIRemoveHero:DecorateMono
    {
        Image _stars;

        RectTransform _starsRect;

        Image _heroIcon;

        Image _heroCountry;

        Image _frame;

        Text _level;

        bool _isInit = false;

        void Init()
        {
            LoadContent();
            _isInit = true;
        }

        void LoadContent()
        {
            _heroIcon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            _heroCountry = UIUtil.FindComponent<Image>(transform, "nationIcon");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
            // The same stars object is fetched twice, as an Image for the sprite and as a
            // RectTransform for its width.
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            _frame = UIUtil.FindComponent<Image>(transform, "frame");
            _level = UIUtil.FindComponent<Text>(transform, "level");
        }

        public void RefreshUI(HeroInfo heroInfo, int showLevel)
        {
            if (!_isInit)
            {
                Init();
            }
            _heroIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(heroInfo.HeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(heroInfo.HeroTemplate.Rarity);
            _heroCountry.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(heroInfo.HeroTemplate.CountryType));
            _stars.sprite = heroInfo.HeroTemplate.StarImage;
            // The width comes from the template, so the star strip is resized to fit its star
            // image.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, heroInfo.HeroTemplate.StarImageWidth);
            // showLevel is formatted into a localized label, so both cards in the popup can show
            // different levels for one hero.
            _level.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", showLevel);
        }
    }
}
