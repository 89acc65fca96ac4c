using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 格子状态
    /// <summary>
    public enum GridState
    {
        /// <summary>
        /// 阻挡
        /// <summary>
        Blocked = 0,

        /// <summary>
        /// 可行走
        /// <summary>
        Traversable = 1,
    }

}
