/*
 * Precondition that treats the active skill as cooling down when it is missing, or when
 * IsSkillCanStart returns any code other than Success.
 */
namespace BELVOLOR
{
    public class IsSkillCooldown : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        /// <summary>
        /// 技能是否正在冷却
        /// </summary>
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            BaseSkill skill = data.Owner.Skill.GetSkillBySkillID(data.ActiveSkillID);
            if (null == skill)
                return true;

            return skill.IsSkillCanStart() != ESkillErrorCode.Success;
        }
    }
}
