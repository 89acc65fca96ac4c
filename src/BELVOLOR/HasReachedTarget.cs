/*
 * Precondition that compares the owner's position with the working data's TargetPos. It passes
 * only when the two TrueSync vectors are exactly equal, with no distance tolerance.
 */
namespace BELVOLOR
{
    public class HasReachedTarget : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            TrueSync.TSVector3 position = data.Owner.Position;
            TrueSync.TSVector3 targetposition = data.TargetPos;
            return (position == targetposition);
        }
    }
}
