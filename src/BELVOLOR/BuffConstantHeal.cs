/*
 * Works out a per-tick heal amount at stack start the same way as the constant-damage buff. On
 * each interval keyframe it plays the source skill's hit effect on the owner.
 */
namespace BELVOLOR
{
    /// <summary>
    /// buff（固疗类）
    /// 治疗{0}点伤害
    /// valueIntArray[0]
    /// </summary>
    public class BuffConstantHeal : BaseBuff
    {
        protected int m_nIntervalHeal;

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);

            // Integer math, multiply before divide. For example, 200 × 1000 ÷ 4000 = 50.
            m_nIntervalHeal = Config.ValueIntArray[0] * Config.Interval / Config.LifeTime;
        }

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);

            EffectManager.Instance.StartEffect(buffStackData.Source, m_Owner, buffStackData.SourceSkill.Config.HitEffectID, false);
        }

        public override string ToDescription()
        {
            return "【废弃】通用-固定值回血 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Empty;
        }
    }
}
