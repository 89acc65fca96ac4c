/*
 * Guild enums for member rank, join policy and membership operations, plus two structs: one holds
 * an enemy guild's battle summary and one holds a page of battle replays.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// 公会权限
    /// </summary>
    public enum GuildAuthorEnum
    {
        GuildOwner = 1,
        Admin = 2,
        Member = 3,
    }

    public struct GuildBattleOppoStruct
    {
        public string Name;
        public int IconID;
        public int Score;
        public int RemainAttack;
        public int RemainDefense;
        public int MaxCount;
    }

    public struct GuildBattleReplayPageData
    {
        /// <summary>
        /// This is a List reference. In a default struct it is null, so check it before iterating.
        /// </summary>
        public List<GuildBattleReplayData> ReplayList;
        /// <summary>
        /// The enemy guild ID is a 64-bit long, unlike the int icon ID beside it.
        /// </summary>
        public long EnemyID;
        public int EnemyIconID;
        public string EnemyName;
    }

    /// <summary>
    /// 入会方式
    /// </summary>
    public enum GuildEnterTypeEnum
    {
        AcceptAll = 1,
        RefuseAll = 2,
        NeedPower = 3,
    }

    /// <summary>
    /// Operation values run from 1 to 7, and 0 has no name.
    /// </summary>
    public enum GuildOperateEnum
    {
        Join = 1,
        Quit = 2,
        Kicked = 3,
        BecomeLeader = 4,
        Promote = 5,
        Remote = 6,
        Impeached = 7,
    }
}
