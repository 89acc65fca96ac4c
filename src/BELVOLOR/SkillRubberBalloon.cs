/*
 * Plays EffectArray[0] on the owner when the spell effect starts. At spell start it schedules
 * DoDamage through the frame timer using two rounded float config values. Each tick hurts every
 * actor found in the area and plays the hit effect on it. Break and cleanup both cancel any
 * remaining ticks.
 */
using MMLib;

namespace BELVOLOR
{
    //技能-橡皮球
    public class SkillRubberBalloon :BaseSkill
	{
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, this.Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            //开始张开
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(0, MathUtility.RoundToInt(this.Config.ValueFloatArray[0]), MathUtility.RoundToInt(this.Config.ValueFloatArray[1]), DoDamage);
        }

        private void DoDamage(object userData)
        {
            // The area is searched again on every tick, so actors entering or leaving between
            // ticks are counted accordingly.
            System.Collections.Generic.List<Actor> attackTargets = MMLib.HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, this.Config.AreaData);
            foreach (Actor eAT in attackTargets)
            {
                MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, eAT, this.Config.SkillHurtPercent, this.Config.HurtType, EHurtBy.Skill);
                MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, eAT, this.Config.HitEffectID);
            }
        }

        public override void OnBreak()
        {
            base.OnBreak();
            // Cancelling on break stops any ticks still queued.
            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDamage);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDamage);
        }

    }
}
