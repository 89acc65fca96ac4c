/*
 * A channelled area attack split into equal segments. OnSpellStart starts two repeating timers
 * with the same count and interval, each with its own first delay. One plays an effect on the
 * owner and the other damages and debuffs every actor in the area. Cleanup stops the latest effect
 * and cancels both timers. OnChannelFinish only drops the effect reference.
 */
using MMLib;
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
    public class SkillEarthFission : BaseSkill
    {
        /// <summary>
        /// Holds only the most recent segment effect; each new segment overwrites the reference.
        /// </summary>
        protected BaseEffect m_CacheEffect = null;

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            int nSegment = Config.ValueIntArray[0];
            // Integer division: ChannelTime 1000 with 3 segments gives an interval of 333. The
            // segment count must be non-zero, or the division throws.
            int nIntervalTime = Config.ChannelTime / nSegment;
            // The casts truncate toward zero, so 12.9 becomes 12.
            int nImpactTime_1 = (int)Config.ValueFloatArray[0];
            int nImpactTime_2 = (int)Config.ValueFloatArray[1];
            FrameTimerManager.Instance.Invoke(nImpactTime_1, nSegment, nIntervalTime, ProcessFx);
            FrameTimerManager.Instance.Invoke(nImpactTime_2, nSegment, nIntervalTime, ProcessDamage);
        }

        private void ProcessFx(object userData)
        {
            BaseEffect fx = EffectManager.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
            if (fx != null)
            {
                m_CacheEffect = fx;
            }
        }

        private void ProcessDamage(object userData)
        {
            List<Actor> actors = ActorManager.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            // A null result means no targets, so nothing is hit.
            if (actors == null)
            {
                return;
            }

            foreach (Actor target in actors)
            {
                // 伤害
                DamageManager.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);

                // Buff
                BuffStackData buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (buffStackData != null)
                {
                    // A zero ratio with a negated value makes this a flat reduction. For example,
                    // ValueIntArray[1] 20 lowers the attribute type in ValueIntArray[2] by 20 for
                    // ValueIntArray[3].
                    buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                    buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[1]);
                    buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }
            }
        }

        public override void OnChannelFinish()
        {
            base.OnChannelFinish();

            // After the channel ends, the reference is cleared, so a later Cleanup does not stop
            // the effect.
            m_CacheEffect = null;
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            if (m_CacheEffect != null)
            {
                m_CacheEffect.OnStopEffect();
                m_CacheEffect = null;
            }

            FrameTimerManager.Instance.CancelInvoke(ProcessFx);
            FrameTimerManager.Instance.CancelInvoke(ProcessDamage);
        }
    }
}
