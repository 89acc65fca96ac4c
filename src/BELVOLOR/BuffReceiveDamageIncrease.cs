/*
 * Raises damage the owner takes. Each active stack adds hit × its damage modify ratio, rounded per
 * stack. The sum goes back as a positive modifier with the config mix type and priority for the
 * mixer.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 易伤
    /// 受到伤害增加
    /// a0 增伤系数, a1 为1 时是DOT伤害， 为0时 不是. valueIntArray[2] 额外数值
    /// </summary>
    public class BuffReceiveDamageIncrease : BaseBuff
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
                // For example, a 1000 hit with two stacks at 0.1 gives +100 + +100 = +200.
                totalHurtValue += iHurt;
            }

            m_CacheTakeDamageOutput.MixedType = Config.MixedType;
            m_CacheTakeDamageOutput.nMixedPriority = Config.MixedPriority;
            m_CacheTakeDamageOutput.nDamageModifyValue = totalHurtValue;
            // The cached instance is reused, so the mixer gets the same object on every hit.
            return m_CacheTakeDamageOutput;
        }

        public override string ToDescription()
        {
            return "通用-易伤 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("受到伤害增加 {0}%", stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100);
        }
    }
}
