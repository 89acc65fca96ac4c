using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 死亡状态
    /// </summary>
    public enum EDeathState
    {
        /// <summary>
        /// 未消亡
        /// </summary>
        Pending,

        /// <summary>
        /// 动画时间
        /// </summary>
        Animation,

        /// <summary>
        /// 消融时间
        /// </summary>
        Ablation,

        /// <summary>
        /// 重生
        /// </summary>
        Reborn,

        /// <summary>
        /// 死亡
        /// </summary>
        Death,
    }
}
