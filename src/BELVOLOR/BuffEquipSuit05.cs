/*
 * Healing buff: each active stack adds its fExtraValue1 share of the caster's heal, and only the
 * increase is returned.
 */
namespace BELVOLOR
{
    public class BuffEquipSuit05 : BaseBuff
    {
        public override int OnModifyCasterAddHP(Actor caster, Actor target, int nCurrentAddHP, EHurtType hurtType)
        {
            int iCount = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int iIncreaseValue = 0;
            for (int i = 0; i < iCount; i++)
            {
                BuffStackData stackData = m_BuffStackDataList[i];
                if (stackData.bStop)
                    continue;
                float fRatio = stackData.GetExtraParam(EStackFloatParam.fExtraValue1);
                // For example, a 200 heal with one stack at 0.15 adds 30.
                int iIncreaseValue2 = MathUtility.RoundToInt(nCurrentAddHP*fRatio);
                iIncreaseValue += iIncreaseValue2;
            }

            return iIncreaseValue;
        }
    }
}
