/*
 * Chain projectile. It hits its first target on start, and after each interval it hits the
 * unvisited actor nearest the owner, with a line effect drawn from the previous target to the new
 * one. It overrides OnKeyFrame directly, so the base subdivision and force-stop handling do not
 * run. It returns false when no candidate remains or the bounce count is exceeded. Visited actors
 * are tracked by instance ID.
 */
using System.Collections.Generic;
using UnityEngine;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class ProjectileBounce : BaseProjectile
    {
        protected HashSet<int> m_LastBounceActorSet = new HashSet<int>();

        //这个子弹的特殊需求需求
        protected int m_nBounceRange;
        protected int m_nBounceCount;
        protected int m_nBounceInteral;
        protected int m_nIntervalTimer;
        protected int m_nBounceCounter;

        protected Actor m_CurrentSource;

        public override void StartProjectile(Actor owner, Actor target)
        {
            base.StartProjectile(owner, target);
            //初始化参数
            m_nBounceRange = Config.ValueIntArray[0];
            m_nBounceCount = Config.ValueIntArray[1];
            m_nBounceInteral = Config.ValueIntArray[2];
            m_nBounceCounter = 0;
            m_nIntervalTimer = 0;
            m_LastBounceActorSet.Clear();
            m_CurrentSource = owner;
            m_BindEffect = HUSingleton<EffectManager>.Instance.StartEffect(m_CurrentSource, m_Target, Config.EffectID, false);

            // The first target is hit immediately and marked visited, so it is never picked again.
            SourceSkill.OnProjectileHitUnit(this, m_Target);
            m_LastBounceActorSet.Add(m_Target.nInstanceID);
        }

        public override bool OnKeyFrame(int nSubFrameDelta)
        {
            m_nIntervalTimer += nSubFrameDelta;
            // The comparison is strict: with an interval of 10, a bounce fires once the timer
            // reaches 11, and the leftover 1 carries into the next interval.
            if (m_nIntervalTimer > m_nBounceInteral)
            {
                m_nIntervalTimer -= m_nBounceInteral;
                m_nBounceCounter++;
                // Candidates come from the skill's area data, queried with the owner rather than
                // the current target.
                List<Actor> findActor = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, SourceSkill.Config.AreaData);
                int nCount = findActor.Count;
                if (nCount == 0)
                {
                    return false;
                }
                Actor target = null;
                // Keeps the unvisited candidate with the smallest XZ Manhattan distance to the
                // owner; on a tie, the earlier list entry wins.
                for (int i = 0; i < nCount; i++)
                {
                    Actor findTarget = findActor[i];
                    if (!m_LastBounceActorSet.Contains(findTarget.nInstanceID))
                    {
                        if (target == null)
                        {
                            target = findTarget;
                        }
                        else if (MathUtility.XZManhDistance(m_Owner.Position, findTarget.Position) < MathUtility.XZManhDistance(m_Owner.Position, target.Position))
                        {
                            target = findTarget;
                        }
                    }
                }
                if (target == null)
                {
                    return false;
                }
                m_CurrentSource = m_Target;
                m_Target = target;
                m_BindEffect = HUSingleton<EffectManager>.Instance.StartEffect(m_CurrentSource, m_Target, Config.EffectID, false);
                m_LastBounceActorSet.Add(target.nInstanceID);
                SourceSkill.OnProjectileHitUnit(this, m_Target);
                // This check runs after the hit, so with m_nBounceCount 3 the fourth bounce still
                // lands before the method returns false.
                if (m_nBounceCounter > m_nBounceCount)
                {
                    return false;
                }
            }

            if (m_BindEffect != null && m_BindEffect.IsActive)
            {
                ((m_BindEffect as EffectLineSegment)).UpdateLineRenderer(m_CurrentSource.GetControlPointRender(m_BindEffect.Config.SourceCP), m_Target.GetControlPointRender(m_BindEffect.Config.TargetCP));
            }
            return true;
        }

        public override void OnDeative()
        {
            m_nBounceCounter = 0;
            m_nIntervalTimer = 0;
            m_LastBounceActorSet.Clear();
            m_BindEffect = null;
        }
    }
}
