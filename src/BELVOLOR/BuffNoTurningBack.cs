/*
 * Adjusts damage after the owner has taken it. Every active stack adds nHurtValue times its own
 * fDamageModifyRatio, and the sum is returned through the cached output together with the config's
 * mixing type and priority.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 背水一战：下一次受到源点数多的伤害后
    /// </summary>
    public class BuffNoTurningBack : BaseBuff
    {
        public override TakeDamageOutput OnTakeDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            int count = m_BuffStackDataList.Count;

            int finalDamage = 0;

            for (int i = 0; i < count; i++)
            {
                BuffStackData buffStackData = m_BuffStackDataList[i];
                // Stopped stacks remain in the list but contribute nothing.
                if (buffStackData.bStop)
                {
                    continue;
                }
                float damageModifyRatio = buffStackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);

                // The cast truncates toward zero. For example, 150 damage with a ratio of -0.25
                // gives -37.5, which becomes -37.
                int modifyValue = (int)(nHurtValue * damageModifyRatio);

                finalDamage += modifyValue;
            }

            m_CacheTakeDamageOutput.MixedType = Config.MixedType;
            m_CacheTakeDamageOutput.nMixedPriority = Config.MixedPriority;

            m_CacheTakeDamageOutput.nDamageModifyValue = finalDamage;

            return m_CacheTakeDamageOutput;
        }
        
        public override string ToDescription()
        {
            return "特殊-背水一战 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            // A negative ratio reads as a reduction, so -0.25 is shown as 25.
            return string.Format("受到伤害减少 {0}%", -stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100);
        }
    }
}
