using UnityEngine;

namespace BELVOLOR
{
    public static class Vector3Extensions
    {
        private const float EPSILON = 1E-05f;

        /// <summary>
        /// The vector less its part along the plane's normal; the normal need not be unit length.
        /// </summary>
        public static Vector3 ProjectOntoPlane(this Vector3 vector, Vector3 planeNormal)
        {
            float sqrMag = planeNormal.sqrMagnitude;
            if (sqrMag < EPSILON)
            {
                return vector;
            }
            return vector - planeNormal * (Vector3.Dot(vector, planeNormal) / sqrMag);
        }

        public static bool AlmostZero(this Vector3 vector)
        {
            return vector.sqrMagnitude < EPSILON;
        }
    }
}
