/*
 * Keeps the camera at Distance from the anchor's focus point. It either orbits to a pending target
 * direction or trails the focus, then clamps the final yaw and pitch to the limits from
 * YawPitchMotor. The trailing case derives its heading from m_FocusLastPosition and the rig's
 * current position, not from a stored yaw. Initialization copies the rig's pose, so the motor
 * holds it until OnUpdate computes one.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class OrbitFollowMotor : YawPitchMotor
    {
        protected override void OnAwake()
        {
            base.OnAwake();
        }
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

            Quaternion yawRotation = Quaternion.AngleAxis(m_FrameEuler.y, Vector3.up) *  RigController.Rotation;
            Vector3 focusPosition = CalculateFocusPosition(yawRotation);

            Quaternion rotation = yawRotation;
            Vector3 position = RigController.Position;
            Vector3 positionToFocus = RigController.Forward;

            Debug.DrawLine(position, focusPosition, Color.green);

            // While a target direction is set, the motor behaves like OrbitFixedMotor and turns
            // around the focus by the frame angles.
            if (m_TargetForward.sqrMagnitude > 0)
            {
                rotation = rotation * Quaternion.AngleAxis(m_FrameEuler.x, Vector3.right);
                position = focusPosition - rotation.Forward() * Distance;
            }
            else
            {
                rotation = rotation * Quaternion.AngleAxis(m_FrameEuler.x, Vector3.right);
                // A point Distance behind m_FocusLastPosition along the pitched view; the heading
                // from it to the rig's current position defines the new rotation.
                Vector3 focusBackPosition = m_FocusLastPosition - rotation.Forward() * Distance;

                positionToFocus = position - focusBackPosition;
                if (positionToFocus.sqrMagnitude < EPSILON)
                    positionToFocus = RigController.Forward;

                rotation = Quaternion.LookRotation(positionToFocus.normalized, Vector3.up);
                focusPosition = CalculateFocusPosition(rotation);

                positionToFocus = focusPosition - focusBackPosition;
                if (positionToFocus.sqrMagnitude < EPSILON)
                    positionToFocus = RigController.Forward;

                //从focusBackPosition到focusPosition的
                Vector3 ProjectU = Vector3.Project(positionToFocus, Vector3.up);
                Vector3 toLookFlat = positionToFocus - ProjectU;

                // Pitch comes from the rig's current rotation plus the frame pitch, while yaw
                // comes from the flattened direction above.
                Quaternion frameRotation = RigController.Rotation * Quaternion.AngleAxis(m_FrameEuler.x, Vector3.right);
                Vector3 frameEuler = frameRotation.eulerAngles;

                Quaternion tempRotation = Quaternion.LookRotation(toLookFlat, Vector3.up) * Quaternion.Euler(frameEuler.x, 0, 0);
                position = focusPosition - tempRotation.Forward() * Distance;
            }


            //看向原来的点 obj - 位置
            positionToFocus = focusPosition - position;

            // Falls back to the rig's forward when focus and camera coincide, so LookRotation
            // never gets a zero vector.
            if (positionToFocus.sqrMagnitude < EPSILON)
                positionToFocus = RigController.Forward;

            rotation = Quaternion.LookRotation(positionToFocus.normalized, Vector3.up);


            Quaternion lookRotation = Quaternion.identity * rotation;
            // Euler angles come back in 0..360. Wrapping them to -180..180 first makes the clamps
            // work, so a pitch of 350 becomes -10 and passes a -30..60 range.
            Vector3 Euler = lookRotation.eulerAngles;

            //限制Yaw-Pitch俯仰
            if (Euler.y > 180.0f)
            {
                Euler.y = Euler.y - 360;
            }
            else if (Euler.y < -180.0f)
            {
                Euler.y = Euler.y + 360;
            }

            if (Euler.x > 180.0f)
            {
                Euler.x = Euler.x - 360;
            }
            else if (Euler.x < -180.0f)
            {
                Euler.x = Euler.x + 360;
            }

            // Yaw is only clamped when the limits are narrower than a full turn, so -180..180
            // leaves it free rather than clamping at the wrap point.
            float clampedYaw = (MinYaw > -180 || MaxYaw < 180) ? Mathf.Clamp(Euler.y, MinYaw, MaxYaw) : Euler.y;
            float clampedPitch = Mathf.Clamp(Euler.x, MinPitch, MaxPitch);

            // The pose is rebuilt only when a clamp changes an angle; it then gets zero roll, and
            // the camera is moved back to Distance from the focus.
            if (clampedYaw != Euler.y || clampedPitch != Euler.x)
            {
                //如果角度改变
                rotation = Quaternion.Euler(clampedPitch, clampedYaw, 0);
                position = focusPosition - rotation.Forward() * Distance;
            }

            m_RigTransform.Position = position;
            m_RigTransform.Rotation = rotation;

            return m_RigTransform;
        }
    }
}
