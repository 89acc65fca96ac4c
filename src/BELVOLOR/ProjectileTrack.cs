/*
 * Homing projectile that steers toward a live target until it is within m_HitPrecision plus an
 * extra radius, then reports the hit and ends, optionally after a delay. Each sub-step dispatches
 * on m_State: Tracking steers and moves, Hit calls OnHit, WaitDestory counts down, and Finish
 * moves to Pending and stops. Extra params can add speed, hit radius, a yaw offset and a start
 * offset.
 */
using MMLib;
using UnityEngine;
using TrueSync;
namespace BELVOLOR
{
    public class ProjectileTrack : BaseProjectile
    {
        //额外参数
        protected float m_fAdditionSpeed;
        protected float m_fAdditionRadius;

        /// <summary>
        /// Once the target is gone or logically dead, the projectile keeps flying to the last
        /// control point it read.
        /// </summary>
        protected override TSVector3 GetTargetPos()
        {
            if (m_Target == null || m_Target.IsLogicDeath())
            {
                return m_LastTargetCPPosition;
            }
            return TargetCPPosition;
        }

        protected override void OnKeyFrameSubdivided(int nSubFrameDelta)
        {
            switch (m_State)
            {
                case EProjectileState.Tracking:
                    {
                        OnTracking(nSubFrameDelta);
                    }
                    break;
                case EProjectileState.Hit:
                    OnHit();
                    break;
                case EProjectileState.WaitDestory:
                    {
                        m_nDelayDestoryTimer += nSubFrameDelta;
                        if (m_nDelayDestoryTimer > Config.DelayDestoryTime)
                        {
                            m_State = EProjectileState.Finish;
                        }
                    }
                    break;
                case EProjectileState.Finish:
                    {
                        m_State = EProjectileState.Pending;
                        OnStopProjectile();
                    }
                    break;

            }
        }

        protected virtual void OnTracking(int nSubFrameDelta)
        {
            TSVector3 dir = GetTargetPos() - Position;
            // Extra radius widens the hit test; for example, 0.2 plus 0.3 registers a hit within
            // 0.5.
            if (dir.magnitude < m_HitPrecision + m_fAdditionRadius)
            {
                m_State = EProjectileState.Hit;
            }
            else
            {

                TSQuaternion rot1 = TSQuaternion.LookRotation(dir);
                // Each sub-step turns by a Lerp fraction of TurnSpeed times the delta toward
                // facing the target.
                Rotation = TSQuaternion.Lerp(Rotation, rot1, Config.TurnSpeed * nSubFrameDelta);
                TSVector3 curDir = Rotation * TSVector3.forward;
                FP dot = TSVector3.Dot(curDir, dir);
                // If the heading still points roughly sideways or away (dot below 0.05), it snaps
                // halfway toward the target.
                if (dot < (FP)0.05)
                {
                    Rotation = TSQuaternion.Lerp(Rotation, rot1, FP.Half);
                    curDir = Rotation * TSVector3.forward;
                }
                // Moves along the steered heading rather than straight at the target, so a slow
                // turn rate produces a curved path.
                Position += curDir * nSubFrameDelta * GetMovementSpeed(m_nElapsedFrameTimer);
            }
        }

        protected override void OnHit()
        {
            base.OnHit();
            if (Config.DelayDestoryTime > 0)
            {
                m_State = EProjectileState.WaitDestory;
            }
            else
            {
                m_State = EProjectileState.Finish;
            }
        }

        /// <summary>
        /// Extra params are applied after the effect starts, so ResetPosition in UpdateExtraPram
        /// can move the effect to the offset start.
        /// </summary>
        public override void StartProjectile(Actor source, Actor target)
        {
            base.StartProjectile(source, target);
            m_BindEffect = HUSingleton<EffectManager>.Instance.StartEffect(this, Config.EffectID);
            m_State = EProjectileState.Tracking;
            UpdateExtraPram();
        }

        protected override void UpdateExtraPram()
        {
            base.UpdateExtraPram();
            // Either the per-instance param or the config behavior bit replaces the facing
            // computed at start with the owner's source control point rotation.
            if (GetExtraParam(EProjectileIntParam.bKeepCPRotation) == 1
                || ExtensionUtility.ContainsBit(Config.ProjectileBehavior, (int)EProjectileBehavior.eProjectileBehavior_KeepRotation))
            {
                Rotation = m_Owner.GetControlPointRotation(Config.SourceCP);
            }

            Rotation = Rotation * TSQuaternion.Euler(0, GetExtraParam(EProjectileIntParam.nAngleYOffset), 0);

            m_fAdditionSpeed = GetExtraParam(EProjectileFloatParam.fAdditionSpeed);
            m_fAdditionRadius = GetExtraParam(EProjectileFloatParam.fAdditionRadius);
            TSVector3 positionOffset = new TSVector3(
            GetExtraParam(EProjectileFloatParam.fPositionXOffset),
            GetExtraParam(EProjectileFloatParam.fPositionYOffset),
            GetExtraParam(EProjectileFloatParam.fPositionZOffset));
            // The offset is expressed in the rotated frame; for example, (0,0,1) moves the start
            // one unit along the new facing.
            m_Position = m_Position + ((Rotation * positionOffset));
            if (m_BindEffect != null)
            {
                m_BindEffect.ResetPosition();
            }
        }

        public override void OnStopProjectile()
        {
            base.OnStopProjectile();
            m_fAdditionSpeed = 0.0f;
            m_fAdditionRadius = 0.0f;
        }

        protected override float GetMovementSpeed(int nTime)
        {
            // The addition is applied on top of the base speed, so it also adds to a speed curve.
            return base.GetMovementSpeed(nTime) + m_fAdditionSpeed;
        }
    }
}
