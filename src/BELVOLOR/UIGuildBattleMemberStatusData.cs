/*
 * Data for guild battle status rows: one fighter's display fields, score and remaining attack and
 * defense counts; a comparer; and the loop-scroll wrapper. The wrapper adds whether the row is on
 * our side and whether attacking is allowed, and always reports a height of 192.
 */
using System;
using System.Collections.Generic;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class GuildBattleFighterStatusLineData
    {
        public long MemberID;
        public int MemberPosition;
        public string Name;
        public PersonalDisplayData pdData;
        public int Level;
        public long FightPower;
        public int GetScore;
        public int RemainAttackCount;
        public int RemainDefenseCount;

        /// <summary>
        /// Orders rows ascending by MemberPosition, so position 3 comes before 5; MemberID plays no
        /// part in the order.
        /// </summary>
        public class ComparerByID : IComparer<GuildBattleFighterStatusLineData>
        {
            public int Compare(GuildBattleFighterStatusLineData a, GuildBattleFighterStatusLineData b)
            {
                return a.MemberPosition.CompareTo(b.MemberPosition);
            }
        }
    }

    public class GuildBattleFighterStatusLineDataLoopData : LoopScrollBaseData
    {
        public GuildBattleFighterStatusLineData memberData;
        public bool isOurTeam;
        public bool canAttack;

        public override float GetSize()
        {
            return 192;
        }

        public GuildBattleFighterStatusLineDataLoopData(GuildBattleFighterStatusLineData data, bool isOurTeam, bool canAtk)
        {
            this.memberData = data;
            this.isOurTeam = isOurTeam;
            this.canAttack = canAtk;
        }
    }
}
