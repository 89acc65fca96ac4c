/*
 * Deals damage over time from parameters stored on each stack. Start and every interval keyframe
 * both go through one helper. The helper reads hurt type, percent and damage behaviour from the
 * stack's extra params and hands them to the damage manager with the buff as hurt source. The
 * stack description formats the same params.
 */
namespace BELVOLOR
{
    /// <summary>
    /// buff（持续伤害类）
    /// 造成{1}%的{2}伤害
    /// {3}扩展枚举值 伤害计算行为
    /// valueIntArray[0] 伤害类型
    /// valueIntArray[1] 伤害系数
    /// valueIntArray[2] 伤害计算行为
    /// valueIntArray[3] 额外数值
    /// </summary>
    public class BuffContinuedDamage : BaseBuff
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);

            // The first hit lands as soon as the stack starts, not after the first interval.
            ProcessDamage(buffStackData);
        }

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);

            ProcessDamage(buffStackData);
        }

        /// <summary>
        /// Params are read fresh on every call, so a change to a stack's params takes effect on its
        /// next tick. The percent value goes into DoHurt's amount argument unchanged.
        /// </summary>
        private void ProcessDamage(BuffStackData buffStackData)
        {
            var hurtType = (EHurtType)buffStackData.GetExtraParam(EStackIntParam.nHurtTypeValue);
            var hurtPercent = buffStackData.GetExtraParam(EStackIntParam.nHurtPercent);
            var damageBehaviour = buffStackData.GetExtraParam(EStackIntParam.nDamageBehaviour);

            DamageManager.Instance.DoHurt(buffStackData.Source, m_Owner, hurtPercent, hurtType, EHurtBy.Buff, (EDamageBehaviour)damageBehaviour);
        }

        public override string ToDescription()
        {
            return "通用-持续伤害 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("每隔 {0}ms 造成 {1}% 的 {2} [{3}]", Config.Interval, stackData.GetExtraParam(EStackIntParam.nHurtPercent), ((EHurtType)stackData.GetExtraParam(EStackIntParam.nHurtTypeValue)).ToDescription(), (EDamageBehaviour)stackData.GetExtraParam(EStackIntParam.nDamageBehaviour));
        }
    }
}
