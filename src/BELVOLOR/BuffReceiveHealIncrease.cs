/*
 * Raises healing the owner receives. For each active stack, the incoming heal × its heal modify
 * ratio is rounded and added up. The total is returned as extra HP to add to the heal. Stopped
 * stacks are ignored.
 */
namespace BELVOLOR
{
    /// <summary>
    /// buff(治疗增加类)
    /// 治疗增加
    /// a0 治疗增加系数
    /// </summary>
    public class BuffReceiveHealIncrease : BaseBuff
    {
        public override EEffectArrangement EffectArrangement()
        {
            // The effect arrangement is reported as Fold for this buff.
            return EEffectArrangement.Fold;
        }

        public override int OnModifyTargetAddHP(Actor caster, Actor target, int nCurrentAddHP, EHurtType hurtType)
        {
            var count = m_BuffStackDataList?.Count ?? 0;

            var totalHealIncrease = 0;
            for (var i = 0; i < count; i++)
            {
                var stackData = m_BuffStackDataList[i];
                if (stackData.bStop)
                {
                    continue;
                }

                var ratio = stackData.GetExtraParam(EStackFloatParam.fHealModifyRatio);
                // For example, a 400 heal with one stack at 0.25 adds 100. Two such stacks add
                // 200.
                var healIncrease = MathUtility.RoundToInt(nCurrentAddHP * ratio);
                totalHealIncrease += healIncrease;
            }

            return totalHealIncrease;
        }

        public override string ToDescription()
        {
            return "通用-增疗 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("受到的治疗效果增加 {0}%", stackData.GetExtraParam(EStackFloatParam.fHealModifyRatio) * 100);
        }
    }
}
