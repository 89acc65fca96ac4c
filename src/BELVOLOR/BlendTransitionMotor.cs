/*
 * Carries the camera from the pose the rig has when this motor initializes toward the live output
 * of an end motor, interpolating position and rotation by elapsed time over TransitionTime.
 * CameraController creates one per blend-enabled transition and points its end motor at whatever
 * motor is requested while that transition runs. The motor drives the end motor's lifecycle hooks
 * alongside its own. Once the time is spent, it asks the rig to activate either the end motor or a
 * motor requested meanwhile through NotifyNextChangeState.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class BlendTransitionMotor : CameraMotor
    {
        protected CameraMotor m_EndMotor;
        public CameraMotor EndMotor { get { return m_EndMotor; } }

        protected Quaternion m_StartRotation;
        protected Vector3 m_StartPosition;

        public float TransitionTime { get; private set; }
        public float TransitionElapsedTime { get; private set; }

        protected CameraMotor m_NextCameraMotorCache;

        public void SetEndMotor(CameraMotor toMotor)
        {
            m_EndMotor = toMotor;
        }

        public void SetTransitionTime(float fTransitionTime)
        {
            TransitionTime = fTransitionTime;
        }

        public override bool OnInitialize()
        {
            // With the blend value fixed at 1, the elapsed time always starts at 0.
            float currentBlendValue = 1f;

            TransitionElapsedTime = TransitionTime * (1f - currentBlendValue);

            if (m_EndMotor != null)
            {
                m_StartPosition = RigController.Position;
                m_StartRotation = RigController.Rotation;
                // The end motor is initialized here, before the blend calls its OnUpdate.
                m_EndMotor.OnInitialize();
                return base.OnInitialize();
            }
            // Returning false makes CameraMotor.OnActivate skip OnPrepare and leave this motor
            // inactive when no end motor is set.
            return false;
        }

        public override void OnPrepare()
        {
            base.OnPrepare();

            if (m_EndMotor != null)
                m_EndMotor.OnPrepare();
        }

        public override void OnUpdatePre()
        {
            base.OnUpdatePre();

            if (m_EndMotor != null)
                m_EndMotor.OnUpdatePre();
        }
        public override CameraTransform OnUpdate(float delatTime)
        {
            if (m_EndMotor == null)
                return m_RigTransform;

            TransitionElapsedTime += delatTime;
            // For a TransitionTime of 2 and 0.5 elapsed, alpha is 0.25. Vector3.Lerp and
            // Quaternion.Slerp clamp alpha to 0..1, so overshooting the time holds the end pose.
            float alpha = TransitionElapsedTime / TransitionTime;

            // The end motor advances every frame, so the target keeps moving while the blend runs.
            CameraTransform endTransfrom = m_EndMotor.OnUpdate(delatTime);

            m_RigTransform.Position = Vector3.Lerp(m_StartPosition, endTransfrom.Position, alpha);
            m_RigTransform.Rotation = Quaternion.Slerp(m_StartRotation, endTransfrom.Rotation, alpha);

            Debug.DrawRay(m_StartPosition, m_StartRotation.Forward(), Color.green);
            Debug.DrawRay(m_RigTransform.Position, m_RigTransform.Rotation.Forward(), Color.yellow);
            Debug.DrawRay(endTransfrom.Position, endTransfrom.Rotation.Forward(), Color.white);
            return m_RigTransform;
        }
        public override void OnUpdatePost()
        {
            base.OnUpdatePost();

            if (m_EndMotor != null)
                m_EndMotor.OnUpdatePost();

            // Activating another motor from here switches CameraController's active motor for the
            // next frame, and that motor's OnActivate initializes it again.
            if (TransitionElapsedTime >= TransitionTime)
            {
                if (m_NextCameraMotorCache != null)
                {
                    RigController.ActivateMotor(m_NextCameraMotorCache);
                    m_NextCameraMotorCache = null;
                }
                else
                {
                    CameraMotor motor = m_EndMotor;
                    RigController.ActivateMotor(motor);
                }
            }
        }

        /// <summary>
        /// Defers a change requested mid-blend to the end of the blend; the false result is passed
        /// back by CameraController.NotifyNextChangeState.
        /// </summary>
        public override bool NotifyNextChangeState(CameraMotor newMotor)
        {
            m_NextCameraMotorCache = newMotor;
            return false;
        }
    }
}
