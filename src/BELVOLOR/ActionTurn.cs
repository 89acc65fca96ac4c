/*
 * Turns the owner toward the target rotation by repeatedly lerping from its current rotation,
 * playing run while turning and idle on exit. It succeeds once the yaw is close enough and the
 * rotation has been set exactly to the target.
 */
using MMLib.BehaviorTree;
using UnityEngine;
using TrueSync;

namespace BELVOLOR
{
    public class ActionTurn : MMActionNode
    {
        protected override void OnEnter(MMWorkingData wData)
        {
            base.OnEnter(wData);

            (wData as AIFrameWorkingData).Owner.PlayAnimation(EAnimType.Run, 0);
        }
        protected override int OnExecute(MMWorkingData wData)
        {
            AIFrameWorkingData data = wData as AIFrameWorkingData;
            TSQuaternion tarRot = data.TargetRotation;

            // The factor is delta times TurnSpeed applied to the current rotation, so each tick
            // closes a share of the remaining gap rather than a fixed angle.
            TSQuaternion newRot = TSQuaternion.Lerp(data.Owner.Rotation, tarRot, data.nFrameDelta*data.Owner.Attr.TurnSpeed);
            data.Owner.Rotation = newRot;
            // This compares only yaw, within 3 degrees, then snaps exactly. Yaw that wraps around
            // 0 and 360 is measured the short way round the circle.
            FP yawDiff = TSMath.Abs(data.Owner.Rotation.eulerAngles.y - tarRot.eulerAngles.y);
            if (yawDiff < (FP)3 || (FP)360 - yawDiff < (FP)3)
            {
                data.Owner.Rotation = data.TargetRotation;
                return (int)ENodeState.Success;
            }
            return (int)ENodeState.Running;
        }

        protected override void OnExit(MMWorkingData wData, int runningStatus)
        {
            base.OnExit(wData, runningStatus);
            (wData as AIFrameWorkingData).Owner.PlayAnimation(EAnimType.Idle, 0);
        }
    }
}
