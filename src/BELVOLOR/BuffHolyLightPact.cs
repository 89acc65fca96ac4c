/*
 * When the owner takes a hit, each active stack passes a share of it to that stack's source actor.
 * The sum of the shares is returned as a negative modifier, so the owner's damage is cut by what
 * was passed on. The output carries the config's mix type and priority for the mixer.
 */
namespace BELVOLOR
{
    /// <summary>
    /// buff(反弹伤害类)
    /// 
    /// valueIntArray[0] 反弹系数 eb_ReboundDamage
    /// valueIntArray[1] 伤害修正值混合类型
    /// valueIntArray[2] 伤害修正值混合优先级
    /// Msg:
    /// 如果当前存在多个BuffRebound 拥有不同的混合优先级(只有EBuffMixedType.OverlayHigh 会比较优先级) 那么剩余混合类型为EBuffMixedType.None且混合优先级较低的 相当于没有
    /// </summary>
    public class BuffHolyLightPact : BaseBuff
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
                // The passed share hurts the stack's source, with the original caster as attacker
                // and HolyLightPact as behaviour.
                DamageManager.Instance.DoHurt(caster, stackData.Source, iHurt, hurtType, hurtBy, EDamageBehaviour.HolyLightPact);
                totalHurtValue += iHurt;
            }

            m_CacheTakeDamageOutput.MixedType = Config.MixedType;
            m_CacheTakeDamageOutput.nMixedPriority = Config.MixedPriority;
            // For example, a 1000 hit with stacks at 0.2 and 0.1 sends 200 and 100 onward, giving
            // a modifier of -300.
            m_CacheTakeDamageOutput.nDamageModifyValue = -totalHurtValue;
            // The same cached instance is returned on every call, and its fields are overwritten
            // each time.
            return m_CacheTakeDamageOutput;
        }
    }
}
