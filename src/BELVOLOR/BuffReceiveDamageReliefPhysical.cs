/*
 * Reduces physical damage the owner takes. When the incoming hit is PhysicsDamage, each active
 * stack contributes RoundToInt(hit * fDamageModifyRatio). The negated sum is returned in the
 * cached output together with the config's mixing type and priority. Any other damage type returns
 * a modify value of 0.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 减伤Buff(受到伤害降低)(减少物理伤害)
    /// </summary>
    public class BuffReceiveDamageReliefPhysical : BaseBuff
    {
        public override TakeDamageOutput OnTakeDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            int extraDamage0 = 0;
            if(hurtType == EHurtType.PhysicsDamage)
            {
                int cnt = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
                for (int n = 0; n < cnt; n++)
                {
                    BuffStackData stackData = m_BuffStackDataList[n];
                    if (stackData.bStop)
                        continue;

                    float fRatio = stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
                    int damage0 = MathUtility.RoundToInt(nHurtValue * fRatio);
                    extraDamage0 += damage0;
                }
            }
            
            m_CacheTakeDamageOutput.MixedType = Config.MixedType;
            m_CacheTakeDamageOutput.nMixedPriority = Config.MixedPriority;
            // Example: 200 physical damage with one 0.3 stack returns -60. Magic hits return 0
            // from this buff.
            m_CacheTakeDamageOutput.nDamageModifyValue = -extraDamage0;
            return m_CacheTakeDamageOutput;
        }

        public override string ToDescription()
        {
            return "通用-物伤减伤 效果";
        }
        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("受到 [物理伤害] 减少 {0}%", stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100);
        }
    }
}
