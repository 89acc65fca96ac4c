/*
 * Carries both teams' per-hero fight data and their tags to the fight result detail popup, along
 * with the damage and heal maxima that scale each row's bar.
 */
using MMLib.UI;
using System.Collections.Generic;

namespace BELVOLOR
{
    public class FightResultDetailPopupData : UIBaseData
    {
        public EFightTag MyTag;
        public EFightTag EnemyTag;

        public List<HeroFightData> MyTeamData = new List<HeroFightData>();
        public List<HeroFightData> EnemyTeamData = new List<HeroFightData>();

        public long MaxDamage = 0;
        public long MaxHeal = 0;

        /// <summary>
        /// Scans both teams for the largest TotalDamage and TotalHeal. If either list is empty it
        /// returns before touching the maxima, so they keep their earlier values, 0 on a new
        /// instance.
        /// </summary>
        public void AnalyseMaxData()
        {
            if (MyTeamData.Count == 0 || EnemyTeamData.Count == 0)
                return;
            MaxDamage = 0;
            for (int i = 0; i < MyTeamData.Count; i++)
            {
                if (MyTeamData[i].TotalDamage > MaxDamage)
                    MaxDamage = MyTeamData[i].TotalDamage;
            }
            for (int k = 0; k < EnemyTeamData.Count; k++)
            {
                if (EnemyTeamData[k].TotalDamage > MaxDamage)
                    MaxDamage = EnemyTeamData[k].TotalDamage;
            }

            MaxHeal = 0;
            for (int j = 0; j < MyTeamData.Count; j++)
            {
                if (MyTeamData[j].TotalHeal > MaxHeal)
                    MaxHeal = MyTeamData[j].TotalHeal;
            }
            for (int l = 0; l < EnemyTeamData.Count; l++)
            {
                if (EnemyTeamData[l].TotalHeal > MaxHeal)
                    MaxHeal = EnemyTeamData[l].TotalHeal;
            }
        }

        /// <summary>
        /// Which tab the popup shows; its tab buttons toggle this flag.
        /// </summary>
        public bool IsOnDamagePage = true;
    }
}
