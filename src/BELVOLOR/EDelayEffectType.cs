namespace BELVOLOR
{
    /// <summary>
    /// 延时器类型
    /// <summary>
    public enum EDelayEffectType
    {
        /// <summary>
        /// 特附于Actor
        /// <summary>
        Target = 0,

        /// <summary>
        /// 附特于Grid
        /// <summary>
        TargetPosition,

        /// <summary>
        /// 起始坐标指向目标
        /// <summary>
        BeginAndTarget
    }
}
