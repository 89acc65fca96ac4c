namespace BELVOLOR
{
    /// <summary>
    /// 技能槽位
    /// </summary>
    public enum ESkillIndex
    {
        /// <summary>
        /// Zero-based slot order A, B, C.
        /// </summary>
        SkillA,
        SkillB,
        SkillC,
    }

    /// <summary>
    /// Bit 1 is unused: ForceStand is bit 0, ControlTransform bit 2 (4), IgnoreArea bit 3 (8).
    /// </summary>
    public enum ESkillTransformBehaviour
    {
        None = 0,

        /// <summary>
        /// 技能释放的帮助强行站着(相当于改了客户端的行走速度)
        /// </summary>
        ForceStand  = 1 << 0,
        ControlTransform = 1 << 2,

        /// <summary>
        /// 忽略区域高度
        /// </summary>
        IgnoreArea =  1 << 3,
    }

    /// <summary>
    /// 施法错误码
    /// </summary>
    public enum ESkillErrorCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,
        /// <summary>
        /// 没有激活
        /// </summary>
        NoActivate  = 1 << 0,

        /// <summary>
        /// 技能CD中
        /// </summary>
        SkillInCD   = 1 << 1,

        /// <summary>
        /// 没有装备该技能
        /// </summary>
        SkillNotEquip = 1 << 2,

        /// <summary>
        /// 其他原因，通常由各种附属技能的带来的状态引起
        /// </summary>
        OtherReason = 1 << 3,

        /// <summary>
        /// 需要目标
        /// </summary>
        NeedTarget  = 1 << 4,

        /// <summary>
        /// 能量不足
        /// </summary>
        EnergyNoEnough = 1 << 5,

        /// <summary>
        /// 被决策操作锁定 
        /// </summary>
        LockedByDecision = 1 << 6,

        /// <summary>
        /// 重复点击
        /// </summary>
        RepeatedClick = 1 << 7,

        /// <summary>
        /// 忽略操作
        /// </summary>
        IgnoreOperation = 1 << 8,
    }

    /// <summary>
    /// 技能状态
    /// </summary>
    public enum ESkillStatus
    {
        /// <summary>
        /// 待释放技能
        /// </summary>
        WaitSpell = 1 << 0,

        /// <summary>
        /// 技能cd中
        /// </summary>
        SkillInCD = 1 << 1,

        /// <summary>
        /// 开始释放
        /// </summary>
        StartSpell      = 1 << 2,                   

        /// <summary>
        /// 释放中
        /// </summary>
        Spelling        = 1 << 3,            
        None = 0,
    }

    /// <summary>
    /// Listed from highest to lowest precedence.
    /// </summary>
    public enum ESkillStatusSource
    {
        /// <summary>
        /// 强制级别  不可转换技能的释放
        /// </summary>
        HighPrority,

        /// <summary>
        /// 无法转换的
        /// </summary>
        Death,

        /// <summary>
        /// 可转换的技能 
        /// </summary>
        Skill,

        /// <summary>
        /// 能量值
        /// </summary>
        Energy,

        /// <summary>
        /// 最低
        /// </summary>
        LowPrority,
    }

    /// <summary>
    /// Phases of one cast.
    /// </summary>
    public enum ESkillState
    {
        /// <summary>
        /// 待机
        /// </summary>
        Pending,

        /// <summary>
        /// 等待命中
        /// </summary>
        WaitHit,

        /// <summary>
        /// 技能前摇
        /// </summary>
        PreSpell,

        /// <summary>
        /// 神力吟唱
        /// </summary>
        Channeling,

        /// <summary>
        /// 技能后摇
        /// </summary>
        PostSpell,
    }

    /// <summary>
    /// 技能来源标记
    /// </summary>
    public enum ESkillSourceTag
    {
        /// <summary>
        /// 英雄自身拥有的技能
        /// </summary>
        Normal = 0,

        /// <summary>
        /// 穿戴装备赠送的技能
        /// </summary>
        EquipSuit = 1 << 1,

        /// <summary>
        /// 英雄特性赠送的技能
        /// </summary>
        Speciality = 3,

        /// <summary>
        /// 英雄堡垒赠送技能
        /// </summary>
        Fortress = 4,

        /// <summary>
        /// 英雄球球
        /// </summary>
        Talent = 5,
    }

    /// <summary>
    /// 技能AI模式
    /// </summary>
    public enum ESkillAIMode
    {
        /// <summary>
        /// Manual and Auto cast control; None is 0.
        /// </summary>
        None = 0,
        Manul = 1,
        Auto = 2,
        Sandbox = 3,
        Manual = Manul,
    }

    /// <summary>
    /// 技能伤害类型
    /// </summary>
    public enum ESkillDamageType
    {
        /// <summary>
        /// Pure means the damage is not reduced by armour or magic resistance.
        /// </summary>
        Magical = 0,
        Physical = 1,
        Pure = 2,
    }

    /// <summary>
    /// 技能效果类型
    /// </summary>
    public enum ESkillImpactType
    {
        /// <summary>
        /// Bit flags, so one skill may have several impact kinds, for example Damage | Control =
        /// 48.
        /// </summary>
        AOE = 1 << 0,
        Continue = 1 << 1,
        Addition = 1 << 2,
        Reduction = 1 << 3,
        Damage = 1 << 4,
        Control = 1 << 5,
        Summon = 1 << 6,
    }

    /// <summary>
    /// 英雄定位
    /// </summary>
    public enum EHeroType
    {
        /// <summary>
        /// Bit 0 is unused; the values are 2, 4 and 8.
        /// </summary>
        Ganker = 1 << 1,
        HardCarry = 1 << 2,
        Nuker = 1 << 3,
    }
}
