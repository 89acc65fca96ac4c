/*
 * A tracking projectile that first flies to a fixed waypoint, waits there, then searches an area
 * for a target and hands over to the base tracking. StartProjectile stores the requested point as
 * the waypoint, works out the delay, segment time and speed, and enters PrepareNextTrack. On each
 * subdivided frame the base class handles its own states, and this class steers toward the
 * waypoint while in PrepareNextTrack. On arrival a delay timer runs, then FindTarget either picks
 * an actor and switches to Tracking or goes straight to Hit.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 定点追踪投射物。
    /// </summary>
    public class ProjectileSegmentTrack : ProjectileTrack
    {
        private bool m_bBeginDelay = false;
        private int m_nDelayTimer = 0;
        private FP m_SegmentSpeed;
        private TSVector3 m_SegmentPosition;
        private int m_SegmentDuration = 0;
        private int m_nDelayTime = 0;

        public override void StartProjectile(Actor source, TSVector3 targetPos)
        {
            base.StartProjectile(source, targetPos);
            // The waypoint must be set before UpdateExtraPram, which reads it to compute the
            // segment speed.
            m_SegmentPosition = targetPos;
            UpdateExtraPram();

            m_BindEffect = HUSingleton<EffectManager>.Instance.StartEffect(this, Config.EffectID);
            m_State = EProjectileState.PrepareNextTrack;
            m_bBeginDelay = false;
            m_nDelayTimer = 0;
        }

        protected override void UpdateExtraPram()
        {
            base.UpdateExtraPram();
            m_nDelayTime = GetExtraParam(EProjectileIntParam.nExtraValue1);
            m_SegmentDuration = GetExtraParam(EProjectileIntParam.nExtraValue2);
            // When bKeepCPRotation is 1, the waypoint is moved straight ahead along the current
            // rotation at the same distance, so the range is kept but the direction is dropped.
            if (GetExtraParam(EProjectileIntParam.bKeepCPRotation) == 1)
            {
                FP Distance = (m_SegmentPosition - m_Position).magnitude;
                m_SegmentPosition = m_Position + Rotation * (TSVector3.forward * Distance);
            }
            // The speed is distance per unit of segment duration: 12 units over nExtraValue2=6
            // gives 2 per frame.
            m_SegmentSpeed = (m_SegmentPosition - m_Position).magnitude / m_SegmentDuration;
        }

        protected override void OnKeyFrameSubdivided(int nSubFrameDelta)
        {
            base.OnKeyFrameSubdivided(nSubFrameDelta);
            if (m_State == EProjectileState.PrepareNextTrack)
            {
                OnPrepareNextTrack(nSubFrameDelta);
            }
        }

        private void OnPrepareNextTrack(int nSubFrameDelta)
        {
            // Once the waypoint is reached, the projectile stops moving and only counts the delay
            // until it searches for a target.
            if (m_bBeginDelay)
            {
                m_nDelayTimer += nSubFrameDelta;
                if (m_nDelayTimer >= m_nDelayTime)
                {
                    m_State = EProjectileState.Tracking;
                    FindTarget();
                }
                return;
            }

            TSVector3 diff = m_SegmentPosition - Position;
            // Arrival allows a tolerance of the hit precision plus the extra radius. Reaching it
            // starts the delay instead of moving the projectile.
            if (diff.magnitude < m_HitPrecision + m_fAdditionRadius)
            {
                m_bBeginDelay = true;
                m_nDelayTimer = 0;
                return;
            }

            TSQuaternion dstQuaternion = TSQuaternion.LookRotation(diff);
            // The turn amount grows with the frame delta, so bigger steps turn further.
            Rotation = TSQuaternion.Lerp(Rotation, dstQuaternion, Config.TurnSpeed * nSubFrameDelta);
            TSVector3 oriDir = Rotation * TSVector3.forward;
            // If the heading still points nearly sideways or away from the waypoint (dot below
            // 0.05), it is pulled halfway toward the waypoint so the step does not carry the
            // projectile further off.
            if (TSVector3.Dot(oriDir, diff) < 0.05f)
            {
                Rotation = TSQuaternion.Lerp(Rotation, dstQuaternion, FP.Half);
                oriDir = Rotation * TSVector3.forward;
            }
            Position += oriDir * nSubFrameDelta * m_SegmentSpeed;
        }

        private void FindTarget()
        {
            // A single actor is looked up in the configured area around the waypoint position.
            Actor target = HUSingleton<ActorManager>.Instance.FindActorByArea(m_Owner, Position, FP.Zero, Rotation.eulerAngles.y, Config.AreaData);
            if (target == null)
            {
                m_State = EProjectileState.Hit;
                return;
            }

            m_Target = target;
            m_TargetPos = TargetCPPosition;
            TSVector3 Dir = m_TargetPos - m_Position;
            // Only the horizontal facing is set. The zero check avoids calling LookRotation when
            // the target sits directly above or below.
            Dir.y = FP.Zero;
            if (Dir != TSVector3.zero)
            {
                m_Rotation = TSQuaternion.LookRotation(Dir);
            }
            m_LastTargetCPPosition = TargetCPPosition;
        }
    }
}
