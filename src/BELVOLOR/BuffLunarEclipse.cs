/*
 * Cuts damage the owner takes by a ratio that ramps linearly from a begin value to an end value
 * over a set time. All three come from the source skill's config values 0–2: percent, ms, percent.
 * Interval keyframes move the ratio along using the stack's elapsed time until it reaches the end
 * value. Each hit is then reduced through a negative modifier. Stop resets the ratio to 0. The
 * ramp lives in buff fields, not per stack, so the most recently started stack sets it.
 */
namespace BELVOLOR
{
    /// <summary>
    /// buff（月食幻境）
    /// </summary>
    public class BuffLunarEclipse : BaseBuff
    {
        /// <summary>
        /// Current reduction ratio, read by OnTakeDamagePost and by the description.
        /// </summary>
        protected float m_fDamageModifyRatio;

        /// <summary>
        /// 间隔毫秒增加的倍率
        /// </summary>
        protected float m_fIncrementSpeed;
        /// <summary>
        /// Set once the ramp reaches its end value, so later keyframes skip the update.
        /// </summary>
        protected bool m_bIncrenmentFinish;
        protected int m_nIncrementDuration;
        protected float m_fDamageModifyRatioBegin;
        protected float m_fDamageModifyRatioEnd;

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);

            m_fDamageModifyRatioBegin = buffStackData.SourceSkill.Config.ValueIntArray[0] * 0.01f;
            m_nIncrementDuration = buffStackData.SourceSkill.Config.ValueIntArray[1];
            m_fDamageModifyRatioEnd = buffStackData.SourceSkill.Config.ValueIntArray[2] * 0.01f;

            m_fDamageModifyRatio = m_fDamageModifyRatioBegin;
            // Growth per millisecond. For example, begin 10 (0.1), duration 2000 and end 50 (0.5)
            // give 0.4 ÷ 2000 = 0.0002.
            m_fIncrementSpeed = (m_fDamageModifyRatioEnd - m_fDamageModifyRatioBegin) / m_nIncrementDuration;
            m_bIncrenmentFinish = false;
        }

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);

            if (m_bIncrenmentFinish)
            {
                return;
            }

            if (buffStackData.nElapsedTimer < m_nIncrementDuration)
            {
                // Continuing the example, at 500 ms elapsed the ratio is 0.1 + 0.0002 × 500 = 0.2.
                m_fDamageModifyRatio = m_fDamageModifyRatioBegin + m_fIncrementSpeed * buffStackData.nElapsedTimer;
            }
            else
            {
                // At or past the duration the ratio snaps to the end value, so it cannot
                // overshoot.
                m_fDamageModifyRatio = m_fDamageModifyRatioEnd;
                m_bIncrenmentFinish = true;
            }
        }

        public override TakeDamageOutput OnTakeDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            m_CacheTakeDamageOutput.MixedType = Config.MixedType;
            m_CacheTakeDamageOutput.nMixedPriority = Config.MixedPriority;
            // For example, a 1000 hit at ratio 0.2 gives -200. The cast truncates toward zero.
            m_CacheTakeDamageOutput.nDamageModifyValue = (int)(-nHurtValue * m_fDamageModifyRatio);
            return m_CacheTakeDamageOutput;
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            // After stop, later hits get a modifier of 0 even if this buff is still asked.
            m_fDamageModifyRatio = 0;
        }

        public override string ToDescription()
        {
            return "特殊-月食幻境 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("处于环境的队友会受伤降低 {0}% ({1}% -> {2}% in {3})", m_fDamageModifyRatio * 100, m_fDamageModifyRatioBegin * 100, m_fDamageModifyRatioEnd * 100, m_nIncrementDuration);
        }
    }
}
