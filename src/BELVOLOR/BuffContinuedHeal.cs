/*
 * Restores HP over time through the same DoHurt path used by continuous damage. It uses the hurt
 * type, percent and behaviour from each stack's extra params. It runs on stack start and on every
 * interval keyframe. Each time, it also plays an effect on the owner when extra value 1 holds a
 * positive effect ID.
 */
namespace BELVOLOR
{
    /// <summary>
    /// buff（持续性回血类）
    /// 恢复{0}%的治疗
    /// {2}扩展枚举值 
    /// {3}扩展枚举值 伤害计算行为
    /// valueIntArray[0] 恢复系数
    /// valueIntArray[1] 特效id
    /// valueIntArray[2] 伤害计算行为
    /// valueIntArray[3] 额外数值
    /// </summary>
    public class BuffContinuedHeal : BaseBuff
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);

            // The first application happens at start, not after one interval.
            ProcessHealHP(buffStackData);
        }

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);

            ProcessHealHP(buffStackData);
        }

        private void ProcessHealHP(BuffStackData buffStackData)
        {
            var hurtType = (EHurtType)buffStackData.GetExtraParam(EStackIntParam.nHurtTypeValue);
            var hurtPercent = buffStackData.GetExtraParam(EStackIntParam.nHurtPercent);
            var damageBehaviour = buffStackData.GetExtraParam(EStackIntParam.nDamageBehaviour);

            DamageManager.Instance.DoHurt(buffStackData.Source, m_Owner, hurtPercent, hurtType, EHurtBy.Buff, (EDamageBehaviour)damageBehaviour);

            var effectID = buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);
            // A zero or negative ID means no effect, so stacks configured without an effect leave
            // it at 0.
            if (effectID > 0)
            {
                EffectManager.Instance.StartEffect(buffStackData.Source, m_Owner, effectID, false);
            }
        }

        public override string ToDescription()
        {
            return "通用-持续回血 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("每隔 {0}ms 恢复 {1}% 的 {2} [{3}]", Config.Interval, stackData.GetExtraParam(EStackIntParam.nHurtPercent), ((EHurtType)stackData.GetExtraParam(EStackIntParam.nHurtTypeValue)).ToDescription(), (EDamageBehaviour)stackData.GetExtraParam(EStackIntParam.nDamageBehaviour));
        }
    }
}
