/*
 * Moves the owner to the working data's target position and turns it to the target rotation as a
 * behaviour-tree action, finishing only when both are reached. OnEnter works out move and turn
 * times from MaxSpeed and TurnSpeed and picks walk or run. OnExecute steps position and rotation
 * each tick and sets height from the terrain. OnExit advances the owner's nav path. Per-node state
 * lives in the nested ContextActionMove fetched with GetUserContextData.
 */
using MMLib;
using MMLib.BehaviorTree;
using UnityEngine;
using TrueSync;

namespace BELVOLOR
{
    public class ActionMove : MMActionNode
    {
        /// <summary>
        /// Per-node progress: the start pose, accumulated and total times for moving and turning,
        /// and the reached and looking flags that end the node.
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
        }
        protected override void OnEnter(MMWorkingData wData)
        {
            base.OnEnter(wData);
            AIFrameWorkingData data = wData as AIFrameWorkingData;
            ContextActionMove userData = GetUserContextData<ContextActionMove>(wData);

            TSVector3 dir = data.TargetPos - data.Owner.Position;
            dir.y = FP.Zero;

            // Move time is flat (XZ) distance over MaxSpeed: 6 units at MaxSpeed 3 gives 2.
            userData.TotalMoveTime = dir.magnitude / data.Owner.Attr.MaxSpeed;
            userData.AccuMoveTime = 0;
            userData.ReachTarget = false;
            userData.LookTarget = false;
            userData.InitMoveParams = false;
            userData.StartPos = data.Owner.Position;
            userData.StartRotation = data.Owner.Rotation;

            // Example: 90 degrees at TurnSpeed 180 gives 0.5. OnExecute divides the accumulated
            // time by this to get rotation progress.
            FP angle = TSQuaternion.Angle(data.TargetRotation, data.Owner.Rotation);

            //直接通过角度时间计算插值时间
            userData.TotalRotateTime = angle / data.Owner.Attr.TurnSpeed;
            userData.AccuRotateTime = 0;

            OnEnterAnim(data);
        }

        /// <summary>
        /// The result always points along forward. It is scaled by the cosine between the direction
        /// and forward, with a floor of 0.05, so even when facing away it keeps 5% of the speed.
        /// </summary>
        protected Vector3 CalculateVelocity(Vector3 dir, Vector3 forward, float speed, int nDeltaTime)
        {
            var distance = dir.magnitude;
            var dot = Vector3.Dot(dir.normalized, forward);
            var mag = speed * Mathf.Max(dot, 0.05f) * 1f;
            return forward * mag;
        }

        /// <summary>
        /// Walk is chosen only for a move under 10 time units when the owner has a nav component
        /// with no current path; otherwise it runs.
        /// </summary>
        protected virtual void OnEnterAnim(AIFrameWorkingData data)
        {
            var userData = GetUserContextData<ContextActionMove>(data);
            if (userData.TotalMoveTime < 10f && data.Owner.Nav != null && !data.Owner.Nav.HasNavPath())
            {
                data.Owner.PlayAnimation(EAnimType.Walk, 0);
            }
            else
            {
                data.Owner.PlayAnimation(EAnimType.Run, 0);
            }
        }

        protected override int OnExecute(MMWorkingData wData)
        {
            AIFrameWorkingData data = wData as AIFrameWorkingData;
            TSVector3 targetPos = data.TargetPos;

            ContextActionMove userData = GetUserContextData<ContextActionMove>(wData);

            TSVector3 dir = targetPos - data.Owner.Position;
            dir.y = FP.Zero;

            // Start, total and accumulated time are recomputed from the current position every
            // tick. Progress is therefore the frame delta over the remaining time, and each tick
            // covers about MaxSpeed times delta. For example, 4 units left at MaxSpeed 2 with
            // delta 1 gives progress 0.5, which is 2 units.
            userData.StartPos = data.Owner.Position;
            userData.TotalMoveTime = (data.TargetPos - data.Owner.Position).magnitude / data.Owner.Attr.MaxSpeed;
            userData.AccuMoveTime = 0;

            userData.AccuMoveTime += data.nFrameDelta;
            FP moveProgress = (FP)userData.AccuMoveTime / userData.TotalMoveTime;
            // When one tick's step would reach or pass the target, progress clamps to 1 and the
            // position lands on the target.
            if (moveProgress >= FP.One)
            {
                moveProgress = FP.One;
                userData.ReachTarget = true;
            }
            TSVector3 newPos = TSVector3.Lerp(userData.StartPos, targetPos, moveProgress);
            // Height comes from the grid terrain, not from the interpolation.
            newPos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(newPos);

            data.Owner.Position = newPos;

            // Unlike position, rotation interpolates from the pose stored at OnEnter, using time
            // added up since then. It stops updating once LookTarget is set.
            if (!userData.LookTarget)
            {
                TSQuaternion tartRot = data.TargetRotation;
                userData.AccuRotateTime += data.nFrameDelta;
                FP rotProgress = (FP)userData.AccuRotateTime / userData.TotalRotateTime;
                if (rotProgress >= FP.One)
                {
                    rotProgress = FP.One;
                    userData.LookTarget = true;
                }
                TSQuaternion newRot = TSQuaternion.Lerp(userData.StartRotation, tartRot, rotProgress);
                data.Owner.Rotation = newRot;
            }

            // Success needs both flags, and OnReachedTargetEvent fires on that tick.
            if (userData.LookTarget && userData.ReachTarget)
            {
                if (data.Owner.OnReachedTargetEvent != null)
                {
                    data.Owner.OnReachedTargetEvent(data.Owner);
                }
                return (int)ENodeState.Success;
            }
            return (int)ENodeState.Running;
        }




        /// <summary>
        /// On UserCancel the nav path advances only if the target had already been reached. Any
        /// other exit advances it whenever the move type is Nav.
        /// </summary>
        protected override void OnExit(MMWorkingData wData, int runningStatus)
        {
            base.OnExit(wData, runningStatus);
            AIFrameWorkingData data = wData as AIFrameWorkingData;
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
