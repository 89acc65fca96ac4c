using UnityEngine;


namespace BELVOLOR
{
    /// <summary>
    /// None is 0, so an unset field means no mixing.
    /// </summary>
    public enum EBuffMixedType
    {
        None,
        OverlayHigh,
        Sequence,                   //按顺序覆盖
    }

    /// <summary>
    /// Members are ordinal (0..3), so a stored config value depends on the order they are declared
    /// in.
    /// </summary>
    public enum EBuffOverlay
    {
        /// <summary>
        /// 忽略
        /// </summary>
        Ignore,

        /// <summary>
        /// 重叠
        /// </summary>
        Overlay,

        /// <summary>
        /// 刷新时间
        /// </summary>
        RTime,

        /// <summary>
        /// 层数满时刷新持续时间
        /// </summary>
        MStackMImpactSTime,
    }

    /// <summary>
    /// 操作状态
    /// </summary>
    public enum EBuffOperatingStatus
    { 
        /// <summary>
        /// Deactive is 0, the default state.
        /// </summary>
        Deactive,
        ActivePre,
        Active,
        None = Deactive,
    }

    /// <summary>
    /// 事件类型
    /// </summary>
    public enum EBuffEvent
    {
        /// <summary>
        /// The only event kind so far; its value is 0.
        /// </summary>
        ShieldBroken,                             //护盾被打破
        ShildBroken = ShieldBroken,
        BuffLifeTimeOver,
        OnHitUnit,
    }

    /// <summary>
    /// 触发类型
    /// </summary>
    public enum EBuffFxTriggerType
    {
        /// <summary>
        /// 0 triggers once at the first stack; 1 triggers for all the stacks together.
        /// </summary>
        FirstStack, //第一层触发一次
        Mannul,     //堆叠一起触发
    }

    /// <summary>
    /// 驱散等级
    /// </summary>
    public enum EDispelType
    {
        /// <summary>
        /// 普通驱散
        /// </summary>
        Basic,

        /// <summary>
        /// 强驱散
        /// </summary>
        Strong,

        /// <summary>
        /// 无法驱散
        /// </summary>
        Never,
    }

    /// <summary>
    /// 忽略BUFF的原因
    /// </summary>
    public enum EIgnoreBuffReason
    {
        /// <summary>
        /// 没有原因
        /// </summary>
        None,

        /// <summary>
        /// 免疫
        /// </summary>
        Immune,

        /// <summary>
        /// 无敌
        /// </summary>
        Invincible,
    }
}
