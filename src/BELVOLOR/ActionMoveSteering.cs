/*
 * Steers the owner toward the target position at up to MaxSpeed and turns it to face its direction
 * of travel. When no nav path is active, it adds a push away from nearby friendly actors. Each
 * tick builds a wish velocity from the current position, clamps it, and moves by velocity times
 * frame delta without overshooting. The node succeeds on arrival within 0.2 units. OnExit zeroes
 * the owner's CurrentVelocity and advances the nav path in the same way as the plain move node.
 */
using MMLib;
using MMLib.BehaviorTree;
using UnityEngine;
using TrueSync;

namespace BELVOLOR
{
    public class ActionMoveSteering : MMActionNode
    {
        /// <summary>
        /// Per-node state. SmoothPos, PrevSmoothPos and Position feed Interpolate, and ReachTarget
        /// ends the node.
        /// </summary>
        public class ContextActionMove
        {
            public TSVector3 StartPos;
            public TSQuaternion StartRotation;
            public float AccuMoveTime;
            public FP TotalMoveTime;
            public float AccuRotateTime;
            public FP TotalRotateTime;
            public bool ReachTarget;
            public bool LookTarget;
            public bool InitMoveParams;
            public TSVector3 SmoothPos;
            public TSVector3 PrevSmoothPos;
            public TSVector3 Position;
        }
        protected override void OnEnter(MMWorkingData wData)
        {
            base.OnEnter(wData);
            AIFrameWorkingData data = wData as AIFrameWorkingData;
            ContextActionMove userData = GetUserContextData<ContextActionMove>(wData);

            TSVector3 dir = data.TargetPos - data.Owner.Position;
            dir.y = FP.Zero;

            userData.TotalMoveTime = dir.magnitude / data.Owner.Attr.MaxSpeed;
            userData.AccuMoveTime = 0;
            userData.ReachTarget = false;
            userData.LookTarget = false;
            userData.InitMoveParams = false;
            userData.StartPos = data.Owner.Position;
            userData.StartRotation = data.Owner.Rotation;

            FP angle = TSQuaternion.Angle(data.TargetRotation, data.Owner.Rotation);

            //直接通过角度时间计算插值时间
            userData.TotalRotateTime = angle / data.Owner.Attr.TurnSpeed;
            userData.AccuRotateTime = 0;

            // All three smoothing positions start at the owner's current position, so Interpolate
            // gives that position until they differ.
            userData.Position = data.Owner.Position;
            userData.SmoothPos = data.Owner.Position;
            userData.PrevSmoothPos = data.Owner.Position;

            OnEnterAnim(data);
        }

        /// <summary>
        /// Linear blend from PrevSmoothPos toward Position: t 0 gives PrevSmoothPos, t 1 gives
        /// Position and t 0.5 the midpoint.
        /// </summary>
        public void Interpolate(ContextActionMove userData, float t)
        {
            userData.SmoothPos = userData.PrevSmoothPos + (userData.Position - userData.PrevSmoothPos)*t;
        }

        /// <summary>
        /// Scales a direction to length min(distance, maxSpeed). A length-10 vector with maxSpeed 4
        /// becomes length 4, while one of length 2 stays unchanged. A zero vector is returned as
        /// is.
        /// </summary>
        protected TSVector3 CalculateDesireVelocity(TSVector3 dir, float maxSpeed)
        {
            var dist = dir.magnitude;
            if (dist > FP.Zero)
            {
                var velocity = TSMath.Min(dist, maxSpeed);
                dir *= velocity / dist;
            }
            return dir;
        }

        /// <summary>
        /// Adds up a push from each living friendly actor that applies steering, skipping the actor
        /// itself. Push strength falls linearly from MaxSpeed at distance 0 to zero at the mean of
        /// both radii plus 1. For example, radii 1 and 1 give radius 2, so at XZ distance 1 with
        /// MaxSpeed 4 the push is 4 - 2*1 = 2, pointing away from the other actor.
        /// </summary>
        protected TSVector3 CalculateAvoidanceSpeed(Actor actor)
        {
            var actors = HUSingleton<ActorManager>.Instance.GetRoomActorsByTeam(actor, EUnitTargetTeam.Friendly);
            TSVector3 offset = TSVector3.zero;
            var cnt = actors.Count;
            for (int i = 0; i < cnt; ++i)
            {
                var other = actors[i];
                if (other == null || ReferenceEquals(other, actor) || other.IsLogicDeath() || !other.ShouldApplySteering()) continue;
                var toVec = actor.Position - other.Position;
                var dist = MathUtility.XZDistance(toVec);
                var radius = (actor.Attr.Radius + other.Attr.Radius) * 0.5f + 1f;
                var targetSpeed = actor.Attr.MaxSpeed - ((actor.Attr.MaxSpeed / radius) * dist);
                if (targetSpeed > FP.Zero)
                {
                    var dir = toVec.normalized;
                    offset += dir*targetSpeed;
                }
            }
            offset.y = FP.Zero;
            return offset;
        }

        /// <summary>
        /// Only the magnitude depends on dir. The result always points along forward, with a floor
        /// of 0.05 so the speed never drops below 5%.
        /// </summary>
        protected TSVector3 CalculateVelocity(TSVector3 dir, TSVector3 forward, float speed, int nDeltaTime)
        {
            var distance = dir.magnitude;
            var dot = TSVector3.Dot(dir.normalized, forward); // 两个向量夹角的cos
            var mag = speed * TSMath.Max(dot, (FP)0.05f) * (FP)1;
            return forward * mag;
        }

        protected virtual void OnEnterAnim(AIFrameWorkingData data)
        {
            data.Owner.PlayAnimation(EAnimType.Run, 0);
        }

        protected override int OnExecute(MMWorkingData wData)
        {
            AIFrameWorkingData data = wData as AIFrameWorkingData;
            TSVector3 targetPos = data.TargetPos;

            ContextActionMove userData = GetUserContextData<ContextActionMove>(wData);

            TSVector3 dir = targetPos - data.Owner.Position;
            dir.y = FP.Zero;
            if (!userData.ReachTarget)
            {
                // Arrival within 0.2 flat units puts the owner exactly on the target and skips
                // movement for this tick.
                if (dir.magnitude < (FP)0.2f)
                {
                    userData.ReachTarget = true;
                    data.Owner.Position = targetPos;
                }
                else
                {
                    TSVector3 wishVelocity = dir.normalized * data.Owner.Attr.MaxSpeed;
                    // Avoidance is added only while the owner has no nav path.
                    if (!data.Owner.Nav.HasNavPath())
                    {
                        wishVelocity += CalculateAvoidanceSpeed(data.Owner);
                    }
                    // Clamping after avoidance is added keeps the total speed at or below
                    // MaxSpeed, so avoidance bends the path rather than speeding the actor up.
                    wishVelocity = TSVector3.ClampMagnitude(wishVelocity, data.Owner.Attr.MaxSpeed);

                    var step = wishVelocity*data.nFrameDelta;
                    // A step longer than the remaining distance is cut to exactly the remaining
                    // flat vector, so the actor never overshoots.
                    if (step.magnitude > dir.magnitude)
                    {
                        step = dir;
                    }
                    var pos = data.Owner.Position + step;
                    pos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(pos);
                    data.Owner.Position = pos;
                    // LookRotation needs a non-zero direction, so a zero wish velocity leaves the
                    // rotation unchanged.
                    if (!wishVelocity.IsZero())
                    {
                        TSQuaternion tartRot = TSQuaternion.LookRotation(wishVelocity);
                        FP angle = TSQuaternion.Angle(data.Owner.Rotation, tartRot);
                        float speedScale = 1f;
                        userData.TotalRotateTime = angle / (data.Owner.Attr.TurnSpeed * speedScale);
                        // Progress is delta over angle/TurnSpeed, which turns TurnSpeed times
                        // delta per tick. For example, 90 degrees left at TurnSpeed 45 with delta
                        // 1 gives progress 0.5. A remaining turn that fits in one tick lands on
                        // the target.
                        FP rotProgress = data.nFrameDelta / userData.TotalRotateTime;
                        if (rotProgress >= FP.One)
                        {
                            rotProgress = FP.One;
                        }
                        TSQuaternion newRot = TSQuaternion.Lerp(data.Owner.Rotation, tartRot, rotProgress);
                        data.Owner.Rotation = newRot;
                    }
                }
            }

            // ReachTarget is never cleared during execution, so once it is set every later tick
            // succeeds at once.
            if (userData.ReachTarget)
            {
                if (data.Owner.OnReachedTargetEvent != null)
                {
                    data.Owner.OnReachedTargetEvent(data.Owner);
                }
                return (int)ENodeState.Success;
            }
            return (int)ENodeState.Running;
        }

        protected override void OnExit(MMWorkingData wData, int runningStatus)
        {
            base.OnExit(wData, runningStatus);
            AIFrameWorkingData data = wData as AIFrameWorkingData;
            // Velocity is cleared on every exit, whether cancelled or not.
            data.Owner.Attr.CurrentVelocity = TSVector3.zero;
            if (runningStatus == (int)ENodeState.UserCancel)
            {
                OnBreak(data);
            }
            else
            {
                OnMoveFinish(data);
            }
        }

        private void OnMoveFinish(AIFrameWorkingData data)
        {
            if (data.MoveType == EMoveType.Nav)
            {
                data.Owner.Nav.OnMoveNext();
            }
        }

        private void OnBreak(AIFrameWorkingData data)
        {
            var userData = GetUserContextData<ContextActionMove>(data);
            if (userData.ReachTarget)
            {
                if (data.MoveType == EMoveType.Nav)
                {
                    data.Owner.Nav.OnMoveNext();
                }
            }
        }
    }
}
