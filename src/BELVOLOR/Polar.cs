/*
 * Stores a direction and distance as two angles in degrees plus a length, and converts back to a
 * Cartesian offset. H is the angle in the XZ plane measured from +x toward +z, V is the angle down
 * from +y, and D is the length. The H and V setters wrap values into 0..360, which Lerp relies on
 * after LerpAngle.
 */
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 转换出来
    /// </summary>
    public class Polar
    {
        /// <summary>
        /// H
        /// </summary>

        protected float m_fRadH;
        /// <summary>
        /// V
        /// </summary>

        protected float m_fRadV;

        protected float m_H;
        protected float m_V;
        protected float m_D;
        /// <summary>
        /// Every write, including from the constructors and Lerp, goes through ClampAngle, so a -90
        /// from Atan2 is stored as 270.
        /// </summary>
        public float H
        {
            get
            {
                return m_H;
            }
            set
            {
                m_H = ClampAngle(value);
            }

        }
        public float V
        {
            get
            {
                return m_V;
            }
            set
            {
                m_V = ClampAngle(value);
            }
        }
        public float D
        {
            get
            {
                return m_D;
            }
            set
            {
                m_D = value;
            }
        }


        public Polar()
        {
        }

        public Polar(float h, float v, float d)
        {
            H = h;
            V = v;
            D = d;
        }

        public Polar(Vector3 polarPos)
        {
            D = MathUtility.Round2Float(polarPos.magnitude);
            // Example (0,0,1): D = 1, H = atan2(1,0) = 90, V = acos(0) = 90, and Direction turns
            // these back into (0,0,1).
            H = MathUtility.Round2Float(Mathf.Atan2(polarPos.z, polarPos.x) * MathUtility.Rad2Deg);
            V = MathUtility.Round2Float(Mathf.Acos(polarPos.y / D) * MathUtility.Rad2Deg);
        }

        public Vector3 Direction
        {
            get
            {
                // The radian fields are overwritten on every read of Direction.
                m_fRadH = MathUtility.Deg2Rad * H;
                m_fRadV = MathUtility.Deg2Rad * V;
                return new Vector3(
                    Mathf.Sin(m_fRadV) * Mathf.Cos(m_fRadH),
                    Mathf.Cos(m_fRadV),
                    Mathf.Sin(m_fRadV) * Mathf.Sin(m_fRadH));
            }
        }

        public Vector3 Position
        {
            get
            {
                return Direction * D;
            }
        }

        public Polar DeepClone()
        {
            return new Polar(H, V, D);
        }

        public float ClampAngle(float fAngle)
        {
            // C# % keeps the sign of the dividend, so -30 % 360 is -30 and needs the +360 to
            // become 330.
            float fResult = fAngle % 360;
            if (fResult < 0)
            {
                fResult += 360;
            }
            return fResult;
        }

        public static Polar Lerp(Polar polarA, Polar polarB, float t)
        {
            // Angles interpolate the short way around 0/360 while D interpolates linearly.
            return new Polar()
            {
                H = MathUtility.LerpAngle(polarA.H, polarB.H, t),
                V = MathUtility.LerpAngle(polarA.V, polarB.V, t),
                D = Mathf.Lerp(polarA.D, polarB.D, t),
            };
        }

    }
}
