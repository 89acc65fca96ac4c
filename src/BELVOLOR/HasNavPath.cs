/*
 * Precondition that passes only when the owner has a navigation component and that component
 * reports a current nav path.
 */
namespace BELVOLOR
{
    public class HasNavPath : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            return null != data.Owner.Nav && data.Owner.Nav.HasNavPath();
        }
    }
}
