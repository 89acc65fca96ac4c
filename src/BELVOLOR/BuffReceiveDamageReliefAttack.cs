/*
 * Reduces damage the owner takes from normal attacks, and while a stack runs it can also grant
 * damage immunity and control immunity. Start enables immunity for the damage-behaviour flags in
 * nImmuneDamageBehaviour when that value is positive, and always enables the ControllImmune
 * dynamic status with nExtraValue2. Stop disables the same two with the same values. On each
 * incoming Attack or AttackCrit hit, active stacks sum RoundToInt(hit * fDamageModifyRatio), and
 * the negated total is returned as the damage modification.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 减伤Buff(受到伤害降低)(减少普通攻击)
    /// </summary>
    public class BuffReceiveDamageReliefAttack : BaseBuff
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
	        base.OnStartBuffInternal(buffStackData);
	        int nExtraValue1=buffStackData.GetExtraParam(EStackIntParam.nImmuneDamageBehaviour);
	        if(nExtraValue1>0)
	        {
		        m_Owner.Attr.EnableImmuneDamage((EDamageBehaviour)nExtraValue1);
	        }
	        int nExtraValue2=buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
	        // Unlike the immunity call above, this runs even when nExtraValue2 is 0. Stop mirrors
	        // it unconditionally so that enable and disable calls stay balanced.
	        Owner.Attr.EnableDynamicBuffStatus(EBuffStatus.ControllImmune,nExtraValue2);
		}
		protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
	        base.OnStopBuffInternal(buffStackData);
	        int nExtraValue1=buffStackData.GetExtraParam(EStackIntParam.nImmuneDamageBehaviour);
	        if(nExtraValue1>0)
	        {
		        m_Owner.Attr.DisableImmuneDamage((EDamageBehaviour)nExtraValue1);
	        }
	        int nExtraValue2=buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
	        Owner.Attr.DisableDynamicBuffStatus(EBuffStatus.ControllImmune,nExtraValue2);
		}
		public override TakeDamageOutput OnTakeDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
	        int extraDamage0 = 0;
            if (hurtBy == EHurtBy.Attack || hurtBy == EHurtBy.AttackCrit)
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
            // The value is negative because it is a reduction. Example: a 300-damage attack with
            // one 0.2 stack yields -60. Skill hits yield 0.
            m_CacheTakeDamageOutput.nDamageModifyValue = -extraDamage0;
            return m_CacheTakeDamageOutput;
        }

        public override string ToDescription()
        {
            return "通用-普攻减伤 效果";
        }
        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("受到 [普攻伤害] 减少 {0}%", stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100);
        }
    }
}
