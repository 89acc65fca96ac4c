/*
 * Shared data for the hero change window, extending UIBaseData: the chosen hero, the target hero
 * and its cost, the current page id, the candidate list, and per-page data for the advanced and
 * diamond pages.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    public class HeroChangeWindowData : MMLib.UI.UIBaseData
    {
        // 选中的则需置换的英雄
        public HeroInfo chosenHero;
        // 置换后的目标英雄ID
        public int targetHeroID;
        public int targetHeroLevel;
        public string targetHeroName;
        public int changeCost;
        public int currentPageID;

        // 可选的置换英雄列表
        public List<HeroInfo> validHeroList = new List<HeroInfo>();

        public HeroAdvancedChangePageData advancedData = new HeroAdvancedChangePageData();

        public HeroDiamondChangePageData diamondData = new HeroDiamondChangePageData();
    }
}
