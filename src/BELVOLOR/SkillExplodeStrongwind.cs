/*
 * Channelled skill that splits its channel time into equal pulses. Each pulse replays an effect on
 * the owner and, after an offset, damages every actor in AreaData around the owner and applies a
 * percentage attribute debuff to them. The latest spawned effect is cached so Cleanup can stop it
 * along with both pending timers.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class SkillExplodeStrongwind : BaseSkill
    {
        protected BaseEffect m_CacheEffect;

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            int nDamageCount = Config.ValueIntArray[0];
            // This is an integer split, so ValueIntArray[0] must be non-zero. For example,
            // ChannelTime 1000 with 4 hits gives pulses 250 apart; effects start at 0 and damage
            // starts at ValueFloatArray[0], truncated.
            int nInternalTime = Config.ChannelTime / nDamageCount;
            int nEffectStartTime = (int)Config.ValueFloatArray[0];
            HUSingleton<FrameTimerManager>.Instance.Invoke(0, nDamageCount, nInternalTime, ProcessFx);
            HUSingleton<FrameTimerManager>.Instance.Invoke(nEffectStartTime, nDamageCount, nInternalTime, ProcessDamage);
        }

        public override void OnChanneling(int nFrameDelta)
        {
            base.OnChanneling(nFrameDelta);
        }
        
        private void ProcessFx(object userData)
        {
            BaseEffect effect = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, (int)Config.EffectArray[0], false);
            if (effect != null)
            {
                m_CacheEffect = effect;
            }
        }
        
        private void ProcessDamage(object userData)
        {
            List<Actor> actorList = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            if (actorList == null)
            {
                return;
            }
            foreach (Actor actor in actorList)
            {
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, actor, Config.SkillHurtPercent, (EHurtType) Config.HurtType, EHurtBy.Skill);
                BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, actor, this, Config.BuffArray[0]);
                if (buffStackData != null)
                {
                    // The percentage is negated: a config value of 30 becomes a ratio of -0.3, and
                    // the flat change is set to 0.
                    buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, - (Config.ValueIntArray[1] * 0.01f));
                    buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }
            }
        }

        public override void OnChannelFinish()
        {
            base.OnChannelFinish();

            // Ending the channel normally only forgets the effect, so it runs out on its own
            // instead of being stopped.
            m_CacheEffect = null;
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            if (m_CacheEffect != null)
            {
                m_CacheEffect.OnStopEffect();
                m_CacheEffect = null;
            }
           
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(ProcessFx);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(ProcessDamage);
        }
    }
}
