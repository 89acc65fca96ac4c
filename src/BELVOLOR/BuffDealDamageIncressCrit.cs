/*
 * Adds extra damage only to critical hits from attacks or skills; the switch returns 0 for every
 * other hurt source before any stack is read. Each active stack adds RoundToInt(hit *
 * fDamageModifyRatio), and the results are summed into the returned extra amount.
 */
using UnityEngine;
namespace BELVOLOR
{
    /// <summary>
    /// 增伤Buff(额外伤害增加)
    /// </summary>
    public class BuffDealDamageIncressCrit : BaseBuff
    {
        public override int OnDealDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            // Both crit cases fall through to break and continue to the stack loop. Supporting
            // another crit source means adding a case label here.
            switch (hurtBy)
            {
                case EHurtBy.AttackCrit:
                case EHurtBy.SkillCrit:
                    break;
                default:
                    return 0;
            }
            int cnt = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int extraDamage0 = 0;
            for (int n = 0; n < cnt; n++)
            {
                BuffStackData stackData = m_BuffStackDataList[n];
                if (stackData.bStop)
                    continue;

                float fRatio = stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
                int damage0 = MathUtility.RoundToInt(nHurtValue * fRatio);
                extraDamage0 += damage0;
            }
            return extraDamage0;
        }

        public override string ToDescription()
        {
            return "特殊-暴击额外伤害 效果";
        }
        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("[暴击伤害]造成额外{0}%伤害",
                stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100);
        }
    }
}
