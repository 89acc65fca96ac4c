/*
 * Incoming-damage buff that reduces damage while the victim's HP percentage is at or below each
 * active stack's threshold.
 */
namespace BELVOLOR
{
    public class BuffEquipSuit04 : BaseBuff
    {
        public override TakeDamageOutput OnTakeDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            float fCurrentPercentHP = (float) target.Attr.HP/target.Attr.MaxHP*100;
            int iCount = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int iDecreaseValue = 0;
            for (int i = 0; i < iCount; i++)
            {
                BuffStackData stackData = m_BuffStackDataList[i];
                if (stackData.bStop)
                    continue;
                int iCompareValue = stackData.GetExtraParam(EStackIntParam.nExtraValue1);
                // For example, 20 of 100 HP against threshold 30 matches, so hurt 500 with ratio
                // 0.1 is reduced by 50, written as -50.
                if (fCurrentPercentHP <= iCompareValue)
                {
                    float fRatio = stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
                    int iModifyValue = MathUtility.RoundToInt(nHurtValue*fRatio);
                    iDecreaseValue += iModifyValue;
                }
            }

            m_CacheTakeDamageOutput.MixedType = Config.MixedType;
            m_CacheTakeDamageOutput.nMixedPriority = Config.MixedPriority;
            m_CacheTakeDamageOutput.nDamageModifyValue = -iDecreaseValue;
            // The same cached output object is reused on every call, so callers must read it
            // before the next call.
            return m_CacheTakeDamageOutput;
        }
    }
}
