/*
 * Keeps a camera rig built around the parent transform of an attached Unity camera, with an anchor
 * and an offset stored for overrides to use. Position, rotation and forward are read live from
 * that transform. The constructor runs OnAwake, and Attach must come before anything reads
 * Position. OnInitialize then copies the current position into LastPosition. In this class the
 * motor, transition, distance and target-setting methods are empty virtual hooks, and OnUpdate
 * only forwards to InternalUpdate.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class BaseCameraRig
    {
        /// <summary>
        /// These getters read the transform set by Attach. Before Attach, or when the camera has no
        /// parent, m_Transform is null and reading them throws.
        /// </summary>
        public UnityEngine.Vector3 Position { get { return m_Transform.position; } }
        public UnityEngine.Quaternion Rotation { get { return m_Transform.rotation; } }
        public UnityEngine.Vector3 Forward { get { return m_Transform.forward; } }

        public virtual CameraTransform Anchor { get { return m_Anchor; } set { m_Anchor = value; } }
        public virtual UnityEngine.Vector3 AnchorOffset { get { return m_AnchorOffset; } set { m_AnchorOffset = value; } }

        public UnityEngine.Vector3 LastPosition { get { return m_LastPosition; } }
        /// <summary>
        /// Always null in this class, so callers must handle a rig that has no motor.
        /// </summary>
        public virtual CameraMotor ActiveMotor { get { return null; } }

        public MMBlackBoard BlackBoard { get; set; }

        protected UnityEngine.Camera m_MainCamera;
        protected UnityEngine.Transform m_Transform;
        protected CameraTransform m_Anchor;
        protected UnityEngine.Vector3 m_AnchorOffset;
        protected UnityEngine.Vector3 m_LastPosition = UnityEngine.Vector3.zero;

        /// <summary>
        /// OnAwake is virtual and is called from here, so a derived override runs before the
        /// derived constructor's body.
        /// </summary>
        public BaseCameraRig()
        {
            OnAwake();
        }

        public void Attach(UnityEngine.Camera camera)
        {
            m_MainCamera = camera;
            // The rig's transform is the camera's parent, so Position and Rotation describe that
            // parent and not the camera itself.
            m_Transform = camera.transform.parent;
        }

        protected virtual void OnAwake()
        {
            BlackBoard = new MMBlackBoard();
            // Supplies a default anchor at the origin with identity rotation, so Anchor is
            // non-null after construction unless an override skips this step.
            if (m_Anchor == null)
            {
                m_Anchor = new CameraTransform();
                m_Anchor.Rotation = UnityEngine.Quaternion.identity;
                m_Anchor.Position = UnityEngine.Vector3.zero;
            }
        }

        public virtual void OnInitialize()
        {
            // Needs Attach first, because Position reads m_Transform.
            m_LastPosition = Position;
        }

        public virtual void OnUpdate(float deltaTime)
        {
            InternalUpdate(deltaTime);
        }

        public virtual void InternalUpdate(float deltaTime)
        {

        }

        public virtual void AddMotor(CameraMotor motor)
        {

        }

        public virtual void ActivateMotor(CameraMotor newMotor)
        {

        }

        public virtual void SetTargetForward(Vector3 Forward, float fSpeed = -1, bool bAutoClearTarget = true)
        {

        }

        public virtual void SetTargetYawPitch(float fYaw, float fPitch, float fSpeed = -1, bool bAutoClearTarget = true)
        {

        }

        public virtual void SetDistance(float distance)
        {

        }

        public virtual void AddTransition(CameraMotor fromMotor, CameraMotor toMotor, float fTransitionTime, ECameraBlendType positionBlend, ECameraBlendType rotationBlend,
            CameraMotor endMotorOverride = null, bool bIsBlendTransition = false, float blendTransitionTime = 1.0f)
        {

        }
    }
}
