/*
 * Precondition that returns the working data's IsDraging flag as it stands, without checking the
 * owner.
 */
namespace BELVOLOR
{
    public class IsDraging : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        /// <summary>
        /// 是否处于被拖拉的状态
        /// </summary>
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            return data.IsDraging;
        }
    }
}
