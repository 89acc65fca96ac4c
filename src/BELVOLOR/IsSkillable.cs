/*
 * Precondition that passes when the owner's attributes have the Skill ability flag enabled.
 */
namespace BELVOLOR
{
    public class IsSkillable : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        /// <summary>
        /// 是否可以释放技能（技能动作）
        /// </summary>
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            return data.Owner.Attr.IsEnableAbility(EAbilityFlag.Skill);
        }
    }
}
