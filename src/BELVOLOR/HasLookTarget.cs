/*
 * Behavior-tree precondition that passes when the owner's rotation IsEqual to the working data's
 * TargetRotation.
 */
namespace BELVOLOR
{
    public class HasLookTarget : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            return data.Owner.Rotation.IsEqual(data.TargetRotation);
        }
    }
}
