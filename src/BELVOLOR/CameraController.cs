/*
 * Owns the list of camera motors and runs the active one each frame, copying its output pose onto
 * the rig transform and adding camera shake to the main camera's local position. Switching goes
 * through ActivateMotor, which may substitute a registered TransitionMotor for the requested
 * motor. When the motor being left is a transition with a blend motor, that blend motor takes over
 * instead, with the requested motor as its end. OnInitialize must run before updates or shakes,
 * because it wires each listed motor to this rig and creates the shake context. Setter calls such
 * as SetTargetYawPitch go to every yaw/pitch motor, active or not.
 */
using UnityEngine;
using System.Collections.Generic;
using MMLib;
using FrameSync;

namespace BELVOLOR
{
    public class CameraController : BaseCameraRig
    {
        public const float MIN_PITCH = -87.4f;
        public const float MAX_PITCH = 87.4f;
        /// <summary>
        /// Every motor the rig knows, including the transition and blend motors created by
        /// AddTransition.
        /// </summary>
        protected List<CameraMotor> m_MotorList = new List<CameraMotor>();
        /// <summary>
        /// Transitions keyed by the motor they start from; each list is searched by end motor.
        /// </summary>
        protected Dictionary<CameraMotor, List<TransitionMotor>> m_TransitionDictionary = new Dictionary<CameraMotor, List<TransitionMotor>>();
        /// <summary>
        /// Maps each blend-enabled transition to the blend motor used when the camera leaves it.
        /// </summary>
        protected Dictionary<TransitionMotor, BlendTransitionMotor> m_BlendTransitionDict = new Dictionary<TransitionMotor, BlendTransitionMotor>();

        protected CameraMotor m_ActiveMotor;

        protected CameraShakeContext m_Shake = null;

        public override CameraMotor ActiveMotor { get { return m_ActiveMotor; } }
        protected override void OnAwake()
        {
            base.OnAwake();
        }
        public override void OnInitialize()
        {
            base.OnInitialize();
            // Motors added after this call do not get RigController set here.
            InstantiateMotos();
        }
        public void InstantiateMotos()
        {
            for (int i = 0; i < m_MotorList.Count; i++)
            {
                m_MotorList[i].RigController = this;
                m_MotorList[i].OnInitialize();
            }
            // Created only here, so UpdateShake and DoShake need InstantiateMotos to have run.
            m_Shake = new CameraShakeContext();
        }
        public override void InternalUpdate(float deltaTime)
        {
            base.InternalUpdate(deltaTime);
            // Held in a local so OnUpdatePost reaches the same motor even if that motor switches
            // the active one.
            CameraMotor activeMotor = ActiveMotor;
            if (activeMotor == null)
                return;

            activeMotor.OnUpdatePre();

            CameraTransform rigTransform = activeMotor.OnUpdate(deltaTime);
            m_Transform.position = rigTransform.Position;
            m_Transform.rotation = rigTransform.Rotation;

            // Shake is applied to the camera's local position after the rig's world pose has been
            // written.
            UpdateShake(deltaTime);

            // A blend motor may call ActivateMotor from here, so the motor run next frame can
            // differ.
            activeMotor.OnUpdatePost();

            m_LastPosition = this.Position;
        }
        public void UpdateShake(float deltaTime)
        {
            if (m_Shake.HasShake())
                m_MainCamera.transform.localPosition = m_Shake.OnUpdate(deltaTime);
        }
        public override void AddMotor(CameraMotor motor)
        {
            m_MotorList.Add(motor);
        }
        public override void ActivateMotor(CameraMotor newMotor)
        {
            base.ActivateMotor(newMotor);

            if (newMotor == null)
                return;

            // Re-activating the current motor is ignored, so its OnActivate and initialization do
            // not rerun.
            if (newMotor == m_ActiveMotor)
                return;

            CameraMotor toMotor = newMotor;

            // Example: with a transition registered from A to B, calling ActivateMotor(B) while A
            // is active runs that TransitionMotor instead of B.
            TransitionMotor transitionMotor = FindTransition(m_ActiveMotor, toMotor);

            if (transitionMotor != null)
                toMotor = transitionMotor;

            // This checks the motor being left, not the target. If the active motor is a
            // TransitionMotor with a blend registered, the blend takes over and its end is set to
            // toMotor.
            BlendTransitionMotor blendTransitionMotor = FindBlendTransitionMotor(m_ActiveMotor, toMotor);

            if (blendTransitionMotor != null)
                toMotor = blendTransitionMotor;

            if (m_ActiveMotor != null)
                m_ActiveMotor.OnDeactivate(toMotor);

            // The old motor is deactivated before the new one is activated, and the new one
            // receives the old one as its argument.
            toMotor.OnActivate(m_ActiveMotor);

            m_ActiveMotor = toMotor;
        }
        public override void SetTargetForward(Vector3 Forward, float fSpeed = -1, bool bAutoClearTarget = true)
        {
            for (int i = 0; i < m_MotorList.Count; i++)
            {
                YawPitchMotor motor = m_MotorList[i] as YawPitchMotor;
                if(motor != null)
                {
                    motor.SetTargetForward(Forward, fSpeed, bAutoClearTarget);
                }
            }
        }
        public override void SetTargetYawPitch(float fYaw, float fPitch, float fSpeed = -1, bool bAutoClearTarget = true)
        {
            for (int i = 0; i < m_MotorList.Count; i++)
            {
                YawPitchMotor motor = m_MotorList[i] as YawPitchMotor;
                if (motor != null)
                {
                    motor.SetTargetYawPitch(fYaw, fPitch, fSpeed, bAutoClearTarget);
                }
            }
        }
        public override void SetDistance(float distance)
        {
            for (int i = 0; i < m_MotorList.Count; i++)
            {
                YawPitchMotor motor = m_MotorList[i] as YawPitchMotor;
                if (motor != null)
                {
                    motor.Distance = distance;
                }
            }
        }

        /// <summary>
        /// Each call creates a new TransitionMotor, so duplicate from/to pairs coexist and
        /// FindTransition returns the first one added.
        /// </summary>
        public override void AddTransition(CameraMotor fromMotor, CameraMotor toMotor, float fTransitionTime, ECameraBlendType positionBlend, ECameraBlendType rotationBlend, CameraMotor endMotorOverride = null,
                                            bool bIsBlendTransition = false, float blendTransitionTime = 1f)
        {
            List<TransitionMotor> transtionList = null;

            if (!m_TransitionDictionary.TryGetValue(fromMotor, out transtionList))
            {
                transtionList = new List<TransitionMotor>();
                m_TransitionDictionary.Add(fromMotor, transtionList);
            }

            TransitionMotor transtionMotor = new TransitionMotor();

            transtionMotor.AddTransition(fromMotor, toMotor, fTransitionTime, positionBlend, rotationBlend, endMotorOverride);
            transtionList.Add(transtionMotor);
            AddMotor(transtionMotor);

            if (bIsBlendTransition)
            {
                BlendTransitionMotor blendTransitionMotor = null;
                // The key is the transition made just above, so the lookup always misses and every
                // blend-enabled transition gets its own blend motor.
                if (!m_BlendTransitionDict.TryGetValue(transtionMotor, out blendTransitionMotor))
                {
                    blendTransitionMotor = new BlendTransitionMotor();
                    AddMotor(blendTransitionMotor);

                    m_BlendTransitionDict.Add(transtionMotor, blendTransitionMotor);
                }
                blendTransitionMotor.SetTransitionTime(blendTransitionTime);
            }
        }
        public TransitionMotor FindTransition(CameraMotor fromMotor, CameraMotor toMotor)
        {
            if (fromMotor == null || toMotor == null)
                return null;

            List<TransitionMotor> motorList = null;
            if (m_TransitionDictionary.TryGetValue(fromMotor, out motorList))
            {
                for (int i = 0, length = motorList.Count; i < length; ++i)
                {
                    TransitionMotor motor = motorList[i];
                    // Matches on the transition's EndMotor, so the result is the transition that
                    // leads into toMotor.
                    if (motor != null && motor.EndMotor == toMotor)
                        return motor;
                }
            }
            return null;
        }
        public BlendTransitionMotor FindBlendTransitionMotor(CameraMotor fromMotor, CameraMotor toMotor)
        {
            if (fromMotor == null || toMotor == null)
                return null;

            TransitionMotor tMotor = fromMotor as TransitionMotor;
            if (tMotor == null)
                return null;

            BlendTransitionMotor bMotor = null;
            if (m_BlendTransitionDict.TryGetValue(tMotor, out bMotor) == true)
            {
                //直接动态设置上终点
                bMotor.SetEndMotor(toMotor);
            }
            return bMotor;
        }

        public void DoShake(float fAmplitude, float fStrengthX, float fStrengthY, float fDuration, float fShakeFrequency)
        {
            m_Shake.OnInitialize(fAmplitude, fStrengthX, fStrengthY, fDuration, fShakeFrequency);
        }

        /// <summary>
        /// Returns true when no motor is active. Otherwise the active motor decides; a running
        /// blend returns false after remembering newMotor.
        /// </summary>
        public bool NotifyNextChangeState(CameraMotor newMotor)
        {
            if (m_ActiveMotor == null)
                return true;

            return m_ActiveMotor.NotifyNextChangeState(newMotor);
        }
    }
}
