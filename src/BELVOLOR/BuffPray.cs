/*
 * Continued-heal buff that also retaliates. While registered, every damage event on the owner
 * gives each running stack a chance to put another buff on the attacker. Each stack supplies its
 * own chance, lifetime and buff ID through nExtraValue2 to nExtraValue4.
 */
using MMLib;

namespace BELVOLOR
{
    public class BuffPray : BuffContinuedHeal
    {
        protected override void RegisterEventsInternal()
        {
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
        }

        protected override void UnregisterEventsInternal()
        {
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
        }

        private void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
			if (IgnoreImpactByDamageBehaviour(msg))
			{
				return;
			}

            // A null stack list counts as empty. Stacks roll independently, so two live stacks at
            // chance 30 can each add a buff from one hit. Stopped stacks are skipped.
            int count = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            for (int i = 0; i < count; i++)
            {
                BuffStackData bs = m_BuffStackDataList[i];
                if (!bs.bStop)
                {
                    // 受到伤害时，有概率对攻击者添加buff
                    int chance = bs.GetExtraParam(EStackIntParam.nExtraValue2);
                    int lifeTime = bs.GetExtraParam(EStackIntParam.nExtraValue3);
                    int cocoonBuffID = bs.GetExtraParam(EStackIntParam.nExtraValue4);
                    if (RandomMaker.FrameRandomer.FastRand(0, 100) < chance)
                    {
                        // The new buff is credited to the stack's own source and skill, not to the
                        // owner. Its lifetime is written only when the add succeeds.
                        BuffStackData bs1 = HUSingleton<BuffManager>.Instance.AddBuffBySkill(bs.Source, attacker, bs.SourceSkill, cocoonBuffID);
                        if (bs1 != null)
                        {
                            bs1.SetExtraParam(EStackIntParam.nLifeTime, lifeTime);
                        }
                    }
                }
            }
        }
    }
}
