/*
 * One static shared instance carries the NewHero record between callers.
 */
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIHighStarHeroData : UIBaseData
    {
        public static UIHighStarHeroData SharedData = new UIHighStarHeroData();

        public HeroInfo NewHero;
    }
}
