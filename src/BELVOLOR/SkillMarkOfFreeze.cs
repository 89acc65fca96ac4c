/*
 * Passive: while active, each time the owner takes damage that is not from a buff, the attacker
 * gets a buff carrying a flat negative attribute change.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class SkillMarkOfFreeze : BaseSkill
    {

        public override void OnActivate()
        {
            base.OnActivate();
            // Paired with the removal in OnDeactivate; the handler keeps firing until then.
            m_Owner.OnHurtDamageEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnHurtDamageEvent -= OnAttackTargetHandler;
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }
            // Damage from buffs is skipped, so buff damage ticks never apply the mark.
            if (hurtBy != EHurtBy.Buff)
            {
                BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, attacker, this, Config.BuffArray[0]);
                if (buffData != null)
                {
                    buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                    // The flat amount is negated: ValueIntArray[0] of 20 stores -20, with ratio 0
                    // and the attribute type from ValueIntArray[1].
                    buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[0]);
                    buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                    buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }
            }
        }
    }

}
