/*
 * Shows one summoned hero as an icon, a rarity frame and a nation icon, all taken from the hero's
 * HeroTemplate. The three Image references are looked up on the first refresh.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UISummonHeroItem : DecorateMono
    {
        Image _heroIcon;
        Image _heroCountry;
        Image _frame;

        bool _isInit = false;

        /// <summary>
        /// Setting _isInit after LoadContent makes later RefreshsummonHeroUI calls skip the
        /// lookups.
        /// </summary>
        void Initialize()
        {
            LoadContent();
            _isInit = true;
        }

        void LoadContent()
        {
            _heroIcon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            _heroCountry = UIUtil.FindComponent<Image>(transform, "nationIcon");
            _frame = UIUtil.FindComponent<Image>(transform, "frame");
        }

        public void RefreshsummonHeroUI(HeroInfo summonedHeroInfo)
        {
            if (!_isInit)
            {
                Initialize();
            }
            _heroIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(summonedHeroInfo.HeroTemplate.IconPath);
            // UIUtil picks the frame from Rarity, and the nation sprite is fetched by name from
            // the "Hero" group.
            _frame.sprite = UIUtil.GetHeroRarityFrame(summonedHeroInfo.HeroTemplate.Rarity);
            _heroCountry.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(summonedHeroInfo.HeroTemplate.CountryType));
        }
    }
}
