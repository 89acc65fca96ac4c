/*
 * Adds to the sprint template a drag that moves enemies found in a front area along the owner's
 * facing. Actors they collide with on the way are knocked up and damaged. PrepareData fills the
 * template's duration and collision area plus the hit-fly values from config. OnSpellStart starts
 * the drags, handing the base CollisionHandler to each one, and OnDragFinishInternal applies
 * damage and a buff when a drag ends on a target. The owner is controll-immune between
 * ModifyImpactSelf and RecoverImpactSelf, and the sprint effect is removed on hit or in Cleanup.
 */
using UnityEngine;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 冰巨怪：“破冰重锤”
    /// </summary>
    public class SkillDestructionIceHammer : SkillTemplateSprint
    {
        protected float m_fHitFlyDistance;
        protected float m_fHitFlyHeight;
        protected float m_fHitFlyDuration;

        protected BaseEffect m_SprintFx;

        /// <summary>
        /// Returns false for the base's collide-with-target check.
        /// </summary>
        protected override bool FinishMovementWhenCollideTagret
        {
            get
            {
                return false;
            }
        }

        protected override void PrepareData()
        {
            // Config layout: [0] is the drag area, [1] the duration, [2] the collision area, [3]
            // the buff lifetime and [4] the collision damage percent; the float values are the
            // hit-fly distance, height and duration.
            m_nSprintDuration = m_Config.ValueIntArray[1];
            m_nCollisionAreaID = m_Config.ValueIntArray[2];

            m_fHitFlyDistance = m_Config.ValueFloatArray[0];
            m_fHitFlyHeight = m_Config.ValueFloatArray[1];
            m_fHitFlyDuration = m_Config.ValueFloatArray[2];
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // 取得方向
            var forward = m_Owner.Forward;
            // If there is no area template, nobody is dragged, but the sprint effect below may
            // still start.
            GeometryAreaInfoTemplate areaTemplate = GeometryAreaDataProvider.Instance.GetInfoTemplate(m_Config.ValueIntArray[0]);
            if (areaTemplate != null)
            {
                var targetList = ActorManager.Instance.FindActorsByArea(m_Owner, areaTemplate);
                foreach (var actor in targetList)
                {
                    // Every target is moved by the same offset along the owner's forward. The
                    // offset is then clipped to a straight walkable path, so actors near walls
                    // stop short.
                    var destPosition = actor.Position + forward * m_CacheSprintDistance;
                    destPosition = GridNavUtility.GetStraightPath(actor.Position, destPosition);
                    // Only a drag that actually started resets the target's priority target.
                    if (actor.Drag.StartDrag(destPosition, m_nSprintDuration, 0, 0, EDragType.Drag, null, CollisionHandler, EDragLevel.IgnoreImmune))
                    {
                        actor.Skill.ResetPriorityTarget();
                    }
                }
            }

            // 冲撞特效
            if (m_bStartMovemnet)
            {
                RemoveSprintFx();
                m_SprintFx = EffectManager.Instance.StartEffect(m_Owner, m_Owner, m_Config.EffectArray[0], false);
            }
        }

        protected override void OnDragFinishInternal(Actor target)
        {
            // 命中自己取消加速特效
            RemoveSprintFx();

            // 命中特效
            EffectManager.Instance.StartEffect(m_Owner, target, m_Config.EffectArray[1], false);

            // 造成伤害
            DamageManager.Instance.DoHurt(m_Owner, target, m_Config.SkillHurtPercent, m_Config.HurtType, EHurtBy.Skill);

            // 受击特效
            EffectManager.Instance.StartEffect(m_Owner, target, m_Config.HitEffectID, false);

            // 添加Buff
            var stackData = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, m_Config.BuffArray[0]);
            if (stackData != null)
            {
                // Overrides the buff's lifetime with ValueIntArray[3].
                stackData.SetExtraParam(EStackIntParam.nLifeTime, m_Config.ValueIntArray[3]);
            }
        }

        protected override bool OnCollisionHit(Actor owner, Actor target)
        {
            // 计算角度
            var direction = (target.Position - owner.Position).normalized;
            var forward = owner.Forward;
            var dot = TSVector3.Dot(direction, forward);
            // Ignores actors behind the mover. Example: forward (1,0,0) and direction (-0.6,0,0.8)
            // give a dot of -0.6, so there is no hit and false is returned.
            if (dot < 0)
            {
                return false;
            }

            // 可以命中目标
            var destPosition = target.Position + direction * (FP)m_fHitFlyDistance;
            destPosition = GridNavUtility.GetStraightPath(target.Position, destPosition);
            target.Drag.StartDrag(destPosition, (FP)m_fHitFlyDuration, 0, (FP)m_fHitFlyHeight, EDragType.HitFly);

            // 造成伤害
            DamageManager.Instance.DoHurt(m_Owner, target, m_Config.ValueIntArray[4], m_Config.HurtType, EHurtBy.Skill);

            // 受击特效
            EffectManager.Instance.StartEffect(m_Owner, target, m_Config.HitEffectID, false);
            return true;
        }

        protected override void ModifyImpactSelf()
        {
            m_Owner.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
        }

        protected override void RecoverImpactSelf()
        {
            m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
        }

        protected void RemoveSprintFx()
        {
            if (null != m_SprintFx)
            {
                EffectManager.Instance.RemoveEffect(m_SprintFx, m_Owner);
                m_SprintFx = null;
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            RemoveSprintFx();
        }
    }
}
