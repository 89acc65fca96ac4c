/*
 * Turns the owner from its rotation at entry to the working data's target rotation over angle
 * divided by TurnSpeed, playing the walk animation. Each tick interpolates from the stored start
 * rotation by accumulated time. When the turn completes, it flags LastFrameBecameLookTarget, fires
 * OnReachedTargetEvent and succeeds.
 */
using MMLib.BehaviorTree;
using UnityEngine;
using TrueSync;

namespace BELVOLOR
{
    public class ActionRotation : MMActionNode
    {
        /// <summary>
        /// Per-node turn progress: the start rotation, accumulated and total times, and the
        /// LookTarget flag that ends the node.
        /// </summary>
        public class ContextActionRotation
        {
            public TSQuaternion StartRotation;
            public float AccuRotateTime;
            public FP TotalRotateTime;
            public bool LookTarget;
            public bool InitMoveParams;
        }
        protected override void OnEnter(MMWorkingData wData)
        {
            base.OnEnter(wData);
            AIFrameWorkingData data = wData as AIFrameWorkingData;
            ContextActionRotation userData = GetUserContextData<ContextActionRotation>(wData);

            userData.LookTarget = false;
            userData.InitMoveParams = false;
            userData.StartRotation = data.Owner.Rotation;

            FP angle = TSQuaternion.Angle(data.TargetRotation, data.Owner.Rotation);
            //直接通过角度时间计算插值时间
            userData.TotalRotateTime = angle / data.Owner.Attr.TurnSpeed;
            userData.AccuRotateTime = 0;

            OnEnterAnim(data);
        }

        protected virtual void OnEnterAnim(AIFrameWorkingData data)
        {
            data.Owner.PlayAnimation(EAnimType.Walk, 0);
        }

        protected override int OnExecute(MMWorkingData wData)
        {
            AIFrameWorkingData data = wData as AIFrameWorkingData;
            ContextActionRotation userData = GetUserContextData<ContextActionRotation>(wData);

            if (!userData.LookTarget)
            {
                TSQuaternion tartRot = data.TargetRotation;
                userData.AccuRotateTime += data.nFrameDelta;
                FP rotProgress = userData.AccuRotateTime / userData.TotalRotateTime;
                // A zero total time, when the owner already faces the target, completes on the
                // first tick. Otherwise progress clamps at 1 and LookTarget is set.
                if (rotProgress >= FP.One || userData.TotalRotateTime == FP.Zero)
                {
                    rotProgress = FP.One;
                    userData.LookTarget = true;
                }
                TSQuaternion newRot = TSQuaternion.Lerp(userData.StartRotation, tartRot, rotProgress);
                data.Owner.Rotation = newRot;
            }

            // LookTarget stays set, so every later tick sets the flag, fires the event again and
            // succeeds.
            if (userData.LookTarget)
            {
                data.Owner.AI.LastFrameBecameLookTarget = true;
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
        }
    }
}
