using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 位移类型
    /// </summary>
    public enum EDragType
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,

        /// <summary>
        /// 闪现
        /// </summary>
        Blink,

        /// <summary>
        /// 拖动
        /// </summary>
        Drag,

        /// <summary>
        /// 击退
        /// </summary>
        Knockback,

        /// <summary>
        /// 击飞
        /// </summary>
        HitFly,

        /// <summary>
        /// 击飞
        /// </summary>
        Launch,

        /// <summary>
        /// 抛物线
        /// </summary>
        Parabola,
    }

    /// <summary>
    /// 位移覆盖等级
    /// </summary>
    public enum EDragLevel
    {
        /// <summary>
        /// IgnoreImmune lets a displacement override immunity.
        /// </summary>
        None = 0,
        IgnoreImmune = 1,
        CanDoAnything = IgnoreImmune,
    }
}
