/*
 * Page data for choosing an opponent: the player's total power, the IsFree flag passed on to each
 * opponent slot, and the list of candidate opponents.
 */
using System.Collections.Generic;
using MMLib.UI;
using BELVOLOR;

namespace BELVOLOR
{
    public class SeniorArenaSelectEnemyPageData : UIBaseData
    {
        public int MyTotalPower;
        public bool IsFree;
        public List<SeniorArenaHeroShowData> CurrentEnemyInfoList = new List<SeniorArenaHeroShowData>();
    }
}
