/*
 * Starts EffectArray[0] on the owner when the spell effect begins and keeps a reference to it. At
 * spell start it schedules repeated DoDamage ticks through the frame timer; each tick hurts every
 * actor found in the area. Cleanup cancels the ticks, stops the effect and drops the stored
 * reference.
 */
using MMLib;

namespace BELVOLOR
{
    //技能-橡皮机关枪
    public class SkillRubberMachineGun : BaseSkill
	{
        protected BaseEffect m_Fx;

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            m_Fx = MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, this.Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(0, MathUtility.RoundToInt(this.Config.ValueFloatArray[0]), MathUtility.RoundToInt(this.Config.ValueFloatArray[1]), DoDamage);
        }

        private void DoDamage(object userData)
        {
            // The area is searched on every tick; unlike the hit loop elsewhere, no hit effect is
            // played here.
            System.Collections.Generic.List<Actor> attackTargets = MMLib.HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, this.Config.AreaData);
            foreach(Actor eAT in attackTargets)
            {
                MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, eAT, this.Config.SkillHurtPercent, this.Config.HurtType, EHurtBy.Skill);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDamage);
            if (m_Fx != null)
            {
                // The effect is stopped only while its Owner is still this skill's owner; the
                // reference is dropped either way.
                if(m_Fx.Owner == m_Owner)
                {
                    m_Fx.OnStopEffect();
                }
                m_Fx = null;
            }
        }

    }
}
