/*
 * Follows the local team using OrbitFollowMotor, refreshing the anchor, distance and pitch target
 * from the "CameraBlackBoard" config every frame before OnUpdate runs.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class TeamFollowMotor : OrbitFollowMotor
    {
        protected BaseTeam m_LocalTeam;
        public override void OnPrepare()
        {
            base.OnPrepare();

            // Set on each preparation, and OnUpdatePre relies on it, so the motor must be
            // activated (which prepares it) before it is updated.
            m_LocalTeam = CameraManager.Instance.LookAtTeam;
        }
        public override void OnActivate(CameraMotor oldCameraMotor )
        {
            base.OnActivate(oldCameraMotor);
        }
        public override void OnUpdatePre()
        {
            base.OnUpdatePre();

            CameraBlackBoard cameraBlackBoard = RigController.BlackBoard.GetInfo<CameraBlackBoard>("CameraBlackBoard");
            UTransform localInfo = m_LocalTeam.GetMeanInfoLocal();
            if (localInfo == null)
                return;

            Anchor.Position = localInfo.position.ToVector();
            AnchorOffset = Vector3.zero;

            Distance = cameraBlackBoard.Config.Distance;
            // Passes float.MaxValue as yaw and the config's AngleV as pitch, at speed 200;
            // YawPitchMotor decides how these values are used.
            SetTargetYawPitch(float.MaxValue, cameraBlackBoard.Config.AngleV, 200f, true);

            Debug.DrawRay(Anchor.Position + m_AnchorOffset, Vector3.up * 3, Color.red);
            Debug.DrawRay(Anchor.Position, AnchorOffset, Color.white);
        }
    }
}
