/*
 * Freezes the camera: each initialization, which includes every activation, copies the rig's
 * current pose, and that pose is returned unchanged every frame.
 */
using UnityEngine;
namespace BELVOLOR
{
    public class StaticMotor : YawPitchMotor
    {
        public override bool OnInitialize()
        {
            base.OnInitialize();
            m_RigTransform.Position = RigController.Position;
            m_RigTransform.Rotation = RigController.Rotation;

            return true;
        }
        public override CameraTransform OnUpdate(float delatTime)
        {
            return m_RigTransform;
        }
    }
}
