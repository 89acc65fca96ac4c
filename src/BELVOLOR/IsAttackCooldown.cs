/*
 * Precondition that is true while the normal attack is still cooling down.
 */
namespace BELVOLOR
{
    public class IsAttackCooldown : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        /// <summary>
        /// 普通攻击是否正在冷却
        /// </summary>
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            // Example: nFrameTime 130, nLastAttackTime 100 and attack time 50 give 30 < 50, so the
            // attack is still cooling down.
            return data.nFrameTime - data.nLastAttackTime < data.Owner.Attr.GetAttackTime();
        }
    }
}
