/*
 * Unit selection enums: which unit kinds and teams a selection covers, flag filters on candidates,
 * the priority used to rank them, and protection filters. EUnitTargetType and EUnitTargetFlags are
 * bit sets. ESelectPriority is a plain sequence whose long alias list puts a second set of names
 * on the same values, so an alias and its target are the same value everywhere.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 单位类型
    /// </summary>
    public enum EUnitTargetType
    {
        /// <summary>
        /// Kinds are single bits (1, 2, 4, 8, 16, 32) and can be combined with OR. For example,
        /// Hero | Pet is 9.
        /// </summary>
        Hero        = 1,      //英雄类型
        Monster     = 2,      //怪物类型
        Invoked     = 4,      //被召唤
        Pet         = 8,      //宠物类型
        Virtual     = 16,     //虚拟单位
        Building    = 32,
        /// <summary>
        /// Aliases share values, so a bit test for Creep or Normal matches Monster, and a test for
        /// Summon or Child matches Invoked.
        /// </summary>
        Character = Hero, Leader = Hero, Creep = Monster, Normal = Monster, Summon = Invoked, Child = Invoked,
        /// <summary>
        /// All is 7 (1 | 2 | 4). It leaves out Pet (8), Virtual (16) and Building (32), so those
        /// must be added with OR to be included.
        /// </summary>
        All = Hero | Monster | Invoked,
    }

    /// <summary>
    /// 阵营类型
    /// </summary>
    public enum EUnitTargetTeam
    {
        /// <summary>
        /// Enemy is 0, so an unset team field means enemies.
        /// </summary>
        Enemy,
        Friendly,
        Both,
    }

    /// <summary>
    /// Flag
    /// </summary>
    public enum EUnitTargetFlags
    {
        /// <summary>
        /// None is 0. Dead is bit 1 and Buff is bit 2, so both together make 3.
        /// </summary>
        None = 0,
        Dead = 1 << 0,      //死亡
        Buff = 1 << 1,      //可以拥有Buff的
    }


    /// <summary>
    /// 选取优先级
    /// </summary>
    public enum ESelectPriority
    {
        #region Global

        /// <summary>
        /// Values count up from 0 in declaration order: DistanceLow is 0, Random is 4 and
        /// PhyAttackHigh is 20. Inserting a member shifts every later value and its aliases.
        /// </summary>
        DistanceLow,
        DistanceHigh,
        HPLow,
        HPHigh,
        Random,
        ArmourLow,
        ArmourHigh,
        MagicResistLow,
        MagicResistHigh,
        AttackLow,
        AttackHigh,
        MagicAttackLow,
        MagicAttackHigh,
        /// <summary>
        /// Attacking is 13, Self is 14 and Normal is 15.
        /// </summary>
        Attacking,
        Self,
        Normal,
        HPPercentLow,
        HPPercentHigh,
        AngleLow,

        PhyAttackLow,
        PhyAttackHigh,

        #endregion

        #region System

        //仅供系统使用（优先级不考虑嘲讽，只AI系统中使用）
        SysArmourLow,
        /// <summary>
        /// The system block runs from SysArmourLow (21) and SysArmourHigh (22) up to SysAttackHigh
        /// (30).
        /// </summary>
        SysArmourHigh,
        SysMagicResistLow,
        SysMagicResistHigh,
        SysPhyAttackLow,
        SysPhyAttackHigh,
        SysMagicAttackLow,
        SysMagicAttackHigh,
        SysAttackLow,
        SysAttackHigh,
        #endregion

        // names SelectFliterFactory registers the comparers under
        eSelectPriority_Distance = DistanceLow, eSelectPriority_DistanceFar = DistanceHigh, eSelectPriority_HpLow = HPLow, eSelectPriority_HpHigh = HPHigh, eSelectPriority_Random = Random,
        /// <summary>
        /// The aliases keep their own spellings, such as eSelectPriority_AromrLow and
        /// eSelectPriority_AtromrHigh, so search for them exactly as written.
        /// </summary>
        eSelectPriority_AromrLow = ArmourLow, eSelectPriority_AtromrHigh = ArmourHigh, eSelectPriority_MagicalResistLow = MagicResistLow, eSelectPriority_MagicResistHigh = MagicResistHigh,
        eSelectPriority_AttackLow = AttackLow, eSelectPriority_AttackHigh = AttackHigh, eSelectPriority_MagicAttackLow = MagicAttackLow, eSelectPriority_MagicAttackHigh = MagicAttackHigh,
        /// <summary>
        /// eSelectPriority_NearTarget aliases Attacking (13), and eSelectPriority_Angle on the next
        /// line aliases AngleLow (18).
        /// </summary>
        eSelectPriority_NearTarget = Attacking, eSelectPriority_Self = Self, eSelectPriority_Noraml = Normal, eSelectPriority_HPPercentLow = HPPercentLow, eSelectPriority_HPPercentHigh = HPPercentHigh,
        eSelectPriority_Angle = AngleLow, eSelectPriority_NoramlAttackLow = PhyAttackLow, eSelectPriority_NoramlAttackHigh = PhyAttackHigh,
        /// <summary>
        /// The Sys aliases map one for one onto the system block, values 21 to 30.
        /// </summary>
        eSelectPriority_Sys_AromrLow = SysArmourLow, eSelectPriority_Sys_AromrHigh = SysArmourHigh, eSelectPriority_Sys_MagicalResistLow = SysMagicResistLow, eSelectPriority_Sys_MagicResistHigh = SysMagicResistHigh,
        eSelectPriority_Sys_NoramlAttackLow = SysPhyAttackLow, eSelectPriority_Sys_NoramlAttackHigh = SysPhyAttackHigh, eSelectPriority_Sys_MagicAttackLow = SysMagicAttackLow, eSelectPriority_Sys_MagicAttackHigh = SysMagicAttackHigh,
        eSelectPriority_Sys_AttackLow = SysAttackLow, eSelectPriority_Sys_AttackHigh = SysAttackHigh,
    };

    /// <summary>
    /// 选择过滤
    /// <summary>
    public enum ESelectFliter
    {
        /// <summary>
        /// 无
        /// <summary>
        None = 0,

        /// <summary>
        /// 永久友方保护
        /// <summary>
        Ignore_BeAttack_Friend = 1,

        /// <summary>
        /// 永久敌对保护
        /// <summary>
        Ignore_BeAttack_Enemy,
    }
}
