/*
 * Small decoration that shows an icon, a count label, and an optional nation icon and star strip
 * for a special boss, a boss or a hero template. Initialize finds the child components. Each
 * overload sets the visibility of the stars and nation icon itself, so state left by an earlier
 * call of another kind is overwritten.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIFragHeroDeco : MMLib.UI.DecorateMono
    {
        private Image _heroIcon;
        private Image _heroCountry;
        private Text _heroCount;
        private RectTransform _starsRect;
        private Image _stars;
        private Image _frame;
    
        protected override void Initialize()
        {
            _heroIcon  = UIUtil.FindComponent<Image>(transform, "icon");
            _heroCountry = UIUtil.FindComponent<Image>(transform, "countryIcon");
            _heroCount = UIUtil.FindComponent<Text>(transform, "heroCount");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            _stars     = UIUtil.FindComponent<Image>(transform, "stars");
            _frame     = UIUtil.FindComponent<Image>(transform, "frame");
        }

        /// <summary>
        /// Special boss: only the icon and level text are shown. The nation icon and stars are
        /// hidden, and the frame is left as it was.
        /// </summary>
        public void RefreshFragHeroUI(SpeBossInfo bossInfo, int level)
        {
            _heroIcon.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(bossInfo.SpeBossTemplate.IconPath);

            _heroCountry.gameObject.SetActive(false);
            _stars.gameObject.SetActive(false);
            _heroCount.text = level.ToString();
        }

        public void RefreshFragHeroUI(BossInfo bossInfo, int level)
        {
            _stars.gameObject.SetActive(true);
            _heroIcon.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(bossInfo.BossTemplate.IconPath);

            _heroCountry.gameObject.SetActive(false);

            // Boss stars come from CommonConfig's display entry for the boss's Star value.
            var starConf = MMLib.HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(bossInfo.BossTemplate.Star);
            _stars.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(starConf.DisplayImagePath);
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, starConf.ImageLength);
            _heroCount.text = level.ToString();
        }


        public void RefreshFragHeroUI(HeroInfoTemplate hero, int heroLevel)
        {
            _stars.gameObject.SetActive(true);
            _heroIcon.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(hero.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(hero.Rarity);
            // A hero of type NONE gets no nation icon; any other type shows the coloured nation
            // sprite.
            if (hero.CountryType != HeroCountryType.NONE)
            {
                _heroCountry.gameObject.SetActive(true);
                _heroCountry.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(hero.CountryType));
            }
            else
            {
                _heroCountry.gameObject.SetActive(false);
            }
            // Heroes use the template's prebuilt star sprite and width rather than the config
            // lookup.
            _stars.sprite = hero.StarImage;
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, hero.StarImageWidth);
            _heroCount.text = heroLevel.ToString();
        }
    }

}
