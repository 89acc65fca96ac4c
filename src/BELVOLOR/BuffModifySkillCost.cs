/*
 * Computes a skill-cost adjustment from the buff's active stacks. Each stack combines a percentage
 * of the current cost with a flat amount, and the per-stack results are summed.
 */
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class BuffModifySkillCost : BaseBuff
    {
        public override int OnModifySkillCost(Actor caster, Actor target, int nCurrentValue)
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

                int nValueModifyCorrect = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
                // The ratio goes through Round2Float before it scales the cost.
                float fValueModifyRatio = MathUtility.Round2Float(buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio));
                // Example: a cost of 50 with ratio 0.2 and flat -3 gives 10 - 3 = 7 for this
                // stack.
                int nModifyValue1 = MathUtility.RoundToInt(nCurrentValue * fValueModifyRatio) + nValueModifyCorrect;
                nModifyValue += nModifyValue1;
            }

            return nModifyValue;
        }
    }
}
