using System;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Values are explicit because they are used as identifiers; Unknow (20) is the fallback.
    /// </summary>
    public enum EFightTag
    {
        Me = 0, //只能自己控制
        Stage = 1, //关卡
        Arena = 2, //竞技场
        Replay = 3, //回放
        Instance = 4,      //副本
        TowerChallenge = 5, //试练场
        AdvFight = 6, //冒险
        AdvFightMe = 7, //冒险本人
        GuildBattle = 8,        //公会战
        WarriorArena = 9,       //勇士赛
        GuildBoss = 10,          //公会BOSS
        Sandbox = 11,           //历练
        FightCinema = 12,       //仿魔塔
        Training = 13,          //资源副本
        FriendFight = 14,       //切磋
        FortressMe = 15,        //堡垒战斗
        FortressMonster = 16,        //堡垒战斗怪物
        FortressEliteMonster = 17,        //堡垒战斗精英怪物
        FortressBoss = 18,      //堡垒boss
        SyncBattle = 19,        //联盟决斗
        Unknow = 20,            //未知标签
    }

    /// <summary>
    /// Per-tag switches for player control and HP-bar display.
    /// </summary>
    public struct SFightTagData
    {
        /// <summary>
        /// 是否可以操作
        /// <summary>
        public bool bCanMe;

        /// <summary>
        /// 血条
        /// <summary>
        public bool bShowHPBar;
    }

    /// <summary>
    /// 镜头混合类型
    /// </summary>
    public enum ECameraBlendType
    {
        ActiveStart = 0,
        StaticStart = 1,
        StartOnly = 2,
        EndOnly = 3,
    }

    /// <summary>
    /// 镜头ID
    /// </summary>
    public enum ECameraID
    {
        StateDriven = 0,
        Follow = 1,
        Fight = 2,
        FixedView = 3,
        Shake = 4,
        /// <summary>
        /// Max is the count of camera IDs, usable for array sizing.
        /// </summary>
        Max = 5,
    }

    /// <summary>
    /// 镜头状态
    /// </summary>
    [Flags]
    public enum ECameraState
    {
        /// <summary>
        /// Despite [Flags], these are sequential values (0..5), not bits; Shake is 0, so it cannot
        /// be tested with &amp;.
        /// </summary>
        Shake = 0,
        Follow = 1,
        Fighting = 2,
        FixedView = 3,
        LookAtTarget = 4,
        Max = 5,
        Count = Max, Default = Follow,
    }

    /// <summary>
    /// 特写状态
    /// </summary>
    public enum ECloseupState
    {
        Pending = 0,
        Closeup = 1,
    }

    /// <summary>
    /// 特写队伍过滤
    /// </summary>
    public enum ECloseupTeamFliter
    {
        HostTeam = 0,
        EnemyTeam = 1,
        AllTeam = 2,
        /// <summary>
        /// None is the last value (3), not 0, so a default-initialised field means HostTeam.
        /// </summary>
        None = 3,
    }
}
