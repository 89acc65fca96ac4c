/*
 * Converts the host team's current HP into per-hero fractions scaled to 10000, which the fortress
 * fight gameplays send with their result requests.
 */
using Gamelogic;
using System.Collections.Generic;

namespace BELVOLOR
{
    public class FortressFightHelper : HUThreadSingleton<FortressFightHelper>
    {
        protected List<FortressHeroHpData> m_FortressHeroHpDatas = new List<FortressHeroHpData>(5);
        /// <summary>
        /// The same list is cleared and refilled on every call, so a list returned earlier changes
        /// as well.
        /// </summary>
        public List<FortressHeroHpData> CalculateFortressHeroHpData()
        {
            m_FortressHeroHpDatas.Clear();
            BaseTeam hostTeam = MMLib.HUSingleton<TeamManager>.Instance.HostTeam;
            foreach (Actor actor in hostTeam.Members)
            {
                FortressHeroHpData heroHp = new FortressHeroHpData();
                heroHp.HeroId = actor.nUserHeroId;
                int hp = actor.Attr.HP;
                int maxHp = actor.Attr.SysMaxHP;
                // Example: 750 of 1000 HP gives 7500, while HP at or above SysMaxHP is capped at
                // 10000.
                heroHp.LeftHp = hp < maxHp ? (int)(((float)hp / (float)maxHp) * 10000) : 10000;
                m_FortressHeroHpDatas.Add(heroHp);
            }

            return m_FortressHeroHpDatas;
        }
    }
}
