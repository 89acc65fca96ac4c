/*
 * Adds bonus damage after the owner lands a hit, choosing a per-stack ratio by comparing the
 * target's HP with the caster's. Each active stack adds its own rounded share, and the method
 * returns the sum of those shares.
 */
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class BuffBurstGloves : BaseBuff
    {
        public override int OnDealDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            bool bIsMore = target.Attr.HP > caster.Attr.HP;
            bool bIsEqual = target.Attr.HP == caster.Attr.HP;

            int nStackBuffCount = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int nAddtiveValue = 0;
            for (int i = 0; i < nStackBuffCount; i++)
            {
                BuffStackData buffStackData = m_BuffStackDataList[i];
                if (buffStackData.bStop)
                {
                    continue;
                }

                // Equal HP adds nothing from any stack. A target with more HP uses
                // fDamageModifyRatio, and a target with less uses fExtraValue1.
                if (bIsEqual)
                {
                    continue;
                }

                float fRatio = bIsMore ? buffStackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) : buffStackData.GetExtraParam(EStackFloatParam.fExtraValue1);
                // Example: a 200 hit at ratio 0.15 adds 30 per stack, so two active stacks return
                // 60.
                int nAddtiveHurtValue = MathUtility.RoundToInt(nHurtValue * fRatio);
                nAddtiveValue += nAddtiveHurtValue;
            }

            return nAddtiveValue;
        }
    }
}
