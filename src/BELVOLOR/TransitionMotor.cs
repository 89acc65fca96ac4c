/*
 * Camera motor that blends between a start motor and an end motor over a set time, then hands
 * control on. AddTransition stores the motors, duration and blend modes. OnInitialize picks a
 * starting elapsed time and captures the rig's current pose, and the prepare and update hooks pass
 * through to both inner motors each frame. OnUpdatePost activates the next motor once elapsed time
 * reaches the duration, preferring any motor passed to NotifyNextChangeState during the run.
 */
using UnityEngine;

namespace BELVOLOR
{
   public class TransitionMotor : CameraMotor
   {
      protected CameraMotor m_StartMotor;
      protected CameraMotor m_EndMotor;
      /// <summary>
      /// When set, this motor is activated at the end in place of m_EndMotor, while blending still
      /// uses m_EndMotor.
      /// </summary>
      protected CameraMotor m_EndMotorOverride;
 
      protected Quaternion  m_StartRotation;
      protected Vector3      m_StartPosition;
      protected ECameraBlendType   m_PositionBlend;
      protected ECameraBlendType   m_RotationBlend;

      /// <summary>
      /// Set by NotifyNextChangeState and cleared once activated.
      /// </summary>
      protected CameraMotor m_NextCameraMotorCache = null;

      public CameraMotor StartMotor
      {
         get { return m_StartMotor; }
      }
      public CameraMotor EndMotor
      {
         get { return m_EndMotor;  }
      }

      public float TransitionTime { get; private set; }
      public float TransitionElapsedTime { get; private set; }
      public bool IsFinishBySelf { get; private set; }

      public void AddTransition(CameraMotor fromMotor, CameraMotor toMotor, float fTransitionTime
         , ECameraBlendType positionBlend, ECameraBlendType rotationBlend, CameraMotor endMotorOverride = null)
      {
         TransitionTime = fTransitionTime;

         m_StartMotor = fromMotor;
         m_EndMotor = toMotor;
         m_EndMotorOverride = endMotorOverride;

         m_PositionBlend = positionBlend;
         m_RotationBlend = rotationBlend;
      }

      public override bool OnInitialize()
      {
         IsFinishBySelf = false;
         // With m_EndMotor null, this method returns false below and OnUpdate returns the rig
         // transform unblended.
         if (m_EndMotor == this)                    // avoid dead loop
         {
            m_EndMotor = null;
         }
         
         // f is the share of the blend still to run; the default of 1 starts from zero elapsed
         // time.
         float f = 1.0f;
         if (RigController.ActiveMotor is TransitionMotor)
         {
            TransitionMotor motor = RigController.ActiveMotor as TransitionMotor;
            // When this interrupts another transition, that transition's progress sets this one's
            // remaining share. Example: 0.3 of 1 second elapsed gives f = 0.3, so a 2 second
            // transition starts at 1.4 elapsed and runs for 0.6 seconds.
            f = motor.TransitionTime > 0.0f ? motor.TransitionElapsedTime / motor.TransitionTime : 1.0f;
         }
         else if( m_StartMotor is YawPitchMotor)
         {
            YawPitchMotor motor = m_StartMotor as YawPitchMotor;
            if(motor.Distance == 0.0f)
            {
               f = 1.0f;
            }
            else
            {
               f = NumberExtensions.SmoothStepTime(0.0f, motor.Distance, motor.Distance);
            }
         }
         else if(m_EndMotor is YawPitchMotor)
         {
            YawPitchMotor motor = m_EndMotor as YawPitchMotor;
            if(motor.Distance==0.0f)
            {
               f = 1.0f;
            }
            else
            {
               f = NumberExtensions.SmoothStepTime(0.0f, motor.Distance, motor.Distance);
            }
         }

         TransitionElapsedTime = TransitionTime*(1.0f- f);

         if (m_StartMotor != null && m_EndMotor != null)
         {
            // The inner motors are initialized only when both exist, and the rig's pose at this
            // moment becomes the fixed origin for StaticStart blending.
            m_StartMotor.OnInitialize();
            m_EndMotor.OnInitialize();

            m_StartPosition = RigController.Position;
            m_StartRotation = RigController.Rotation;

            return base.OnInitialize();
         }

         return false;
      }

      public override void OnPrepare()
      {
         base.OnPrepare();
         if(m_StartMotor != null)
         {
            m_StartMotor.OnPrepare();
         }
         if (m_EndMotor != null)
         {
            m_EndMotor.OnPrepare();
         }
      }

      public override void OnUpdatePre()
      {
         base.OnUpdatePre();

         if (m_StartMotor != null)
         {
            m_StartMotor.OnUpdatePre();
         }
         if (m_EndMotor != null)
         {
            m_EndMotor.OnUpdatePre();
         }
      }


      //Calculates the intermediate position of the camera through the interpolation method
      public override CameraTransform OnUpdate(float delatTime)
      {
         // Without both motors the transform is returned unblended and elapsed time does not
         // advance.
         if(m_StartMotor == null || m_EndMotor == null)
         {
            return m_RigTransform;
         }

         TransitionElapsedTime += delatTime;

         // Unity's Lerp and Slerp clamp this ratio to 0..1, so a last frame that runs past the
         // duration still lands on the end pose.
         float squareRatio = TransitionElapsedTime / TransitionTime;

         // Both inner motors update every frame, even under StartOnly or EndOnly, so each keeps
         // its own state moving.
         CameraTransform startTransform = m_StartMotor.OnUpdate(delatTime);
         CameraTransform endTransform = m_EndMotor.OnUpdate(delatTime);

         // StaticStart blends from the pose captured in OnInitialize, StartOnly and EndOnly copy
         // one motor's output, and any other mode blends between both live outputs.
         if (m_PositionBlend == ECameraBlendType.StaticStart)
         {
            m_RigTransform.Position = Vector3.Lerp(m_StartPosition, endTransform.Position, squareRatio);
         }
         else if (m_PositionBlend == ECameraBlendType.StartOnly)
         {
            m_RigTransform.Position = startTransform.Position;
         }
         else if (m_PositionBlend == ECameraBlendType.EndOnly)
         {
            m_RigTransform.Position = endTransform.Position; 
         }
         else
         {
            m_RigTransform.Position = Vector3.Lerp(startTransform.Position, endTransform.Position, squareRatio);
         }

         if (m_RotationBlend == ECameraBlendType.StaticStart)
         {
            m_RigTransform.Rotation = Quaternion.Slerp(m_StartRotation, endTransform.Rotation, squareRatio);
         }
         else if (m_RotationBlend == ECameraBlendType.StartOnly)
         {
            m_RigTransform.Rotation = startTransform.Rotation;
         }
         else if (m_RotationBlend == ECameraBlendType.EndOnly)
         {
            m_RigTransform.Rotation = endTransform.Rotation; 
         }
         else
         {
             m_RigTransform.Rotation = Quaternion.Slerp(startTransform.Rotation, endTransform.Rotation, squareRatio);
         }

         // Debug rays: green for the captured start pose, yellow for the blended result, blue for
         // the start motor and white for the end motor.
         Debug.DrawRay(m_StartPosition, m_StartRotation.Forward(), Color.green);
         Debug.DrawRay(m_RigTransform.Position, m_RigTransform.Rotation.Forward(), Color.yellow);
         Debug.DrawRay(startTransform.Position, startTransform.Rotation.Forward(), Color.blue);
         Debug.DrawRay(endTransform.Position, endTransform.Rotation.Forward(), Color.white);
         return m_RigTransform;
      }

      public override void OnUpdatePost()
      {
         base.OnUpdatePost();

         if (m_StartMotor != null)
         {
            m_StartMotor.OnUpdatePost();
         }
         if (m_EndMotor != null)
         {
            m_EndMotor.OnUpdatePost();
         }

         // This check runs after the update, so the final blended frame has already been produced
         // before the next motor is activated.
         if(TransitionElapsedTime >= TransitionTime)
         {
            IsFinishBySelf = true;
            if(m_NextCameraMotorCache != null)
            {
               RigController.ActivateMotor(m_NextCameraMotorCache);
               m_NextCameraMotorCache = null;
            }
            else
            {
               CameraMotor motor = m_EndMotorOverride != null ? m_EndMotorOverride : m_EndMotor;
               RigController.ActivateMotor(motor);
            }
         }
      }

      /// <summary>
      /// Only records the motor for OnUpdatePost and returns false; the switch waits until the
      /// transition finishes.
      /// </summary>
      public override bool NotifyNextChangeState(CameraMotor newMotor)
      {
         m_NextCameraMotorCache = newMotor;
         return false;
      }
   }
}
