/*
 * Cooldown buff: each active stack cuts its fAttrModifyRatio share of the cooldown, and the sum is
 * returned negated.
 */
namespace BELVOLOR
{
    public class BuffEquipSuit01 : BaseBuff
    {
        public override int OnModifySkillCooldown(Actor caster, Actor target, int nCurrentCooldown)
        {
            int iCount = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int iDecreaseValue = 0;
            for (int i = 0; i < iCount; i++)
            {
                BuffStackData stackData = m_BuffStackDataList[i];
                if (stackData.bStop)
                    continue;
                float fRatio = stackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);
                int iDecreaseValue2 = MathUtility.RoundToInt(nCurrentCooldown*fRatio);
                iDecreaseValue += iDecreaseValue2;
            }

            // For example, cooldown 10000 with stacks at 0.1 and 0.05 gives 1000 + 500, returned
            // as -1500; stopped stacks add nothing.
            return -iDecreaseValue;
        }
    }
}
