/*
 * Adds bonus damage when the owner hits a target that has the Frozen buff status. Each active
 * stack contributes the hit scaled by its own damage modify ratio. The summed bonus is returned to
 * the caller. Targets without Frozen get 0.
 */
namespace BELVOLOR
{
    /// <summary>
    /// buff(伤害计算类)
    /// 对冰冻状态的目标造成{0}%的剩余生命值伤害
    /// 减1做受技能伤害还是攻击伤害结算
    /// i1*0.01暴击伤害加成
    /// 技能id,打出伤害触发技能
    /// valueIntArray[0] 是否是技能伤害结算
    /// valueIntArray[1] 伤害系数
    /// valueIntArray[2] 是否暴击伤害结算
    /// valueIntArray[3] 暴击伤害系数
    /// valueIntArray[4] 打出伤害触发技能
    /// </summary>

    public class BuffFrozenMastery : BaseBuff
    {
        public override int OnDealDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            if (!target.Attr.IsEnableBuffStatus(EBuffStatus.Frozen))
            {
                return 0;
            }

            // A null stack list counts as zero stacks, so the bonus is 0.
            var count = m_BuffStackDataList?.Count ?? 0;

            var totalHurtValue = 0;
            for (var i = 0; i < count; i++)
            {
                var stackData = m_BuffStackDataList[i];
                // Stopped stacks are skipped but stay in the list.
                if (stackData.bStop)
                {
                    continue;
                }

                var ratio = stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
                // Each stack is rounded on its own. For example, a 333 hit with two stacks at 0.1
                // gives 33 + 33 = 66.
                var iHurt = MathUtility.RoundToInt(nHurtValue * ratio);
                totalHurtValue += iHurt;
            }

            return totalHurtValue;
        }

        public override string ToDescription()
        {
            return "特殊-冰冻掌握 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("对冰冻的目标，造成额外{0}%伤害", (stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100));
        }
    }
}
