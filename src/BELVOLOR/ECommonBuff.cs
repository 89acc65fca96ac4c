namespace BELVOLOR
{
    /// <summary>
    /// The value is the buff's table ID itself, not an index, so it must match the table.
    /// </summary>
    public enum ECommonBuff
    {
        /// <summary>
        /// fixer buff: 12002 霸体（时间）
        /// </summary>
        Invulnerable = 12002,
    }
}
