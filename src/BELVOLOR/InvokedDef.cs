/*
 * Summon enums: single-bit tags, the summon kind, and the state steps of dark minions from
 * Pengding (0) to Death (6).
 */
namespace BELVOLOR
{
    /// <summary>
    /// 召唤物标记
    /// </summary>
    public enum EInvokedTag
    {
        /// <summary>
        /// Tags are the bits 1, 2 and 4, so they can be combined with OR; for example Tag1 | Tag3
        /// is 5.
        /// </summary>
        Tag1 = 1 << 0,
        Tag2 = 1 << 1,
        Tag3 = 1 << 2,
    }

    /// <summary>
    /// 召唤物类型
    /// </summary>
    public enum EInvokedType
    {
        /// <summary>
        /// All is 2, a separate value rather than a combination of Invoked (0) and Avatar (1).
        /// </summary>
        Invoked = 0,
        Avatar = 1,
        All = 2,
    }

    /// <summary>
    /// 黑暗仆从状态
    /// </summary>
    public enum EDarkMinionsState
    {
        Pengding = 0,
        Acquiring = 1,
        TargetAcquired = 2,
        Returning = 3,
        Hit = 4,
        End = 5,
        Death = 6,
    }
}
