/*
 * Draws one row of the summon result list. Each loop-scroll cell gets a UIFragHeroItemLoopData
 * that wraps a HeroInfo. The shared static UIFragHero is rebound to whichever cell transform is
 * being filled. It then wires that cell's icon click and paints level, icon, rarity frame, nation
 * and stars from the hero and its template.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Row data for the loop scroll, one HeroInfo per list entry.
    /// </summary>
    public class UIFragHeroItemLoopData : LoopScrollBaseData
    {
        public HeroInfo heroData;

        public UIFragHeroItemLoopData(HeroInfo myHeroInfo)
        {
            heroData = myHeroInfo;
        }
    }

    public class UIFragHero : LoopMonoBase
    {
        /// <summary>
        /// One instance serves every row. Its widget fields point at the last transform passed to
        /// ReloadContent, so ReloadContent must run before InitButtonEvents and Refresh for each
        /// cell.
        /// </summary>
        public static UIFragHero Instance = new UIFragHero();

        Image _heroIcon;
        Image _heroCountry;
        Text _heroCount;
        RectTransform _starsRect;
        Image _stars;
        Image _frame;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The hero is captured in the closure, so each cell's icon keeps opening its own hero
            // after the shared fields move to another cell. Assigning OnClick replaces any
            // listener left from an earlier use of the pooled cell.
            var myHeroInfo = (data[index] as UIFragHeroItemLoopData).heroData;
            UIEventListener.Get(_heroIcon.gameObject).OnClick = delegate (GameObject arg0, UnityEngine.EventSystems.PointerEventData argData)
            {
                DQWindowManager.Instance.OpenWindow<UIHeroInfoWindow>(new UIHeroInfoWindowData() { DetailHeroInfo = myHeroInfo });
            };
        }

        public override void ReloadContent(Transform trans)
        {
            _heroIcon = UIUtil.FindComponent<Image>(trans, "icon");
            _heroCountry = UIUtil.FindComponent<Image>(trans, "countryIcon");
            _heroCount = UIUtil.FindComponent<Text>(trans, "heroCount");
            _starsRect = UIUtil.FindComponent<RectTransform>(trans, "stars");
            _stars = UIUtil.FindComponent<Image>(trans, "stars");
            _frame = UIUtil.FindComponent<Image>(trans, "frame");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var myHeroInfo = (data as UIFragHeroItemLoopData).heroData;
            var myHeroTemplate = myHeroInfo.HeroTemplate;

            // The count label shows the hero's level.
            _heroCount.text = myHeroInfo.UserData.Level.ToString();
            _heroIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(myHeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(myHeroTemplate.Rarity);

            if (myHeroTemplate.CountryType != HeroCountryType.NONE)
            {
                _heroCountry.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(myHeroTemplate.CountryType));
                _heroCountry.gameObject.SetActive(true);
            }
            else
            {
                // Pooled rows are set active again above, so a row reused after a hero
                // without a nation shows its icon again.
                _heroCountry.gameObject.SetActive(false);
            }

            _stars.sprite = myHeroTemplate.StarImage;
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, myHeroTemplate.StarImageWidth);
        }
    }
}
