/*
 * Adds extra damage to the owner's normal attacks, whether critical or not, and returns 0 for
 * every other hurt source. Each non-stopped stack contributes RoundToInt(hit *
 * fDamageModifyRatio), and the contributions are summed, so stacks add linearly rather than
 * compounding.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 增伤Buff(额外伤害增加)
    /// </summary>
    public class BuffDealDamageIncressAttack : BaseBuff
    {
        public override int OnDealDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            if (hurtBy != EHurtBy.AttackCrit && hurtBy != EHurtBy.Attack)
                return 0;

            int cnt = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int extraDamage0 = 0;
            for (int n = 0; n < cnt; n++)
            {
                BuffStackData stackData = m_BuffStackDataList[n];
                if (stackData.bStop)
                    continue;

                float fRatio = stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
                // Rounding happens per stack. Two stacks of 0.14 on a 10-damage hit give 1 + 1 =
                // 2, whereas a single 0.28 stack gives 3.
                int damage0 = MathUtility.RoundToInt(nHurtValue * fRatio);
                extraDamage0 += damage0;
            }
            return extraDamage0;
        }

        public override string ToDescription()
        {
            return "特殊-普攻额外伤害 效果";
        }
        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("[普攻]造成额外{0}%伤害",
                stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100);
        }
    }
}
