/*
 * Precondition that passes when the owner's skill component returns a non-null normal-attack
 * skill.
 */
namespace BELVOLOR
{
    public class HasNormalAttack : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            return null != data.Owner.Skill.GetNormalAttack();
        }
    }
}
