/*
 * Precondition that passes while the owner's attributes report a control status through
 * HasControlStatus.
 */
namespace BELVOLOR
{
    public class IsBeControlState : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            return data.Owner.Attr.HasControlStatus();
        }
    }
}
