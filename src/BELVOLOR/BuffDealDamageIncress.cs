/*
 * Adds bonus damage to hits the owner deals, depending on the target's HP percentage. For each
 * active stack it compares the target's HP percent with that stack's threshold. If the stack's
 * condition holds, it adds RoundToInt(hit * fDamageModifyRatio). The summed value is returned as
 * extra damage, not as a replacement for the hit.
 */
using UnityEngine;
namespace BELVOLOR
{
    /// <summary>
    /// 增伤Buff(额外伤害增加)
    /// </summary>
    public class BuffDealDamageIncress : BaseBuff
    {
        public override int OnDealDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            // Float division keeps the fraction, so 750 HP of 1000 gives 75.0 rather than an
            // integer 0.
            float fHPPercent = ((float)target.Attr.HP / target.Attr.MaxHP) * 100;
            int extraDamage0 = 0;
            int cnt = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            for (int n = 0; n < cnt; n++)
            {
                BuffStackData stackData = m_BuffStackDataList[n];
                if (stackData.bStop)
                    continue;

                // 判断条件
                bool isinequality = stackData.GetExtraParam(EStackIntParam.nExtraValue1) == 1;
                int statePercent = stackData.GetExtraParam(EStackIntParam.nExtraValue2);
                // With nExtraValue1 == 1 the stack applies only at or above the threshold;
                // otherwise it applies only at or below it. A value exactly equal to the threshold
                // passes both ways. Example: with threshold 50, a target at 30% passes only in the
                // "below" mode.
                if(isinequality)
                {
                    if(fHPPercent < statePercent)
                        continue;
                }
                else
                {
                    if(fHPPercent > statePercent)
                        continue;
                }

                float fRatio = stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
                int damage0 = MathUtility.RoundToInt(nHurtValue * fRatio);
                extraDamage0 += damage0;
            }
            return extraDamage0;
        }

        public override string ToDescription()
        {
            return "通用-额外伤害 效果";
        }
        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("对生命值{0}{1}%的单位造成额外{2}%伤害",
                stackData.GetExtraParam(EStackIntParam.nExtraValue1) == 1 ? "高于" : "低于",
                stackData.GetExtraParam(EStackIntParam.nExtraValue2),
                stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100);
        }
    }
}
