/*
 * Skill info exposes its config, and the config gives the skill's ID and cast range.
 */
namespace BELVOLOR
{
    public partial interface ISkillInfo
    {
        ISkillConfig Config { get; }
    }

    public interface ISkillConfig
    {
        int SkillID { get; }

        /// <summary>
        /// 施法范围
        /// </summary>
        float Range { get; }
    }
}
