/*
 * Precondition that passes only when the skill named by ActiveSkillID exists on the owner and is
 * the same object as the owner's CurrentSkill.
 */
namespace BELVOLOR
{
    public class IsCurrentSkillPhase : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            BaseSkill skill = data.Owner.Skill.GetSkillBySkillID(data.ActiveSkillID);
            if (null == skill)
                return false;

            return skill == data.Owner.Skill.CurrentSkill;
        }
    }
}
