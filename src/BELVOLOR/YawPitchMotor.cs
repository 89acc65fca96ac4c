/*
 * Turns a camera rig toward a stored target forward at a capped rate in degrees per second.
 * SetTargetForward or SetTargetYawPitch stores the goal. Subclasses then call CalculateFrameEuler
 * each frame to get the yaw and pitch step to apply, and the goal is dropped on arrival unless the
 * caller asked to keep it. OnPrepare and OnUpdatePost record the focus position for the rig's
 * current rotation.
 */
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Base for motors that turn the rig toward a target forward by a per-frame yaw/pitch step.
    /// </summary>
    public class YawPitchMotor : CameraMotor
    {
        public const float EPSILON = 0.0001f;
        public float MinYaw = -180f;
        public float MaxYaw = 180f;
        public float MinPitch = -89f;
        public float MaxPitch = 89f;
        // degrees per second when a caller passes no speed
        public float DefaultSpeed = 180f;

        protected Vector3 m_FrameEuler;
        protected Vector3 m_TargetForward;
        protected Vector3 m_FocusLastPosition;
        protected float m_fTargetSpeed = -1f;
        protected bool m_bAutoClearTarget = true;

        public override void OnPrepare()
        {
            base.OnPrepare();
            if (RigController != null)
                m_FocusLastPosition = CalculateFocusPosition(RigController.Rotation);
        }
        public override void OnUpdatePost()
        {
            base.OnUpdatePost();
            if (RigController != null)
                m_FocusLastPosition = CalculateFocusPosition(RigController.Rotation);
        }
        public void SetTargetForward(Vector3 Forward, float fSpeed = -1, bool bAutoClearTarget = true)
        {
            // A zero forward stays zero, which CalculateFrameEuler treats as having no target.
            m_TargetForward = Forward.normalized;
            m_fTargetSpeed = fSpeed;
            m_bAutoClearTarget = bAutoClearTarget;
        }
        /// <summary>
        /// float.MaxValue as yaw keeps the rig's current yaw.
        /// </summary>
        public void SetTargetYawPitch(float fYaw, float fPitch, float fSpeed = -1, bool bAutoClearTarget = true)
        {
            // float.MaxValue is the sentinel for the current yaw. Without a rig it falls back to
            // 0.
            if (fYaw == float.MaxValue)
                fYaw = RigController != null ? RigController.Rotation.eulerAngles.y : 0f;
            SetTargetForward(Quaternion.Euler(fPitch, fYaw, 0) * Vector3.forward, fSpeed, bAutoClearTarget);
        }
        /// <summary>
        /// Yaw (y) and pitch (x) to turn this frame from the rig rotation toward the target forward.
        /// </summary>
        protected Vector3 CalculateFrameEuler()
        {
            if (RigController == null || m_TargetForward.sqrMagnitude < EPSILON)
                return Vector3.zero;

            Vector3 current = RigController.Rotation.eulerAngles;
            Vector3 target = Quaternion.LookRotation(m_TargetForward, Vector3.up).eulerAngles;
            NormalizeEuler(ref current);
            NormalizeEuler(ref target);
            // Only pitch is clamped here; the target yaw is not limited.
            target.x = Mathf.Clamp(target.x, MinPitch, MaxPitch);
            Vector3 delta = target - current;
            NormalizeEuler(ref delta);
            // Roll is dropped, so the step never tilts the rig.
            delta.z = 0;

            // Any speed of 0 or below, including the default -1, uses DefaultSpeed. At 180 and
            // 0.02 s the step is 3.6 degrees.
            float step = (m_fTargetSpeed > 0 ? m_fTargetSpeed : DefaultSpeed) * Time.deltaTime;
            // On the last step the whole remaining delta is returned. With a step of 3.6, a delta
            // of (2, 90) becomes (2, 3.6).
            if (Mathf.Abs(delta.x) <= step && Mathf.Abs(delta.y) <= step)
            {
                if (m_bAutoClearTarget)
                    m_TargetForward = Vector3.zero;
                return delta;
            }
            delta.x = Mathf.Clamp(delta.x, -step, step);
            delta.y = Mathf.Clamp(delta.y, -step, step);
            return delta;
        }
    }
}
