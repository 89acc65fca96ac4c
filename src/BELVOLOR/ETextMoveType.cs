using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 飘动方向
    /// </summary>
    public enum ETextMoveType
    {
        /// <summary>
        /// Ordinal values; Hover, Center and Top come after the directional moves.
        /// </summary>
        Up,
        
        Down,
        
        Left    ,
        
        Right,
        
        LeftUp,
        
        RightUp,
        
        LeftDown,
        
        RightDown,
        
        LeftParabola,
        
        RightParaola,

        /// <summary>
        /// 悬浮
        /// </summary>
        Hover,

        /// <summary>
        /// 居中
        /// </summary>
        Center,

        /// <summary>
        /// 头顶
        /// </summary>
        Top,
    }
}
