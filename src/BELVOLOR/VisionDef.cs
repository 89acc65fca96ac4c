namespace BELVOLOR
{
    /// <summary>
    /// 移动类型
    /// <summary>
    public enum EMoveType
    {
        /// <summary>
        /// Movement modes; WaitNav holds until a path is ready.
        /// </summary>
        Move,       //移动
        Nav,        //寻路
        Follow,     //跟随
        FightNav,   //战斗寻路
        WaitNav,    //等待导航准备好路径
    }

    /// <summary>
    /// 添加镜头的结果
    /// <summary>
    public enum EAddCloseupResult
    {
        /// <summary>
        /// Success is 0, so any non-zero value means the closeup was not newly added.
        /// </summary>
        Success = 0,

        Existed,

        Failure,

        /// <summary>
        /// 没什么影响、忽略
        /// <summary>
        Other,
    }

    /// <summary>
    /// 移除镜头的结果
    /// <summary>
    public enum ERemoveCloseupResult
    {
        /// <summary>
        /// Success is 0, as in the add result.
        /// </summary>
        Success = 0,

        Failure,

        /// <summary>
        /// 没什么影响、忽略
        /// <summary>
        Other,
    }
}
