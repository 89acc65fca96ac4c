/*
 * A channelled area skill. The aim point is fixed at phase start, and the spell start begins the
 * sound and effect there. Each channel tick adds up frames and, once per interval, hurts everyone
 * inside Config.AreaData around that point. CleanupRes releases the effect and the sound channel
 * when channelling finishes or the skill is cleaned up.
 */
using UnityEngine;
using System.Collections.Generic;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillBlizzard : BaseSkill
    {
        protected int m_nHitInterval;
        protected int m_nHitCounter;
        protected int m_nHitNumber;
        protected int m_nIntervalTimer;
        /// <summary>
        /// -1 means no sound channel is held; CleanupRes checks for it.
        /// </summary>
        protected int m_nSEChannel = -1;
        protected BaseEffect m_SpellEffect = null;
        protected TSVector3 m_PointPosition;

        /// <summary>
        /// Set from each tick's target count before DoHurt runs, so DoHurt can see how many were
        /// caught.
        /// </summary>
        private int m_nEnemyCount;

        /// <summary>
        /// AI preview: centres the area on the actor Sort returns for DistanceLow, or on the owner
        /// when Sort gives null, and returns who would be inside.
        /// </summary>
        public override List<Actor> FindPotentialTargetsForAI(List<Actor> tendencyTarget)
        {
            //确定目标释放位置
            Actor nearestActor = HUSingleton<SelectFliterFactory>.Instance.Sort(m_Owner, tendencyTarget, ESelectPriority.DistanceLow);
            TSVector3 effectCenter = nearestActor != null ? nearestActor.Position : m_Owner.Position;
            List<Actor> targets = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, effectCenter, Config.AreaData);
            return targets;
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            BaseTeam targetTeam = HUSingleton<TeamManager>.Instance.GetEnemyTeam(m_Owner);
            if (targetTeam != null)
            {
                // Prefers the enemy team's mean position; m_TargetPosition is the fallback when
                // there is no enemy team or no mean info.
                UTransform info = targetTeam.GetMeanInfo();
                if (info != null)
                {
                    m_PointPosition = info.position;
                }
                else
                {
                    m_PointPosition = m_TargetPosition;
                }
            }
            else
            {
                m_PointPosition = m_TargetPosition;
            }
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            m_nSEChannel = HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            m_SpellEffect = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_PointPosition, Config.EffectArray[0]);  

            // The interval uses the same frame units that OnChanneling receives as nFrameDelta.
            m_nHitInterval = Config.ValueIntArray[0];
            m_nHitCounter = 0;
            m_nIntervalTimer = 0;
        }

        public override void OnChanneling(int nFrameDelta)
        {
            base.OnChanneling(nFrameDelta);
            m_nIntervalTimer += nFrameDelta;
            if (m_nIntervalTimer >= m_nHitInterval)
            {
                // Subtracting keeps the overshoot: with an interval of 10 and deltas 4, 4, 4, the
                // timer reaches 12, hits, and keeps 2, so the next hit comes 8 frames later; a
                // single large delta still gives only one hit.
                m_nIntervalTimer -= m_nHitInterval;
                m_nHitCounter++;
                TriggerSpellEffect();


                List<Actor> targets = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, m_PointPosition, Config.AreaData);
                m_nEnemyCount = targets.Count;
                for (int i = m_nEnemyCount - 1; i >= 0; i--)
                {
                    Actor actor = targets[i];
                    DoHurt(actor);
                }
            }
        }

        protected virtual void DoHurt(Actor target)
        {
            // A lone target takes double: SkillHurtPercent 150 becomes 300 when m_nEnemyCount is
            // 1.
            int percent = m_nEnemyCount == 1 ? Config.SkillHurtPercent * 2 : Config.SkillHurtPercent;
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, percent, Config.HurtType, EHurtBy.Skill, "SkillBlizzard", EDamageBehaviour.None);
        }

        protected virtual void TriggerSpellEffect()
        {
        }


        public override void OnChannelFinish()
        {
            base.OnChannelFinish();
            CleanupRes();
        }

        protected override void Cleanup(ECleanupReason reason)
        { 
            CleanupRes();
        }

        /// <summary>
        /// Each resource is nulled or reset to -1 after stopping, so a later call from
        /// OnChannelFinish or Cleanup finds nothing left to stop.
        /// </summary>
        private void CleanupRes()
        {
            if (m_SpellEffect != null)
            {
                m_SpellEffect.OnStopEffect();
                m_SpellEffect = null;
            }
            if (m_nSEChannel >= 0)
            {
                HUSingleton<AudioManager>.Instance.Stop(m_nSEChannel, Config.SoundArray[0]);
                m_nSEChannel = -1;
            }
        }


        public override TSVector3 GetDecalCenter()
        {
            // Uses m_TargetPosition, not the m_PointPosition chosen in OnPhaseStart.
            return m_TargetPosition;
        }
    }

}
