/*
 * Lowers heals the owner casts by returning a negative adjustment. The sum over active stacks of
 * RoundToInt(heal * fHealModifyRatio) is negated before it is returned.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 治疗削减 Buff
    /// </summary>
    public class BuffDealHealRelief : BaseBuff
    {
        public override int OnModifyCasterAddHP(Actor caster, Actor target, int nCurrentAddHP, EHurtType hurtType)
        {
            int cnt = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int extraHeal = 0;
            for (int n = 0; n < cnt; n++)
            {
                BuffStackData stackData = m_BuffStackDataList[n];
                if (stackData.bStop)
                    continue;

                float fRatio = stackData.GetExtraParam(EStackFloatParam.fHealModifyRatio);
                int heal = MathUtility.RoundToInt(nCurrentAddHP * fRatio);
                extraHeal += heal;
            }
            // The value is negated so that positive configured ratios shrink the heal. Example: a
            // 400 heal with a 0.25 stack returns -100.
            return -extraHeal;
        }

        public override string ToDescription()
        {
            return "通用-治疗能力减少 效果";
        }
        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("对别人治疗效果减少 {0}%", stackData.GetExtraParam(EStackFloatParam.fHealModifyRatio) * 100);
        }
    }
}
