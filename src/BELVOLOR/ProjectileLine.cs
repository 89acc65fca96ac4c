/*
 * Straight-line projectile that flies toward a fixed point and hits, at most once each, the actors
 * its collision area touches along the way. Each sub-step runs a state machine. Tracking moves the
 * projectile and checks collisions. Hit chooses WaitDestory or Finish based on
 * Config.DelayDestoryTime. WaitDestory counts the delay, and Finish switches to Pending and stops
 * the projectile.
 */
using MMLib;
using UnityEngine;
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
    public class ProjectileLine : BaseProjectile
    {
        /// <summary>
        /// Instance IDs already hit in this flight; cleared on each start.
        /// </summary>
        protected HashSet<int> m_LastHitEnemySet = new HashSet<int>();

        protected override TSVector3 GetTargetPos()
        {
            return m_TargetPos;
        }

        protected override void OnKeyFrameSubdivided(int nFrameDelta)
        {
            switch (m_State)
            {
                case EProjectileState.Tracking:
                    {
                        TSVector3 dir = GetTargetPos() - Position;
                        // Arrival means being within m_HitPrecision of the target point.
                        if (dir.magnitude < m_HitPrecision)
                        {
                            m_State = EProjectileState.Hit;
                        }
                        else
                        {
                            //检测碰撞
                            if (GetExtraParam(EProjectileIntParam.nIgnoreCollision) == 0)
                            {
                                // Queries the area at the current position using the rotation's
                                // yaw, so the checked region travels with the projectile.
                                List<Actor> findTarget = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Position, 0, Rotation.eulerAngles.y, Config.AreaData);
                                for (int i = 0, size = findTarget.Count; i < size; i++)
                                {
                                    Actor actor = findTarget[i];
                                    if (!m_LastHitEnemySet.Contains(actor.nInstanceID))
                                    {
                                        m_LastHitEnemySet.Add(actor.nInstanceID);
                                        OnHitActor(actor);
                                        // With the destroy behavior bit set, the first new actor
                                        // hit ends the flight; without it, the projectile passes
                                        // through and keeps hitting.
                                        if (ExtensionUtility.ContainsBit(Config.ProjectileBehavior, (int)EProjectileBehavior.eProjectileBehavior_Destoryed))
                                        {
                                            m_State = EProjectileState.Hit;
                                            return;
                                        }
                                    }
                                }
                            }

                            TSVector3 dir1 = dir.normalized;
                            // The step length is the sub-step delta times the speed at the elapsed
                            // time; for example, delta 10 at speed 0.05 moves 0.5 units.
                            Position += dir1 * nFrameDelta * GetMovementSpeed(m_nElapsedFrameTimer);
                        }
                    }
                    break;
                case EProjectileState.Hit:
                    // This state makes no hit callback; hits are reported only during Tracking.
                    m_State = Config.DelayDestoryTime > 0 ? EProjectileState.WaitDestory : EProjectileState.Finish;
                    break;
                case EProjectileState.WaitDestory:
                    {
                        m_nDelayDestoryTimer += nFrameDelta;
                        if (m_nDelayDestoryTimer > Config.DelayDestoryTime)
                        {
                            m_State = EProjectileState.Finish;
                        }
                    }
                    break;
                case EProjectileState.Finish:
                    {
                        // Set to Pending before OnStopProjectile, so any later sub-steps in the
                        // same frame match no case.
                        m_State = EProjectileState.Pending;
                        OnStopProjectile();
                    }
                    break;

            }
        }

        /// <summary>
        /// 直线类型只支持开始地点到目标地点的情况。
        /// </summary>
        public override void StartProjectile(Actor source, TSVector3 targetPos)
        {
            base.StartProjectile(source, targetPos);
            // Moves the target to the source control point's height, so the flight stays level.
            m_TargetPos.y = this.CPPosition.y;
            m_BindEffect = HUSingleton<EffectManager>.Instance.StartEffect(this, Config.EffectID);
            m_State = EProjectileState.Tracking;
            m_LastHitEnemySet.Clear();
        }

        public override void StartProjectile(Actor owner, TSVector3 startPos, TSVector3 targetPos, TSQuaternion startRot)
        {
            base.StartProjectile(owner, startPos, targetPos, startRot);
            m_BindEffect = HUSingleton<EffectManager>.Instance.StartEffect(this, Config.EffectID);
            m_State = EProjectileState.Tracking;
            m_LastHitEnemySet.Clear();
        }
    }
}
