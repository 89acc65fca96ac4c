using UnityEngine;


namespace BELVOLOR
{
    /// <summary>
    /// 通用特效ID
    /// </summary>
    public enum EEffectID
    {
        /// <summary>
        /// Explicit effect table IDs in the 21001 range.
        /// </summary>
        Teleport_Go = 21001,
        Teleport_Reach = 21002,
        Resurgence = 21003,
        TSSkill = 21004,
    }

    /// <summary>
    /// Max gives the size of the int parameter array.
    /// </summary>
    public enum EEffectIntParam
    {
        /// <summary>
        /// extra value
        /// <summary>
        nExtra1 = 0,

        Max
    }

    public enum EEffectPositionSetupType
    {
        /// <summary>
        /// How a spawned effect's position is chosen.
        /// </summary>
        Default,            //默认
        CPPosition,         //设置到CP上
        TargetPosition,     //设置到目标位置
        BeginPosition,      //起始位置设置到gun0或者创建位置，且忽略CP的Y轴高度
        Projectile,         //设置到投射点（碰撞点）
    }

    /// <summary>
    /// 特效结束行为
    /// </summary>
    public enum EEffectArrangement
    {
        /// <summary>
        /// 折叠，有新内容时折叠之前的
        /// </summary>
        Fold,

        /// <summary>
        /// 平铺，有新内容时原来的保持不变
        /// </summary>
        Tiled,
        Overlay = Fold,
    }

    /// <summary>
    /// 特效行为
    /// </summary>
    public enum EEffectBehaviour
    {
        /// <summary>
        /// A bit flag so more behaviours can be ORed in later.
        /// </summary>
        OnTheGround = 1 << 0,
    }
}
