/*
 * Channels an area aura. At spell start, and every ValueIntArray[0] frames while channeling, it
 * finds actors in the area and strong-dispels BuffReceiveHealRelief from each of them. Newcomers
 * receive two buffs, one with a heal-ratio parameter and one with a damage-ratio parameter.
 * Tracked actors that died or left the area lose both buffs. Break, finish and cleanup stop the
 * buffs on every tracked actor and stop the stored spell effect.
 */
using MMLib;
using System.Collections.Generic;

namespace BELVOLOR
{
    //青海曲
    public class SkillCyanSeaSong : BaseSkill
	{
		protected int m_nIntervalTimer;
		protected int m_nIntervalValue;

		/// <summary>
		/// Actors currently holding this skill's two buffs; this list prevents reapplying them on
		/// every pulse.
		/// </summary>
		protected List<Actor> m_TriggerImpactTargets = new List<Actor>(5);
        /// <summary>
        /// Removals are gathered here because m_TriggerImpactTargets can't change while it is being
        /// enumerated.
        /// </summary>
        protected List<Actor> m_CacheRemoveTargets = new List<Actor>(5);
        protected BaseEffect m_SpellFx;

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            // Stops any earlier effect before starting a new one, so only one is held.
            RecycleFx();
            m_SpellFx = MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, this.Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            m_nIntervalTimer = 0;
            m_nIntervalValue = this.Config.ValueIntArray[0];
            //开始立刻释放一个
            TriggerImpact();
        }

        public override void OnChanneling(int nFrameDelta)
        {
            base.OnChanneling(nFrameDelta);
            m_nIntervalTimer+=nFrameDelta;
            if (m_nIntervalTimer >= m_nIntervalValue)
            {
                // Subtracting keeps the overflow. For example, with an interval of 30, a timer of
                // 28 plus a delta of 5 fires once and leaves 3. At most one impact fires per call.
                m_nIntervalTimer-=m_nIntervalValue;
                TriggerImpact();
            }
        }

        private void TriggerImpact()
        {
            List<Actor> needBuffTargets = MMLib.HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, this.Config.AreaData);

            int nCount = needBuffTargets.Count;
            for (int i = 0; i < nCount; ++i)
            {
                Actor target = needBuffTargets[i];
                // Dispels on every pulse for every actor in the area, including actors already
                // buffed.
                target.Buff.StrongDispelBuffByType<BuffReceiveHealRelief>();
                if (!m_TriggerImpactTargets.Contains(target))
                {
                    BuffStackData stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[0]);
                    if (stackData != null)
                    {
                        // Converts a percentage into a ratio, so 20 becomes 0.2.
                        stackData.SetExtraParam(EStackFloatParam.fHealModifyRatio, this.Config.ValueIntArray[1] * 0.01f);
                        // Lifetime is set to 0; these buffs are ended explicitly by this skill.
                        stackData.SetExtraParam(EStackIntParam.nLifeTime,0);
                    }

                    stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[1]);
                    if (stackData != null)
                    {
                        stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio,this.Config.ValueIntArray[2] * 0.01f);
                        stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                    }

                    m_TriggerImpactTargets.Add(target);
                }
            }

            m_CacheRemoveTargets.Clear();
            foreach(Actor targetActor in m_TriggerImpactTargets)
            {
                // An actor is dropped if it died or is missing from this pulse's area result.
                if(targetActor.Death.IsDeath || !needBuffTargets.Contains(targetActor))
                {
                    m_CacheRemoveTargets.Add(targetActor);
                }
            }
            foreach(Actor targetActor in m_CacheRemoveTargets)
            {
                targetActor.Buff.ForceStopBuffStackData(this.Config.BuffArray[0], m_Owner);
                targetActor.Buff.ForceStopBuffStackData(this.Config.BuffArray[1], m_Owner);
                m_TriggerImpactTargets.Remove(targetActor);
            }
        }

        public override void OnChannelBreak()
        {
            base.OnChannelBreak();
            CleanupRes();
        }

        public override void OnChannelFinish()
        {
            base.OnChannelFinish();
            CleanupRes();
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // Uses the same teardown as channel break and finish.
            CleanupRes();
        }

        private void CleanupRes()
        {
            foreach (Actor targetActor in m_TriggerImpactTargets)
            {
                targetActor.Buff.ForceStopBuffStackData(this.Config.BuffArray[0], m_Owner);
                targetActor.Buff.ForceStopBuffStackData(this.Config.BuffArray[1], m_Owner);
            }
            m_TriggerImpactTargets.Clear();
            RecycleFx();
        }

        private void RecycleFx()
        {
            if(m_SpellFx != null)
            {
                m_SpellFx.OnStopEffect();
                m_SpellFx = null;
            }
        }
    }
}
