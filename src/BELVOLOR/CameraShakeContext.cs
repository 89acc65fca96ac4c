/*
 * Produces a per-frame camera offset that traces an ellipse in x and y for a fixed duration.
 * OnInitialize sets frequency, amplitude, per-axis strength and duration and restarts the clock.
 * OnUpdate then advances the clock and returns the offset, ending the shake once the duration has
 * passed.
 */
using UnityEngine;

namespace BELVOLOR
{
   public class CameraShakeContext
   {
      protected float m_fShakeSpeedFactor = 1.0f;
      protected float m_fShakeElapsed = 0.0f;
      protected float m_fShakeAmplitude = 0.05f;
      protected float m_fShakeDuration = 0.0f;
      protected float m_fShakeStrengthX = 1.0f;
      protected float m_fShakeStrengthY = 1.0f;
      protected float m_fShakePeriod = 0.0f;
      protected float m_fShakeAngleSpeed = 0.0f;

      public void OnInitialize(float fAmplitude, float fStrengthX, float fStrengthY, float fDuration, float fShakeFrequency)
      {
         m_fShakeElapsed = 0.0f;
         m_fShakeSpeedFactor = 1.0f;

         // Example: a frequency of 2 gives a period of 0.5 and an angle speed of 4π radians per
         // second, two full loops each second.
         m_fShakePeriod = 1.0f / fShakeFrequency;
         m_fShakeAngleSpeed = 2.0f * Mathf.PI / m_fShakePeriod;

         m_fShakeStrengthX = fStrengthX;
         m_fShakeStrengthY = fStrengthY;
         m_fShakeAmplitude = fAmplitude;
         m_fShakeDuration = fDuration;
      }
      public Vector3 OnUpdate(float deltaTime)
      {
         Vector3 vFinal = Vector3.zero;
         if (m_fShakeDuration > 0.0f)
         {
            m_fShakeElapsed += deltaTime * m_fShakeSpeedFactor;
            if (m_fShakeElapsed <= m_fShakeDuration)
            {
               float nAngle = m_fShakeElapsed * m_fShakeAngleSpeed;
               // Sine on x and cosine on y trace an ellipse whose radii are the amplitude times
               // each axis strength.
               vFinal.x = Mathf.Sin(nAngle) * (m_fShakeAmplitude * m_fShakeStrengthX);
               vFinal.y = Mathf.Cos(nAngle) * (m_fShakeAmplitude * m_fShakeStrengthY);
            }
            else
            {
               // Zeroing the duration makes HasShake false, and later calls return zero until
               // OnInitialize runs again.
               m_fShakeElapsed = 0.0f;
               m_fShakeDuration = 0.0f;
            }
         }
         return vFinal;
      }

      public bool HasShake()
      {
         return m_fShakeDuration > 0.0f;
      }
   }
}
