/*
 * Precondition that passes when the owner's attributes have the Rotate ability flag enabled.
 */
namespace BELVOLOR
{
    public class IsRotatable : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            return data.Owner.Attr.IsEnableAbility(EAbilityFlag.Rotate);
        }
    }
}
