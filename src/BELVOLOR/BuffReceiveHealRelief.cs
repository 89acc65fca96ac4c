/*
 * Lowers healing the owner receives. For each active stack, the incoming heal × its heal modify
 * ratio is rounded and added up. The total is returned negated, as HP to take off the heal.
 * Stopped stacks are ignored.
 */
namespace BELVOLOR
{
    /// <summary>
    /// buff（治疗减少类）
    /// 治疗减少
    /// a0 治疗减少系数
    /// </summary>
    public class BuffReceiveHealRelief : BaseBuff
    {
        public override EEffectArrangement EffectArrangement()
        {
            return EEffectArrangement.Fold;
        }

        public override int OnModifyTargetAddHP(Actor caster, Actor target, int nCurrentAddHP, EHurtType hurtType)
        {
            var count = m_BuffStackDataList?.Count ?? 0;

            var totalHealRelief = 0;
            for (var i = 0; i < count; i++)
            {
                var stackData = m_BuffStackDataList[i];
                if (stackData.bStop)
                {
                    continue;
                }

                var ratio = stackData.GetExtraParam(EStackFloatParam.fHealModifyRatio);
                // For example, a 400 heal with stacks at 0.5 and 0.25 gives 200 + 100, returned as
                // -300.
                var healRelief = MathUtility.RoundToInt(nCurrentAddHP * ratio);
                totalHealRelief += healRelief;
            }

            return -totalHealRelief;
        }

        public override string ToDescription()
        {
            return "通用-减疗 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("受到的治疗效果减少 {0}%", stackData.GetExtraParam(EStackFloatParam.fHealModifyRatio) * 100);
        }
    }
}
