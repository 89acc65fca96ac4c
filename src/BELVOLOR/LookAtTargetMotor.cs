/*
 * Places the camera at a fixed yaw and pitch behind a look position read from the rig's
 * "CameraBlackBoard" entry. OnPrepare reads the blackboard once per activation, and OnUpdate only
 * re-derives the position each frame, so blackboard changes take effect on the next activation.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class LookAtTargetMotor : CameraMotor
    {
        protected Quaternion m_TargetRotation;

        public override void OnPrepare()
        {
            base.OnPrepare();


            CameraBlackBoard cameraBlackBoard = RigController.BlackBoard.GetInfo<CameraBlackBoard>("CameraBlackBoard");
            Anchor.Position = cameraBlackBoard.LookPosition;
            Anchor.Rotation = cameraBlackBoard.LookOrientation;
            Distance = cameraBlackBoard.Config.Distance;
            // Only the horizontal part of the look orientation's forward is kept, which gives the
            // yaw; pitch comes from the config's AngleV, and roll is zero.
            Vector3 toLook = Anchor.Rotation.Forward();
            toLook.Normalize();

            Vector3 ProjectU = Vector3.Project(toLook, Vector3.up);
            Vector3 toLookFlat = toLook - ProjectU;
            Vector3 euler = Quaternion.LookRotation(toLookFlat).eulerAngles;
            if (euler.y > 180.0f)
            {
                euler.y = euler.y - 360;
            }
            else if (euler.y < -180.0f)
            {
                euler.y = euler.y + 360;
            }
            float yaw = euler.y;
            // Clears the shared anchor offset, which another motor may have set.
            AnchorOffset = Vector3.zero;
            m_TargetRotation = Quaternion.Euler(cameraBlackBoard.Config.AngleV, yaw, 0);
        }
        public override void OnUpdatePre()
        {
            base.OnUpdatePre();
        }
        public override CameraTransform OnUpdate(float delatTime)
        {
            if (Anchor == null)
                return m_RigTransform;

            Quaternion rotation = m_TargetRotation;

            // Example: a focus at (0,1,0), identity rotation and a distance of 3 put the camera at
            // (0,1,-3).
            Vector3 position = CalculateFocusPosition(rotation) - rotation.Forward() * Distance;
            m_RigTransform.Position = position;
            m_RigTransform.Rotation = rotation;
            UnityEngine.Debug.DrawRay(Anchor.Position + m_AnchorOffset, (-m_RigTransform.Rotation.Forward().normalized * Distance), Color.red);
            UnityEngine.Debug.DrawRay(Anchor.Position + m_AnchorOffset, Vector3.up * 3, Color.red);

            return m_RigTransform;
        }
    }
}
