/*
 * Runs when the base low-HP trigger fires on an enemy hero: it plays a thrown effect from the hero
 * toward the owner, then after a configured frame delay deals pure damage scaled by the owner's
 * magic attack. ShouldDelectionHPChange filters candidates and caps how many times this can fire,
 * using a counter that OnTriggerEvent increments. Cleanup resets that counter and cancels every
 * pending delayed impact.
 */
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 怒灵收割：“怨灵收割”
    /// </summary>
    public class SkillAngrySickle : SkillTemplateTriggerLowHP
    {
        protected int m_nTriggerImpactCounter;

        protected override bool ShouldDelectionHPChange(Actor actor)
        {
            // ValueIntArray[5] caps the triggers; once the counter reaches it, no actor qualifies
            // until Cleanup sets the counter back to zero.
            if (m_nTriggerImpactCounter >= m_Config.ValueIntArray[5])
            {
                return false;
            }

            if (actor.CampType == m_Owner.CampType)
            {
                return false;
            }

            if (actor.UnitTargetType != EUnitTargetType.Hero)
            {
                return false;
            }

            return base.ShouldDelectionHPChange(actor);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            m_nTriggerImpactCounter = 0;
            FrameTimerManager.Instance.CancelInvoke(TriggerImpact);
        }

        protected override void OnTriggerEvent(Actor actor)
        {
            base.OnTriggerEvent(actor);

            // 特效控制（丢技能特效）
            m_nTriggerImpactCounter++;
            TSVector3 dir = m_Owner.Position - actor.Position;
            // Turns the effect's TSVector3.left axis toward the direction from the hit actor to
            // the owner.
            TSQuaternion startRotation = TSQuaternion.FromToRotation(TSVector3.left, dir);
            EffectManager.Instance.StartEffect(m_Owner, actor.Position, startRotation, m_Config.EffectArray[0]);

            // Waits ValueIntArray[4] frames and passes the actor as user data, so each pending
            // impact keeps its own target.
            FrameTimerManager.Instance.Invoke(m_Config.ValueIntArray[4], TriggerImpact, actor);
        }

        private void TriggerImpact(object userData)
        {
            Actor actor = userData as Actor;
            if (actor == null)
            {
                return;
            }

            // Example: with base 40 and bonus 20, a team lacking actor type ValueIntArray[2] gives
            // 60, and 300 magic attack gives round(300 * 60 * 0.01) = 180 damage.
            int nBaseProp = m_Config.ValueIntArray[1];
            if (!m_Owner.Team.HasSpecificMember((EActorType)m_Config.ValueIntArray[2]))
            {
                nBaseProp += m_Config.ValueIntArray[3];
            }
            int hurtDamage = MathUtility.RoundToInt(m_Owner.Attr.MagicAttack * nBaseProp * 0.01f);
            DamageManager.Instance.DoHurt(m_Owner, actor, hurtDamage, m_Config.HurtType, EHurtBy.Skill, EDamageBehaviour.PureDamage);
            EffectManager.Instance.StartEffect(m_Owner, actor, m_Config.HitEffectID, false);
        }
    }
}
