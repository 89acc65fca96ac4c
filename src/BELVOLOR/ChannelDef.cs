using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 游戏类型
    /// </summary>
    public enum EGameplayType
    {
        /// <summary>
        /// 不确定
        /// </summary>
        None = 0,

        /// <summary>
        /// 主线
        /// </summary>
        Main,

        /// <summary>
        /// v城关卡
        /// </summary>
        TownerFight,

        /// <summary>
        /// 公会副本
        /// </summary>
        InstanceFight,
    
        /// <summary>
        /// 竞技场
        /// </summary>
        Arena,

        /// <summary>
        /// 巅峰竞技场
        /// </summary>
        PeakArena,

        /// <summary>
        /// 回放
        /// </summary>
        Replay,

        /// <summary>
        /// 小怪狩猎
        /// </summary>
        AdvenrureMonster,

        /// <summary>
        /// Boss狩猎
        /// </summary>
        AdvenrureBoss,

        /// <summary>
        /// 快速通关
        /// </summary>
        FastPass,

        /// <summary>
        /// 历练
        /// </summary>
        Sandbox,

        /// <summary>
        /// 公会战
        /// </summary>
        GuildBattle,

        /// <summary>
        /// 勇士赛
        /// </summary>
        WarriorArena,

        /// <summary>
        /// 公会BOSS
        /// </summary>
        GuildBoss,

        /// <summary>
        /// 资源副本
        /// </summary>
        Training,

        /// <summary>
        /// 切磋
        /// </summary>
        FriendFight,

        /// <summary>
        /// 精华副本
        /// </summary>
        FortressMonster,

        /// <summary>
        /// 精英怪物精华
        /// </summary>
        FortressEliteMonster,

        /// <summary>
        /// BOSS精华
        /// </summary>
        FortressBoss,
        
        /// <summary>
        /// 中型狩猎
        /// </summary>
        MiniFight,

        /// <summary>
        /// 同步战斗
        /// </summary>
        SyncBattle,

        /// <summary>
        /// 巅峰竞技场
        /// </summary>
        SeniorArean,

        /// <summary>
        /// 服务器模式
        /// </summary>
        ServerMode = 101,

        /// <summary>
        /// 战斗服模式
        /// </summary>
        BattleServer = 102,

        /// <summary>
        /// 电影模式
        /// </summary>
        FightCinema = 1000,
    }

    /// <summary>
    /// 游戏状态
    /// </summary>
    public enum EGameplayState
    {
        /// <summary>
        /// Main is bit 4 (16), and its substates use 17..24 just above it; InstanceFight is 48 (32
        /// | 16) and Arena is bit 6 (64).
        /// </summary>
        Main = 1 << 4,
        Main_Normal = 17,
        Main_FightBossPre = 18,
        Main_FightingBoss = 19,
        /// <summary>
        /// Value 20 is skipped, so the substates are not contiguous.
        /// </summary>
        Main_FightBossPost = 21,
        Main_Aced = 22,
        Main_FightMonsterPre = 23,
        Main_FightingMonster = 24,

        InstanceFight = 48,
        Arena = 1 << 6,
        Ready = 0,
    }

    /// <summary>
    /// 服务器模式状态
    /// </summary>
    public enum EServerMode
    {
        /// <summary>
        /// None 0, Simulate 1, Finish 2 follow a server run in order.
        /// </summary>
        None = 0,
        Simulate = 1,
        Finish = 2,
    }

    /// <summary>
    /// 终止原因
    /// </summary>
    public enum ETerminateReason
    {
        /// <summary>
        /// 退出游戏
        /// </summary>
        ExitGame = 0,

        /// <summary>
        /// 重置游戏
        /// </summary>
        ResetGame = 1,
    }

    /// <summary>
    /// 清理原因
    /// </summary>
    public enum ECleanupReason
    {
        /// <summary>
        /// The reason an actor's state is being cleared.
        /// </summary>
        TeleportPre = 0,
        Death = 1,
        BeBreak = 2,
        Settlement = 3,
        Clear = 4,
        None = TeleportPre, Normal = TeleportPre, Other = TeleportPre, Manual = TeleportPre, WarFinish = TeleportPre,
        CastInterrupted = BeBreak, Interrupt = BeBreak, Cancel = BeBreak,
    }

    /// <summary>
    /// 挑战Boss结果
    /// </summary>
    public enum EChallengeBossState
    {
        /// <summary>
        /// None means no challenge result yet.
        /// </summary>
        None = 0,
        Success = 1,
        Failure = 2,
        LeftEnemies = None,
    }
}
