/*
 * Precondition that passes when the owner's attributes have the Attack ability flag enabled; the
 * flag is read again on every evaluation.
 */
namespace BELVOLOR
{
    public class IsAttackable : MMLib.BehaviorTree.MMPreconditionLeaf
    {
        /// <summary>
        /// 是否可以攻击
        /// </summary>
        public override bool Evaluate(MMLib.BehaviorTree.MMWorkingData workingData)
        {
            AIFrameWorkingData data = workingData as AIFrameWorkingData;
            return data.Owner.Attr.IsEnableAbility(EAbilityFlag.Attack);
        }
    }
}
