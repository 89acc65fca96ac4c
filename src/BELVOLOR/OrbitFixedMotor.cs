/*
 * Orbits the anchor's focus point at a fixed distance, turning by the frame euler angles from
 * CalculateFrameEuler applied on top of the rig's current rotation. Initialization copies the
 * rig's pose, so the motor holds that pose until OnUpdate computes one.
 */
using UnityEngine;

namespace BELVOLOR
{
    public class OrbitFixedMotor : YawPitchMotor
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
            if (Anchor == null)
                return m_RigTransform;

            if (RigController == null)
                return m_RigTransform;

            m_FrameEuler = CalculateFrameEuler();

            // y turns about world up and x pitches about the new local right, so the angles
            // themselves add no roll.
            Quaternion yawRotation = Quaternion.AngleAxis(m_FrameEuler.y, Vector3.up) *  RigController.Rotation;
            Vector3 focusPosition = CalculateFocusPosition(yawRotation);
           
            Quaternion rotation = yawRotation;
            Vector3 position = RigController.Position;
            Vector3 positionToFocus = RigController.Forward;
            rotation = rotation * Quaternion.AngleAxis(m_FrameEuler.x, Vector3.right);
            position = focusPosition - rotation.Forward() * Distance;
            positionToFocus = focusPosition - position;

            if (positionToFocus.sqrMagnitude < EPSILON)
                positionToFocus = RigController.Forward;

            // Rebuilding with LookRotation and world up drops any roll carried in from the rig
            // rotation.
            rotation = Quaternion.LookRotation(positionToFocus.normalized, Vector3.up);
            // Re-places the camera along the final view direction so it sits at Distance from the
            // focus.
            if(positionToFocus.magnitude != Distance)
            {
                position = focusPosition - positionToFocus.normalized * Distance;
            }
            m_RigTransform.Position = position;
            m_RigTransform.Rotation = rotation;

            return m_RigTransform;
        }
    }
}
