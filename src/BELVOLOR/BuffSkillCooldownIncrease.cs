/*
 * Lengthens skill cooldowns. Each active stack contributes a percentage of the current cooldown
 * plus a flat amount, and the method returns the sum.
 */
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class BuffSkillCooldownIncrease : BaseBuff
    {
        public override int OnModifySkillCooldown(Actor caster, Actor target, int nCurrentCooldown)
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

                float fValueModifyRatio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);
                int nValueModifyCorrect = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
                // Unlike the relief buff, the flat nAttrModifyValue is added for each stack.
                // Example: cooldown 1000 with ratio 0.1 and flat 50 gives 150 per stack, so two
                // stacks return 300.
                int nModifyValue1 = MathUtility.RoundToInt(nCurrentCooldown * fValueModifyRatio);
                nModifyValue += nModifyValue1 + nValueModifyCorrect;
            }

            return nModifyValue;
        }

        public override string ToDescription()
        {
            return "通用-增加CD 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            // Only the ratio appears in the text; the flat part is not shown.
            return $"技能冷却时间增加 {stackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio) * 100}%";
        }
    }
}
