/*
 * Passive that listens to the owner's attack events while active. On each normal or crit attack
 * that is not filtered out, it applies up to three buffs to the target, all with lifetime
 * ValueIntArray[2]. A damage-over-time style buff carries the skill's hurt percent and type, but
 * only for non-passive damage. The other two carry a damage ratio and a heal ratio and are applied
 * even to passive damage.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillPassivePoisonNeedle : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            // Must stay paired with the unsubscribe in OnDeactivate, or the handler keeps firing
            // after deactivation.
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // The shared BaseSkill filter can reject the hit before any buff is considered.
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // Skill damage and other hurt sources apply nothing here.
            if (hurtBy == EHurtBy.Attack || hurtBy == EHurtBy.AttackCrit)
            {
                // One lifetime value is shared by all three buffs.
                int remain_time = Config.ValueIntArray[2];
                BuffStackData buff_stack_data = null;

                // Passive damage does not apply the poison buff.
                var behaviour = msg.DamageBehabiour;
                if (!behaviour.Contains(EDamageBehaviour.Passive))
                {
                    buff_stack_data = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                        m_Owner, target, this, Config.BuffArray[0]);
                    if (buff_stack_data != null)
                    {
                        buff_stack_data.SetExtraParam(EStackIntParam.nLifeTime, remain_time);
                        // The hurt type enum is stored as an int in the stack's integer
                        // parameters.
                        buff_stack_data.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);
                        buff_stack_data.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                    }
                }

                buff_stack_data = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                    m_Owner, target, this, Config.BuffArray[1]);
                if (buff_stack_data != null)
                {
                    // Example: ValueIntArray[0] = 10 gives a damage ratio of 0.1.
                    buff_stack_data.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    buff_stack_data.SetExtraParam(EStackIntParam.nLifeTime, remain_time);
                }

                buff_stack_data = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                    m_Owner, target, this, Config.BuffArray[2]);
                if (buff_stack_data != null)
                {
                    // Example: ValueIntArray[1] = -50 gives a heal ratio of -0.5.
                    buff_stack_data.SetExtraParam(EStackFloatParam.fHealModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    buff_stack_data.SetExtraParam(EStackIntParam.nLifeTime, remain_time);
                }
            }
        }
    }
}
