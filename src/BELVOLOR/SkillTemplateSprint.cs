/*
 * Drives a sprint skill. On spell start the owner is dragged across the gap to its target, while
 * the movement module's collision callback hits other actors along the way, each counted as hit at
 * most once per sprint. PrepareData runs first so subclasses can set m_nSprintDuration and
 * m_nCollisionAreaID before they are read. The owner loses BeAttack and gains ControllImmune
 * through the overridable ModifyImpactSelf, and OnPhaseFinish or Cleanup reverses that once
 * through RecoverImpactSelf. OnActivate must come before the sprint so the drag-finish and
 * collision callbacks are wired.
 */
using System.Collections.Generic;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    public class SkillTemplateSprint : BaseSkill
    {
        protected MovementModule m_Movement = new MovementModule();
        /// <summary>
        /// Actors already hit during the current sprint. It is cleared at spell start, at phase
        /// finish and in cleanup.
        /// </summary>
        protected HashSet<Actor> m_CacheHits = new HashSet<Actor>();

        protected bool m_bHasChangeAbility = false;
        protected bool m_bStartMovemnet = false;
        protected Actor m_CacheTarget = null;
        protected FP m_CacheSprintDistance;
        protected int m_nSprintDuration = 0;
        protected int m_nCollisionAreaID = 0;

        public override bool IsSkillControlTransform()
        {
            return true;
        }

        /// <summary>
        /// When this is true, OnKeyFrame ends the drag as soon as the owner's center is within the
        /// target's radius. Subclasses return false to sprint the full distance.
        /// </summary>
        protected virtual bool FinishMovementWhenCollideTagret
        {
            get { return true; }
        }

        public override void OnActivate()
        {
            base.OnActivate();
            m_Movement.OnDragFinishEvent = DragFinishHandler;
            m_Movement.OnCollisionEvent = CollisionHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Movement.OnDragFinishEvent = null;
            m_Movement.OnCollisionEvent = null;
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            PrepareData();
            m_CacheTarget = Target;
            if (!m_bHasChangeAbility)
            {
                m_bHasChangeAbility = true;
                ModifyImpactSelf();
            }
            m_CacheHits.Clear();
            m_CacheSprintDistance = CalculateTargetPosition();
            // SetPriorityTarget below runs whether or not the drag started.
            m_bStartMovemnet = m_Movement.StartDrag(m_Owner, TSVector3.zero, m_nSprintDuration, m_CacheSprintDistance, FP.Zero, EDragType.Drag);
            SetPriorityTarget(m_CacheTarget);
        }

        protected virtual void SetPriorityTarget(Actor target)
        {
            m_Owner.Skill.SetPriorityTarget(target);
        }

        protected virtual void PrepareData()
        { }

        /// <summary>
        /// Returns the surface-to-surface gap clamped to zero, or zero when there is no target.
        /// Centers 8 apart with radii 1 and 0.5 give 6.5; centers 1 apart give zero.
        /// </summary>
        protected FP CalculateTargetPosition()
        {
            if (m_CacheTarget == null)
            {
                return FP.Zero;
            }
            FP dist = MathUtility.XZDistance(m_Owner.Position, m_CacheTarget.Position) -
                (FP)m_CacheTarget.Attr.Radius - (FP)m_Owner.Attr.Radius;
            if (dist < FP.Zero)
            {
                return FP.Zero;
            }
            return dist;
        }

        public override void OnPhaseFinish()
        {
            base.OnPhaseFinish();
            m_Movement.Cleanup();
            m_bStartMovemnet = false;
            if (m_bHasChangeAbility)
            {
                RecoverImpactSelf();
                m_bHasChangeAbility = false;
            }
            m_CacheTarget = null;
            m_CacheHits.Clear();
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            if (FinishMovementWhenCollideTagret)
            {
                if (m_bStartMovemnet && m_CacheTarget != null &&
                    MathUtility.XZDistance(m_Owner.Position, m_CacheTarget.Position) <= (FP)m_CacheTarget.Attr.Radius)
                {
                    m_Movement.ForceFinish = true;
                }
            }

            if (m_Movement != null)
            {
                m_Movement.OnKeyFrame(nFrameDelta);
            }
        }

        /// <summary>
        /// The sprint flag is cleared before the hook runs, so overrides see the sprint as over.
        /// </summary>
        protected void DragFinishHandler(EDragType dragType)
        {
            m_bStartMovemnet = false;
            OnDragFinishInternal(m_CacheTarget);
        }

        protected virtual void OnDragFinishInternal(Actor target)
        { }

        protected virtual bool OnCollisionHit(Actor owner, Actor target)
        {
            return true;
        }

        protected void CollisionHandler()
        {
            CollisionHandler(m_Owner);
        }

        protected virtual void CollisionHandler(Actor owner)
        {
            // The area template is looked up on each collision event, so m_nCollisionAreaID can
            // change between sprints.
            GeometryAreaInfoTemplate tmp = HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(m_nCollisionAreaID);
            List<Actor> actorList = HUSingleton<ActorManager>.Instance.FindActorsByArea(owner, tmp);
            if (actorList == null)
            {
                return;
            }

            foreach (Actor actor in actorList)
            {
                // The locked target is never treated as a collision hit here. An actor is added to
                // m_CacheHits only when OnCollisionHit returns true, so a rejected actor can be
                // tried again on a later collision event.
                if (actor != m_CacheTarget && !m_CacheHits.Contains(actor))
                {
                    if (OnCollisionHit(owner, actor))
                    {
                        m_CacheHits.Add(actor);
                    }
                }
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            m_Movement.Cleanup();
            m_bStartMovemnet = false;
            m_CacheTarget = null;
            if (m_bHasChangeAbility)
            {
                RecoverImpactSelf();
                m_bHasChangeAbility = false;
            }
            SetPriorityTarget(null);
            m_CacheHits.Clear();
        }

        protected virtual void ModifyImpactSelf()
        {
            m_Owner.Attr.DisableAbility(EAbilityFlag.BeAttack);
            m_Owner.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
        }

        protected virtual void RecoverImpactSelf()
        {
            m_Owner.Attr.EnableAbility(EAbilityFlag.BeAttack);
            m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
        }
    }
}
