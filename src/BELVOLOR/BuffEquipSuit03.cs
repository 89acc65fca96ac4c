/*
 * Outgoing-damage buff that adds extra damage when the target's HP percentage passes each active
 * stack's threshold in that stack's chosen direction.
 */
namespace BELVOLOR
{
    public class BuffEquipSuit03 : BaseBuff
    {
        public override int OnDealDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            float fCurrentPercentHP = (float) target.Attr.HP/target.Attr.MaxHP*100;
            int iCount = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int iAddDamageTotal = 0;
            for (int i = 0; i < iCount; i++)
            {
                BuffStackData stackData = m_BuffStackDataList[i];
                if (stackData.bStop)
                    continue;
                // An nExtraValue1 of 1 means HP at or above the threshold; any other value means
                // at or below it.
                int iCompareType = stackData.GetExtraParam(EStackIntParam.nExtraValue1) == 1 ? 1 : 2;
                int iValue = stackData.GetExtraParam(EStackIntParam.nExtraValue2);
                if ((iCompareType == 1 && fCurrentPercentHP >= iValue) ||
                    (iCompareType == 2 && fCurrentPercentHP <= iValue))
                {
                    float fRatio = stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
                    // For example, a target at 40 of 100 HP with compare type 2, threshold 50,
                    // hurt 200 and ratio 0.2 adds 40.
                    int iModifyValue = MathUtility.RoundToInt(nHurtValue*fRatio);
                    iAddDamageTotal += iModifyValue;
                }
            }

            return iAddDamageTotal;
        }
    }
}
