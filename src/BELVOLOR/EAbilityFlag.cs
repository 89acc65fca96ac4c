using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 能力标识
    /// </summary>
    public enum EAbilityFlag
    {
        /// <summary>
        /// 移动
        /// </summary>
        Move = 1 << 0,

        /// <summary>
        /// 旋转
        /// </summary>
        Rotate = 1 << 1,

        /// <summary>
        /// 攻击
        /// </summary>
        Attack = 1 << 2,

        /// <summary>
        /// 施法
        /// </summary>
        Skill = 1 << 3,

        /// <summary>
        /// Bits 0..4 make this a bit set, so abilities are combined with | and tested with &amp;.
        /// </summary>
        BeAttack = 1 << 4,

        /// <summary>
        /// 最大数量
        /// </summary>
        Max = 5,  
    }
}
