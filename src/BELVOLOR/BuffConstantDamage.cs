/*
 * Deals a fixed physical damage total spread evenly over the buff's life. The per-tick amount is
 * worked out once when a stack starts. Each interval keyframe then deals that amount to the owner
 * and plays the source skill's hit effect on the owner.
 */
namespace BELVOLOR
{
    /// <summary>
    /// buff（固伤类）
    /// 造成{0}点伤害
    /// valueIntArray[0]
    /// </summary>
    public class BuffConstantDamage : BaseBuff
    {
        protected int m_nIntervalDamage;

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);

            // Integer math: value 0 × interval ÷ lifetime. For example, 300 × 500 ÷ 3000 = 50 per
            // tick. Multiplying first means the result is truncated only once, at the division.
            m_nIntervalDamage = Config.ValueIntArray[0] * Config.Interval / Config.LifeTime;
        }

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);

            DamageManager.Instance.DoHurt(buffStackData.Source, m_Owner, m_nIntervalDamage, EHurtType.PhysicalDamage, EHurtBy.Buff, "None", EDamageBehaviour.None);

            EffectManager.Instance.StartEffect(buffStackData.Source, m_Owner, buffStackData.SourceSkill.Config.HitEffectID, false);
        }

        public override string ToDescription()
        {
            return "【效果有问题】通用-固定值伤害 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("每隔 {0}ms 造成 {1}% 的 {2}", Config.Interval, m_nIntervalDamage, EHurtType.PhysicalDamage.ToDescription());
        }
    }
}
