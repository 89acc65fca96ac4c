/*
 * Pairs a skill template with the rank at which it unlocks, for display lists.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 技能显示等级详细信息
    /// </summary>
    public class SkillDisplayInfo
    {
        public int UnlockRank;
        public SkillInfoTemplate SkillInfo;
    }
}
