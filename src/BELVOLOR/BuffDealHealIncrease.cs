/*
 * Raises heals the owner casts. OnModifyCasterAddHP returns the extra HP to add, computed as the
 * sum over active stacks of RoundToInt(heal * fHealModifyRatio). Stopped stacks and an empty list
 * contribute nothing.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 治疗增幅 Buff
    /// </summary>
    public class BuffDealHealIncrease : BaseBuff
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
                // Example: a 400 heal with stacks of 0.1 and 0.2 returns 40 + 80 = 120.
                int heal = MathUtility.RoundToInt(nCurrentAddHP * fRatio);
                extraHeal += heal;
            }
            return extraHeal;
        }

        public override string ToDescription()
        {
            return "通用-治疗能力增加 效果";
        }
        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("对别人治疗效果增加 {0}%", stackData.GetExtraParam(EStackFloatParam.fHealModifyRatio) * 100);
        }
    }
}
