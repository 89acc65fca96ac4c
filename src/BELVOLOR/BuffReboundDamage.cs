/*
 * When the owner is hit, the shares from all active stacks are added up. Each share is hit × stack
 * ratio, rounded per stack. The total is dealt back to the caster from the owner as buff damage
 * with Rebound behaviour. The owner's own damage is left as is: the modifier returned is 0, along
 * with the config mix type and priority.
 */
namespace BELVOLOR
{
    /// <summary>
    /// buff(反弹伤害类)
    /// 让对方承受伤害,对方将受到{2}%本次伤害
    /// valueIntArray[0] 反弹系数 eb_ReboundDamage
    /// valueIntArray[1] 伤害修正值混合类型
    /// valueIntArray[2] 伤害修正值混合优先级
    /// Msg:
    /// 如果当前存在多个BuffRebound 拥有不同的混合优先级(只有EBuffMixedType.OverlayHigh 会比较优先级) 那么剩余混合类型为EBuffMixedType.None且混合优先级较低的 相当于没有
    /// </summary>
    public class BuffReboundDamage : BaseBuff
    {
        public override TakeDamageOutput OnTakeDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            var count = m_BuffStackDataList?.Count ?? 0;

            var totalHurtValue = 0;
            for (var i = 0; i < count; i++)
            {
                var stackData = m_BuffStackDataList[i];
                if (stackData.bStop)
                {
                    continue;
                }

                var ratio = stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
                var iHurt = MathUtility.RoundToInt(nHurtValue * ratio);
                totalHurtValue += iHurt;
            }

            // This runs even when the total is 0. For example, an 800 hit with one stack at 0.25
            // deals 200 to the caster.
            DamageManager.Instance.DoHurt(m_Owner, caster, totalHurtValue, hurtType, EHurtBy.Buff, EDamageBehaviour.Rebound);

            m_CacheTakeDamageOutput.MixedType = Config.MixedType;
            m_CacheTakeDamageOutput.nMixedPriority = Config.MixedPriority;
            // A zero modifier adds nothing to the sum. If the config type is OverlayHigh, its
            // priority can still raise the mixer's top priority and push out lower OverlayHigh
            // outputs.
            m_CacheTakeDamageOutput.nDamageModifyValue = 0;
            return m_CacheTakeDamageOutput;
        }

        public override string ToDescription()
        {
            return "通用-反弹 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("反弹{0}%的伤害", stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100);
        }
    }
}
