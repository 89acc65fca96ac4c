/*
 * Precondition that returns, unchanged, the IsSkillOrder flag of the owner's AI, read through the
 * frame working data.
 */
namespace BELVOLOR
{
    public class HasSkillOrder : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            return data.Owner.AI.IsSkillOrder;
        }
    }
}
