/*
 * Passive that, while active, may strike back at whoever damages the owner.
 */
using System;
using MMLib;

namespace BELVOLOR
{
    public class SkillEquipSuit02 : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            // The handler is attached on activation and removed on deactivation, so it only fires
            // between the two.
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
        }

        protected void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            // The hit returned below is flagged Passive, so this skip keeps two such owners from
            // reflecting at each other endlessly.
            if (msg.DamageBehabiour.Contains(EDamageBehaviour.Passive))
                return;
            if (IgnoreImpactByDamageBehaviour(msg))
                return;
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                // For example, with ValueIntArray[0] of 30 and ValueIntArray[1] of 25, a roll
                // under 30 turns 400 damage into a 100-point physical hit on the attacker.
                int iHurtValue = MathUtility.RoundToInt(nDamage*Config.ValueIntArray[1]*0.01f);
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, attacker, iHurtValue, EHurtType.PhysicalDamage,
                    EHurtBy.Skill, EDamageBehaviour.Passive | EDamageBehaviour.BeHitPassive);
            }
        }
    }
}
