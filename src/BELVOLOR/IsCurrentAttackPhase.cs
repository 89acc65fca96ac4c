/*
 * Precondition that returns the working data's bAttacking flag; it reads no skill or timing state
 * itself.
 */
namespace BELVOLOR
{
    public class IsCurrentAttackPhase : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        /// <summary>
        /// 当前是否正处于攻击动作的播放段，因为攻击动作会分为前摇、中段、后摇三部分。
        /// </summary>
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            return data.bAttacking;
        }
    }
}
