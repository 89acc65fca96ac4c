/*
 * Shortens skill cooldowns by each active stack's percentage of the current cooldown, summing the
 * shares and returning the total negated.
 */
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class BuffSkillCooldownRelief : BaseBuff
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
                // Each stack rounds its own share before summing, and no flat amount is used.
                // Example: cooldown 2000 with stacks at 0.1 and 0.05 gives 200 + 100.
                int nModifyValue1 = MathUtility.RoundToInt(nCurrentCooldown * fValueModifyRatio);
                nModifyValue += nModifyValue1;
            }

            // Negated so a positive ratio shortens the cooldown: 300 is returned as -300. A
            // negative ratio would lengthen it instead.
            return -nModifyValue;
        }

        public override string ToDescription()
        {
            return "通用-减少CD 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return $"技能冷却时间减少 {stackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio) * 100}%";
        }
    }
}
