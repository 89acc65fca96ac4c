/*
 * Base for all camera motors. It holds the pose a motor produces, the anchor and offsets used to
 * find the focus point, and the lifecycle hooks the rig calls. While RigController is set, Anchor
 * and AnchorOffset read and write the rig's values, so every motor on one rig shares them.
 * Activation runs OnInitialize and, only if that returns true, OnPrepare. Each frame the rig then
 * calls OnUpdatePre, OnUpdate and OnUpdatePost on the active motor.
 */
using UnityEngine;

namespace BELVOLOR
{
    public abstract class CameraMotor
    {
        public BaseCameraRig RigController { get; set; }
        /// <summary>
        /// The pose returned from OnUpdate; the same object is reused every frame.
        /// </summary>
        protected CameraTransform m_RigTransform;
        protected CameraTransform m_Anchor;
        protected Vector3 m_AnchorOffset;
        public CameraTransform Anchor
        {
            get
            {
                if (RigController != null)
                    return RigController.Anchor;
                return m_Anchor;
            }
        }
        public virtual Vector3 AnchorOffset
        {
            get
            {
                if (RigController != null)
                    return RigController.AnchorOffset;

                return m_AnchorOffset;
            }
            set
            {
                if (RigController != null)
                    RigController.AnchorOffset = value;
                else
                    m_AnchorOffset = value;
            }
        }
        protected bool m_bIsActive;

        /// <summary>
        /// Camera-relative shift of the focus point: x along the camera's right, z along its
        /// forward, y along world up.
        /// </summary>
        public Vector3 Offset { get; set; }

        protected float m_fDistance = 3f;
        public float Distance
        {
            get
            {
                return m_fDistance;
            }
            set
            {
                m_fDistance = value;
            }
        }

        /// <summary>
        /// OnAwake is virtual, so an override runs before the derived class's own constructor body.
        /// </summary>
        public CameraMotor()
        {
            OnAwake();
        }
        protected virtual void OnAwake()
        {
            if (m_RigTransform == null)
            {
                m_RigTransform = new CameraTransform();
            }

            if (m_Anchor == null)
            {
                m_Anchor = new CameraTransform();
                m_Anchor.Rotation = Quaternion.identity;
                m_Anchor.Position = Vector3.zero;
            }
        }
        public virtual bool OnInitialize() { return true; }
        public virtual void OnPrepare() { }
        public virtual void OnUpdatePre() {}
        public virtual CameraTransform OnUpdate(float delatTime) { return m_RigTransform; }
        public virtual void OnUpdatePost() {}
        /// <summary>
        /// If initialization fails, the motor is left inactive and unprepared.
        /// </summary>
        public virtual void OnActivate(CameraMotor oldCameraMotor) { if (OnInitialize()) { OnPrepare(); m_bIsActive = true; } }
        public virtual void OnDeactivate(CameraMotor newCameraMotor) { m_bIsActive = false; }
        public virtual Vector3 CalculateFocusPosition(Quaternion cameraRotation)
        {
            // Example: identity rotation, Offset (1,2,0), an anchor at (10,0,0) and a zero anchor
            // offset give a focus of (11,2,0).
            Vector3 focusPosition = cameraRotation.Right() * Offset.x + cameraRotation.Forward() * Offset.z;
            if (Anchor != null)
                focusPosition = Anchor.Position + AnchorOffset + focusPosition;
            focusPosition += Vector3.up * Offset.y;
            return focusPosition;
        }
        /// <summary>
        /// Wraps only once, so inputs must lie within -540..540: 270 becomes -90 and 190 becomes
        /// -170. z is untouched.
        /// </summary>
        public void NormalizeEuler(ref Vector3 euler)
        {
            if (euler.y > 180.0f)
            {
                euler.y = euler.y - 360;
            }
            else if (euler.y < -180.0f)
            {
                euler.y = euler.y + 360;
            }

            if (euler.x > 180.0f)
            {
                euler.x = euler.x - 360;
            }
            else if (euler.x < -180.0f)
            {
                euler.x = euler.x + 360;
            }
        }
        public void NormalizeAngle(ref float angle)
        {
            if (angle > 180.0f)
            {
                angle = angle - 360;
            }
            else if (angle < -180.0f)
            {
                angle = angle + 360;
            }
        }
        /// <summary>
        /// Lets the active motor veto or defer a motor change; the base accepts it.
        /// </summary>
        public virtual bool NotifyNextChangeState(CameraMotor newMotor) { return true; }
    }
}
