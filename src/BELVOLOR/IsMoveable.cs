/*
 * Precondition that passes when the owner's attributes have the Move ability flag enabled.
 */
namespace BELVOLOR
{
    public class IsMoveable : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            return data.Owner.Attr.IsEnableAbility(EAbilityFlag.Move);
        }
    }
}
