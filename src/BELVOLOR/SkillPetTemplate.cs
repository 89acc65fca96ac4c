/*
 * Base for pet skills: casting requires IsEnergyEnough(0) on the owner, and the skill coefficient
 * is ExtraParams[0], unscaled.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 宠物技能模板
    /// </summary>
    public class SkillPetTemplate : BaseSkill
    {
        protected override bool CastSpecialCondition()
        {
            return m_Owner.IsEnergyEnough(0);
        }

        protected int GetSkillCoefficient()
        {
            return Config.ExtraParams[0];
        }
    }
}
