/*
 * Extends the low-HP trigger template for enemy heroes only. On a trigger it plays EffectArray[0]
 * on the actor, then schedules an impact ValueIntArray[4] frames later. That impact deals
 * ValueIntArray[1] damage, plus ValueIntArray[3] when the owner's team lacks actor type
 * ValueIntArray[2]. Triggers are capped at ValueIntArray[5], and cleanup resets the count and
 * cancels pending impacts.
 */
using MMLib;

namespace BELVOLOR
{
    //愤怒锤击
    public class SkillAngryHammer : SkillTemplateTriggerLowHP
	{
        /// <summary>
        /// Counted when an impact is scheduled, not when it lands.
        /// </summary>
        protected int m_nTriggerImpactCounter;

        protected override bool ShouldDelectionHPChange(Actor actor)
        {
            // For example, with a cap of 2 the third qualifying actor is rejected before the camp
            // and type checks.
            if (m_nTriggerImpactCounter >= this.Config.ValueIntArray[5])
            {
                return false;
            }
            if(actor.CampType == m_Owner.CampType)
            {
                return false;
            }
            if(actor.UnitTargetType != EUnitTargetType.Hero)
            {
                return false;
            }
            return base.ShouldDelectionHPChange(actor);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            m_nTriggerImpactCounter = 0;
            // Cancels pending impacts so none fire after cleanup.
            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(TriggerImpact);
        }

        protected override void OnTriggerEvent(Actor actor)
        {
            base.OnTriggerEvent(actor);
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, actor, this.Config.EffectArray[0]);
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(this.Config.ValueIntArray[4], TriggerImpact, actor);
            m_nTriggerImpactCounter++;
        }

        private void TriggerImpact(object userData)
        {
            // The scheduled user data must be the Actor; anything else makes the impact do
            // nothing.
            Actor actor = userData as Actor;
            if (actor == null)
            {
                return;
            }
            int nDamageValue = this.Config.ValueIntArray[1];
            if (!m_Owner.Team.HasSpecificMember((EActorType)this.Config.ValueIntArray[2], true))
            {
                nDamageValue += this.Config.ValueIntArray[3];
            }
            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, actor, nDamageValue, this.Config.HurtType, EHurtBy.Skill);
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, actor, this.Config.HitEffectID);
        }
	}
}
