/*
 * Adds bonus damage after the owner lands a hit. Each active stack adds a rounded share of the
 * hit, and the ratio depends on whether the target has less HP than the caster.
 */
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class BuffCrushGloves : BaseBuff
    {
        public override int OnDealDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            bool bIsLess = target.Attr.HP < caster.Attr.HP;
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

                // Equal HP adds nothing. A target with less HP uses fDamageModifyRatio, and a
                // target with more uses fExtraValue1, the reverse of the burst gloves.
                if (bIsEqual)
                {
                    continue;
                }

                float fRatio = bIsLess ? buffStackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) : buffStackData.GetExtraParam(EStackFloatParam.fExtraValue1);
                // Example: a 150 hit at ratio 0.2 adds 30 for this stack.
                int nAddtiveHurtValue = MathUtility.RoundToInt(nHurtValue * fRatio);
                nAddtiveValue += nAddtiveHurtValue;
            }

            return nAddtiveValue;
        }
    }
}
