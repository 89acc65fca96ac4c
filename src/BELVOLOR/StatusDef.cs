using UnityEngine;


namespace BELVOLOR
{
    /// <summary>
    /// Bit positions for EBuffStatus: each value N here becomes the flag 1 &lt;&lt; N.
    /// </summary>
    public enum EBuffStatusMask
    {
        /// <summary>
        /// Order matters, since inserting a member shifts every later bit and changes stored status
        /// masks.
        /// </summary>
        AttackImmune,
        ControllImmune,
        MagicImmune,
        Invisible,
        Invulnerable,
        Muted,
        EvadeDisable,
        PassivesDisable,
        Blind,
        Frozen,
        Rooted,
        Silenced,
        Stunned,
        CommandRestricted,
        Disarmed,
        Cominated,
        Flying,
        Hexed,
        Nightmared,
        MarkDeepSea,
        Taunt,
        Debuff,
        FrozenImmune,
        RootedImmune,
        SilencedImmnue,
        StunnedImmune,
        TauntImmune,


        /// <summary>
        /// Max counts the bits, 27 at present; an int holds at most 31 positive flag bits.
        /// </summary>
        Max
    }

    /// <summary>
    /// Flag values derived from EBuffStatusMask; for example Rooted is 1 &lt;&lt; 10 = 1024, and
    /// statuses combine with |.
    /// </summary>
    public enum EBuffStatus
    {
        /// <summary>
        /// fixer:1001 伤害免疫
        /// </summary>
        AttackImmune = 1 << (int)EBuffStatusMask.AttackImmune,

        /// <summary>
        /// fixer:1002 控制免疫
        /// </summary>
        ControllImmune = 1 << (int)EBuffStatusMask.ControllImmune,

        /// <summary>
        /// fixer:1003 魔法免疫
        /// </summary>
        MagicImmune = 1 << (int)EBuffStatusMask.MagicImmune,

        /// <summary>
        /// fixer:1004 隐身
        /// </summary>
        Invisible = 1 << (int)EBuffStatusMask.Invisible,

        /// <summary>
        /// fixer:1005 无敌
        /// </summary>
        Invulnerable = 1 << (int)EBuffStatusMask.Invulnerable,

        /// <summary>
        /// fixer:1006 沉默
        /// </summary>
        Muted = 1 << (int)EBuffStatusMask.Muted,

        /// <summary>
        /// fixer:1007 闪避失效
        /// </summary>
        EvadeDisable = 1 << (int)EBuffStatusMask.EvadeDisable,

        /// <summary>
        /// fixer:1008 被动技能失效
        /// </summary>
        PassivesDisable = 1 << (int)EBuffStatusMask.PassivesDisable,

        /// <summary>
        /// fixer:1009 致盲
        /// </summary>
        Blind = 1 << (int)EBuffStatusMask.Blind,

        /// <summary>
        /// fixer:1010 冰冻
        /// </summary>
        Frozen = 1 << (int)EBuffStatusMask.Frozen,

        /// <summary>
        /// fixer:1011 定身
        /// </summary>
        Rooted = 1 << (int)EBuffStatusMask.Rooted,

        /// <summary>
        /// fixer:1012 缴械
        /// </summary>
        Silenced = 1 << (int)EBuffStatusMask.Silenced,

        /// <summary>
        /// fixer:1013 眩晕
        /// </summary>
        Stunned = 1 << (int)EBuffStatusMask.Stunned,

        /// <summary>
        /// CommandRestricted = 1 &lt;&lt; 13 = 8192.
        /// </summary>
        CommandRestricted = 1 << (int)EBuffStatusMask.CommandRestricted,

        /// <summary>
        /// fixer:1015 无武器
        /// </summary>
        Disarmed = 1 << (int)EBuffStatusMask.Disarmed,

        /// <summary>
        /// fixer:1016 魅惑
        /// </summary>
        Cominated = 1 << (int)EBuffStatusMask.Cominated,

        /// <summary>
        /// fixer:1017 飞行
        /// </summary>
        Flying = 1 << (int)EBuffStatusMask.Flying,

        /// <summary>
        /// fixer:1018 妖术
        /// </summary>
        Hexed = 1 << (int)EBuffStatusMask.Hexed,

        /// <summary>
        /// Nightmared and MarkDeepSea have no fixer codes of their own, unlike their neighbours.
        /// </summary>
        Nightmared = 1 << (int)EBuffStatusMask.Nightmared,

        MarkDeepSea = 1 << (int)EBuffStatusMask.MarkDeepSea,

        /// <summary>
        /// fixer:1019 嘲讽
        /// </summary>
        Taunt = 1 << (int)EBuffStatusMask.Taunt,

        /// <summary>
        /// fixer:1020 不利状态
        /// </summary>
        Debuff = 1 << (int)EBuffStatusMask.Debuff,

        /// <summary>
        /// 给不能被冰冻的怪物共用一个BUFF
        /// </summary>
        FrozenImmune = 1 << (int)EBuffStatusMask.FrozenImmune,
        /// <summary>
        /// The immunity flags sit at bits 23..26, for example TauntImmune = 1 &lt;&lt; 26 =
        /// 67108864.
        /// </summary>
        RootedImmune = 1 << (int)EBuffStatusMask.RootedImmune,
        SilencedImmnue = 1 << (int)EBuffStatusMask.SilencedImmnue,
        StunnedImmune = 1 << (int)EBuffStatusMask.StunnedImmune,
        TauntImmune = 1 << (int)EBuffStatusMask.TauntImmune,
        SelfDestruction = 1 << 27, Nausea = 1 << 28, RangeHurtValue = 1 << 29, Feared = 1 << 30,
        None = 0, Max = (int)EBuffStatusMask.Max, Stun = Stunned, Lurk = Invisible, Bati = ControllImmune,
    }
}
