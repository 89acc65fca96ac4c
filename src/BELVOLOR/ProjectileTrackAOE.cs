/*
 * A tracking projectile that damages every actor it passes through on the way to its target,
 * hitting each one at most once per flight. Each tracking step first checks for arrival and then
 * steers toward the target. It then queries the configured area around its current position and
 * calls OnHitActor for instance ids not yet recorded, before moving forward.
 */
using System.Collections.Generic;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class ProjectileTrackAOE : ProjectileTrack
    {
        /// <summary>
        /// Instance ids already hit during this flight. The set is cleared in StartProjectile, so a
        /// projectile that is reused can hit the same actors again.
        /// </summary>
        protected HashSet<int> m_LastHitEnemySet = new HashSet<int>();

        protected override void OnTracking(int nSubFrameDelta)
        {
            TSVector3 diff = GetTargetPos() - Position;
            if (diff.magnitude < m_HitPrecision + m_fAdditionRadius)
            {
                m_State = EProjectileState.Hit;
                return;
            }

            TSQuaternion dstQuaternion = TSQuaternion.LookRotation(diff);
            Rotation = TSQuaternion.Lerp(Rotation, dstQuaternion, Config.TurnSpeed * nSubFrameDelta);
            TSVector3 oriDir = Rotation * TSVector3.forward;
            // If the turned heading still points nearly sideways or backward, it is pulled halfway
            // toward the target.
            if (TSVector3.Dot(oriDir, diff) < 0.05f)
            {
                Rotation = TSQuaternion.Lerp(Rotation, dstQuaternion, FP.Half);
                oriDir = Rotation * TSVector3.forward;
            }

            List<Actor> aTargets = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Position, FP.Zero, Rotation.eulerAngles.y, Config.AreaData);
            int nCount = aTargets.Count;
            for (int i = 0; i < nCount; ++i)
            {
                Actor target = aTargets[i];
                // Each actor is hit once per flight, even while it stays inside the area over many
                // frames.
                if (!m_LastHitEnemySet.Contains(target.nInstanceID))
                {
                    m_LastHitEnemySet.Add(target.nInstanceID);
                    OnHitActor(target);
                }
            }

            // The move comes after the hit test, so the area query uses the position from before
            // this step.
            Position += oriDir * nSubFrameDelta * (Config.Speed + m_fAdditionSpeed);
        }

        public override void StartProjectile(Actor source, Actor target)
        {
            base.StartProjectile(source, target);
            m_LastHitEnemySet.Clear();
        }
    }
}
