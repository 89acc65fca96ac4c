using UnityEngine;
///<summary>
/// 单位的枚举定义
/// <summary>

namespace BELVOLOR
{
    /// <summary>
    /// 单位类型
    /// <summary>
    public enum EActorCategory
    {
        /// <summary>
        /// 英雄
        /// <summary>
        Hero = 0,

        /// <summary>
        /// 野世界Boss
        /// <summary>
        Boss = 1,

        /// <summary>
        /// 怪
        /// <summary>
        Monster = 2,

        /// <summary>
        /// 公会Boss
        /// <summary>
        GuildBoss = 3,
    }

    /// <summary>
    /// 战姬类型
    /// <summary>
    public enum EActorType
    {
        /// <summary>
        /// Real hero classes are 1..6; summons start at 101 and non-hero units at 1000, so range
        /// checks depend on these gaps.
        /// </summary>
        None = 0,

        /// <summary>
        /// 骑士
        /// <summary>
        Knight = 1,

        /// <summary>
        /// 法师
        /// <summary>
        Mage = 2,

        /// <summary>
        /// 祭司
        /// <summary>
        Priest = 3,

        /// <summary>
        /// 战士
        /// <summary>
        Warrior = 4,

        /// <summary>
        /// 射手
        /// <summary>
        Shooter = 5,

        /// <summary>
        /// 刺客
        /// <summary>
        Assassin = 6,


        /// <summary>
        /// 召唤物黑暗仆从
        /// <summary>
        Invoked_DarkMinions = 101,

		/// <summary>
		/// 召唤物近战
		/// <summary>
		Invoked_Melee = 102,

		/// <summary>
		/// 召唤物远程
		/// <summary>
		Invoked_Range = 103,


		/// <summary>
		/// 怪物
		/// <summary>
		Monster = 1000,

        /// <summary>
        /// 特殊boss
        /// <summary>
        SpecialBoss = 10000,

        ///<summary>
        /// 宠物
        ///</summary>
        Pet = 20000,

        /// <summary>
        /// 最大
        /// <summary>
        All = 20001,
    }

    /// <summary>
    /// 阵营
    /// <summary>
    public enum ECampType
    {
        /// <summary>
        /// 蓝队
        /// <summary>
        Blue = 1,

        /// <summary>
        /// 红队
        /// <summary>
        Red = 2,

        /// <summary>
        /// 中立
        /// <summary>
        Neutral = 3,
    }

    /// <summary>
    /// 场地
    /// <summary>
    public enum EBattlefield
    {
        /// <summary>
        /// 上场地
        /// <summary>
        Top = 0,

        /// <summary>
        /// 下场地
        /// <summary>
        Bottom = 1,
        NONE = -1,
        Upper = Top, ALPHA = Top, Left = Top, BETA = Bottom, Right = Bottom,
    }

    /// <summary>
    /// 状态
    /// </summary>
    public enum ECharacterStatus
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default,

        /// <summary>
        /// 待机
        /// </summary>
        Idle,

        /// <summary>
        /// 攻击前摇
        /// </summary>
        AttackPre,

        /// <summary>
        /// 攻击后摇
        /// </summary>
        AttackPost,
      
        /// <summary>
        /// 技能前摇
        /// </summary>
        SkillPre,
       
        /// <summary>
        /// 技能吟唱
        /// </summary>
        SkillChanneling,

        /// <summary>
        /// 技能后摇
        /// </summary>
        SkillPost,

        /// <summary>
        /// Max counts the states before it and works as an array size; add new states above it.
        /// </summary>
        Max,
        SkillChanelling = SkillChanneling,
    }

    /// <summary>
    /// 被击事件
    /// </summary>
    public enum EDamageBehaviour
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,

        /// <summary>
        /// 被动产生的伤害
        /// </summary>
        Passive = 1 << 0,

        /// <summary>
        /// 反弹伤害
        /// </summary>
        ReboundDamage = 1 << 1,

        /// <summary>
        /// 忽略伤害事件
        /// </summary>
        IgnoreEvent = 1 << 2,

        /// <summary>
        /// 忽略破甲/魔抗
        /// </summary>
        PureDamage = 1 << 3,

        /// <summary>
        /// 宠物伤害
        /// </summary>
        Pet = 1 << 4,

        UnDodgeable = 1 << 5, IgnoreShield = 1 << 6, DummmyAttack = 1 << 7, DontCountSkillStatistics = 1 << 8,
        Normal = None, BE_DEFAULT = None, SPELL = None, CastSkillTwo = None, ReduceHp = PureDamage,
        BuffInner = Passive, HolyLightPact = Passive, FrozenPassive = Passive, BeHitPassive = Passive, Counterattack = Passive, Linked = Passive,
        Reflect = ReboundDamage, Rebound = ReboundDamage, NonReboundLimitAttackDamage = ReboundDamage, IgnoreRebound = ReboundDamage,

        /// <summary>
        /// Max is 5, the number of bits used, and it overlaps Passive | IgnoreEvent, so it is only
        /// a count, never a flag value.
        /// </summary>
        Max = 5
    }

    /// <summary>
    /// 消息
    /// </summary>
    public enum EGamplayMsg
    {
        /// <summary>
        /// 开始战斗
        /// </summary>
        FightBegin = 0,

        /// <summary>
        /// 结束战斗
        /// </summary>
        FightFinish,

        /// <summary>
        /// 结算
        /// </summary>
        FightSettlement,

        // names the handlers use for the fight start
        OnMapStart = FightBegin, BattleStart = FightBegin, WorldStarted = FightBegin, BattleTick = FightBegin, GameReady = FightBegin, on_start_game = FightBegin, BeforeBattleStart = FightBegin,
        PhaseBeginInit = FightBegin, GameStart = FightBegin, FightStart = FightBegin, Enter_GS_GameStart = FightBegin, EnterBattle = FightBegin, STARTED = FightBegin, RoundBegin = FightBegin, Reset = FightBegin,
        OnPlayerChooseFinish = FightBegin, NPCMakeDataOK = FightBegin, LoadStartBattle = FightBegin, CounterStarted = FightBegin, BeginPlay = FightBegin, BattleBegin = FightBegin, AfterLoadSceneBeforeBetween = FightBegin,
    }

    /// <summary>
    /// 受击方式
    /// </summary>
    public enum EHurtBy
    {
        /// <summary>
        /// 普通攻击
        /// </summary>
        Attack = 0,

        /// <summary>
        /// 普通暴击
        /// </summary>
        AttackCrit,

        /// <summary>
        /// 技能
        /// </summary>
        Skill,

        /// <summary>
        /// 技能暴击
        /// </summary>
        SkillCrit,

        /// <summary>
        /// BUFF
        /// </summary>
        Buff,
        Normal = Attack, NormalAttack = Attack, AttackNormal = Attack, Natural = Attack, Critical = AttackCrit, Ability = Skill, AbilityCrit = SkillCrit,
    }

    /// <summary>
    /// 游戏模式
    /// </summary>
    public enum GameMode
    {
        /// <summary>
        /// 正常游戏
        /// </summary>
        Normal,

        /// <summary>
        /// 同步竞技
        /// </summary>
        SyncArena,

        /// <summary>
        /// 战报
        /// </summary>
        Replay = 3,

        /// <summary>
        /// 历练
        /// </summary>
        Sandbox,

        /// <summary>
        /// 快速通关
        /// </summary>
        FastPass,
    }

    /// <summary>
    /// 播放状态
    /// </summary>
    public enum EFastPassState
    {
        /// <summary>
        /// Play is 0, so a default-initialised field reads as Play.
        /// </summary>
        Play,
        Stop
    }

    /// <summary>
    /// 切换背景
    /// </summary>
    public enum EMapType
    {
        Normal = 0,
        Boss = 1,
        /// <summary>
        /// Values are stored as numbers, so existing ones must not be renumbered.
        /// </summary>
        Arena = 2, //竞技场特殊场景
    }

    /// <summary>
    /// 技能类型
    /// </summary>
    public enum ESkillBehavior
    {
        /// <summary>
        /// Each behaviour is its own bit, so one skill may combine several, for example Passive |
        /// AOE = 34.
        /// </summary>
        Hidden = 1 << 0,
        Passive = 1 << 1,
        NoTarget = 1 << 2,
        UnitTarget = 1 << 3,
        Point = 1 << 4,
        AOE = 1 << 5,
        NoLearnable = 1 << 6,
        Channelled = 1 << 7,
        ManualCast = 1 << 8,
        AutoCast = 1 << 9,
        Immediate = 1 << 10,
        Item = 1 << 11,
        Toggle = 1 << 12,
        Directional = 1 << 13,
        UseEnergy = 1 << 14, CheckTargetArea = 1 << 15, IgnoreCondition = 1 << 16, AutoTargetNearestPriority = 1 << 17, TendTo = 1 << 18,
        UseMagic = UseEnergy, UseUltraBurst = UseEnergy, Manual = ManualCast, Channeling = Channelled, 可以指向单位目标 = UnitTarget,
    }

    /// <summary>
    /// ESkillBehavior bits as the skill AI tests them with ContainsBit.
    /// </summary>
    public static class EAbilityBehavior
    {
        public const int ChannelAimNavUnit = (int)ESkillBehavior.UnitTarget, ChannelAimNavPoint = (int)ESkillBehavior.Point, Channelled = (int)ESkillBehavior.Channelled, Dynamic = 1 << 19;
    }

    /// <summary>
    /// Pending is 0 and PreSpell is bit 0, so a zeroed value means not yet running.
    /// </summary>
    public enum ESpellFxState
    {
        /// <summary>
        /// 未运行
        /// </summary>
        Pending = 0,

        /// <summary>
        /// 技能作用
        /// </summary>
        PreSpell = 1 << 0,
    }

    /// <summary>
    /// Max gives the number of int slots, so arrays indexed by this enum need Max entries.
    /// </summary>
    public enum ETemporaryIntDataTag
    {
        /// <summary>
        /// 值1
        /// </summary>
        nValue1,

        /// <summary>
        /// 值2
        /// </summary>
        nValue2,

        /// <summary>
        /// 值3
        /// </summary>
        nValue3,

        Max,
    }

    /// <summary>
    /// Max gives the number of float slots, in the same way as the int tags.
    /// </summary>
    public enum ETemporaryFloatDataTag
    {
        /// <summary>
        /// 值1
        /// </summary>
        fValue1,

        /// <summary>
        /// 值2
        /// </summary>
        fValue2,

        /// <summary>
        /// 值3
        /// </summary>
        fValue3,

        Max,
    }
}
