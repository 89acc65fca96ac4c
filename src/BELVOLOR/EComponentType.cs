/*
 * Actor component kinds with explicit contiguous values from 0 (Skill) to 6 (Nav).
 */
namespace BELVOLOR
{
    /// <summary>
    /// 组件类型
    /// </summary>
    public enum EComponentType
    {
        Skill = 0,
        Drag = 1,
        Buff = 2,
        Attr = 3,
        AI = 4,
        Death = 5,
        Nav = 6,
    }
}
