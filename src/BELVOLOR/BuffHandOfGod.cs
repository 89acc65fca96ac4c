/*
 * Supplies a final skill-cost value read from the buff's stacks.
 */
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class BuffHandOfGod : BaseBuff
    {
        public override int OnModifySkillCostFinal(Actor caster, Actor target, int nCurrentValue)
        {
            int nStackBuffCount = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int nModifyValue = 0;

            for (int i = 0; i < nStackBuffCount; i++)
            {
                BuffStackData buffStackData = m_BuffStackDataList[i];
                if (buffStackData.bStop)
                {
                    continue;
                }

                // Each active stack overwrites the value instead of adding to it, so the last
                // non-stopped stack in list order wins. With no active stacks the result is 0.
                nModifyValue = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
            }

            return nModifyValue;
        }
    }
}
