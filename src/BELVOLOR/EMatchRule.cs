/*
 * Matching rules by stage range or map group. StageRange is an alias equal to MinMaxStage, which
 * is 0.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 匹配规则
    /// </summary>
    public enum EMatchRule
    {
        MinMaxStage = 0,
        MapGroupID = 1,
        StageRange = MinMaxStage,
    }
}
