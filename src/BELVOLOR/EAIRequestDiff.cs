namespace BELVOLOR
{
    /// <summary>
    /// Classifies how a new AI request differs from the previous one.
    /// </summary>
    public enum EAIRequestDiff
    {
        /// <summary>
        /// 和上一次相同
        /// </summary>
        Same,

        /// <summary>
        /// 拖拽的目的地
        /// </summary>
        Drag,

        /// <summary>
        /// 主动技的攻击目标
        /// </summary>
        Target,

        /// <summary>
        /// 主动技ID
        /// </summary>
        ActiveSkillID,

        /// <summary>
        /// 变身战士
        /// </summary>
        Transform,
        /// <summary>
        /// 参数类型不同
        /// </summary>
        Other,

        /// <summary>
        /// 坐标
        /// </summary>
        Point,
        Nothing = Same,
    }
}
