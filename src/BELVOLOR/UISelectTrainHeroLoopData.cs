/*
 * Wraps one hero as a loop-scroll data entry so the hero picker list can hold it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UISelectTrainHeroLoopData : LoopScrollBaseData
    {
        public ITeamPosHero HeroData;

        public UISelectTrainHeroLoopData(ITeamPosHero heroData)
        {
            this.HeroData = heroData;
        }
    }
}
