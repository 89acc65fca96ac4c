/*
 * Enums for horizontal and vertical bearing slots, where Max equals the member count, plus the
 * value kinds.
 */
#region 点位
public enum EBearingH
{
    Leftmost,
    Left,
    Middle,
    Right,
    Rightmost,
    Max,
}

public enum EBearingV
{
    Top,
    Bottom,
    Max,
}
#endregion

#region 英雄属性变化索引
public enum EValueType
{
    None,
    Int32, 
    FLOAT
}
#endregion
