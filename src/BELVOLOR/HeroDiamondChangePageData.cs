/*
 * Holds the state of the diamond change page; UIHeroDiamondChangePage.Refresh picks its view from
 * whether chosenHero is null and whether targetHeroID is zero.
 */
namespace BELVOLOR
{
    //钻石置换页面的数据
    public class HeroDiamondChangePageData
    {
        // 选中的则需置换的英雄
        public HeroInfo chosenHero;
        // 置换后的目标英雄ID
        public int targetHeroID;
        public int targetHeroLevel;
        public string targetHeroName;
        public int changeCost;

        // 可选的置换英雄列表
        public System.Collections.Generic.List<HeroInfo> validHeroList = new System.Collections.Generic.List<HeroInfo>();
    }
}
