/*
 * Data for the fight record detail popup: both players' display data, names and win count, the
 * power totals the popup computes, and one column entry per game. Each column keeps both hero
 * lists and derives its power totals on demand.
 */
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine.UI;
namespace BELVOLOR
{
    public class SeniorArenaFightRecordDetailPopupdata : UIBaseData
    {
        public int MyTotalPower;

        public int EnemyTotalPower;

        public PersonalDisplayData MyPDData = new PersonalDisplayData();

        public PersonalDisplayData EnemyPDData = new PersonalDisplayData();

        public string EnemyName;

        public string MyName;

        public int MyWinCount;

        public List<SeniorArenaFightRecordDetailColumnData> fightDatas = new List<SeniorArenaFightRecordDetailColumnData>();
    }
    public class SeniorArenaFightRecordDetailColumnData
    {
        public string EnemyName;

        public string MyName;

        /// <summary>
        /// Recomputed on every read by summing Power over the non-null heroes. For example, powers
        /// 100, null and 250 give 350, and an empty list gives 0.
        /// </summary>
        public int MyPower
        {
            get
            {
                int num = 0;
                for (int i = 0; i < myHeroList.Count; i++)
                {
                    if (myHeroList[i] != null)
                    {
                        num += myHeroList[i].Power;
                    }
                }
                return num;
            }
        }

        /// <summary>
        /// Same sum as MyPower, taken over the enemy list.
        /// </summary>
        public int EnemyPower
        {
            get
            {
                int num = 0;
                for (int i = 0; i < enemyHeroList.Count; i++)
                {
                    if (enemyHeroList[i] != null)
                    {
                        num += enemyHeroList[i].Power;
                    }
                }
                return num;
            }
        }

        public List<ReplayActorInfo> myHeroList = new List<ReplayActorInfo>();

        public List<ReplayActorInfo> enemyHeroList = new List<ReplayActorInfo>();

        public bool isMeWin;

        public int replayID;
    }
}
