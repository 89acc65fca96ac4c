/*
 * Precondition that returns the owner skill component's IsSkillControlTransform flag, read on
 * every evaluation.
 */
namespace BELVOLOR
{
    public class IsSkillControlTransform : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            return data.Owner.Skill.IsSkillControlTransform;
        }
    }
}
