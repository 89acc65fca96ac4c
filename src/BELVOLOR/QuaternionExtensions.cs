/*
 * Quaternion helpers. One interpolates two rotations angle by angle around a chosen up axis.
 * Others read the rotated forward, up or right axis straight from the quaternion's components. Two
 * IsEqual overloads compare Unity quaternions within a tolerance and TrueSync quaternions by their
 * Euler angles.
 */
using UnityEngine;

namespace BELVOLOR
{
    public static class QuaternionExtensions
    {
        public static Quaternion SlerpWithReferenceUp(Quaternion qA, Quaternion qB, float t, Vector3 up)
        {
            var forwardA = (qA * Vector3.forward).ProjectOntoPlane(up);
            var forwardB = (qB * Vector3.forward).ProjectOntoPlane(up);
            // Regular Slerp if either projected forward vector is zero.
            if (forwardA.AlmostZero() || forwardB.AlmostZero())
                return Quaternion.Slerp(qA, qB, t);

            // A frame built from A's flattened forward and the up axis. Both rotations are
            // expressed in it, so the Euler angles are measured relative to up.
            var qUp = Quaternion.LookRotation(forwardA, up);
            var qLocalA = Quaternion.Inverse(qUp) * qA;
            var qLocalB = Quaternion.Inverse(qUp) * qB;
            var eulerLocalA = qLocalA.eulerAngles;
            var eulerLocalB = qLocalB.eulerAngles;
            // LerpAngle takes each axis the short way around 360 degrees, then the result is
            // mapped back out of the local frame.
            var qResult = qUp * Quaternion.Euler(
                              Mathf.LerpAngle(eulerLocalA.x, eulerLocalB.x, t),
                              Mathf.LerpAngle(eulerLocalA.y, eulerLocalB.y, t),
                              Mathf.LerpAngle(eulerLocalA.z, eulerLocalB.z, t)
                          );
            return qResult;
        }

        /// <summary>
        /// Closed form for rotating (0, 0, 1) by a unit quaternion; the identity gives (0, 0, 1).
        /// Non-unit inputs give scaled or skewed vectors.
        /// </summary>
        public static Vector3 Forward (this Quaternion rThis)
        {
            return new Vector3(
                2 * (rThis.x * rThis.z + rThis.w * rThis.y),
                2 * (rThis.y * rThis.z - rThis.w * rThis.x),
                1 - 2 * (rThis.x * rThis.x + rThis.y * rThis.y));
        }

        /// <summary>
        /// Closed form for rotating (0, 1, 0) by a unit quaternion.
        /// </summary>
        public static Vector3 Up (this Quaternion rThis)
        {
            return new Vector3(
                2 * (rThis.x * rThis.y - rThis.w * rThis.z),
                1 - 2 * (rThis.x * rThis.x + rThis.z * rThis.z),
                2 * (rThis.y * rThis.z + rThis.w * rThis.x));
        }

        /// <summary>
        /// Closed form for rotating (1, 0, 0) by a unit quaternion.
        /// </summary>
        public static Vector3 Right (this Quaternion rThis)
        {
            return new Vector3(
                1 - 2 * (rThis.y * rThis.y + rThis.z * rThis.z),
                2 * (rThis.x * rThis.y + rThis.w * rThis.z),
                2 * (rThis.x * rThis.z - rThis.w * rThis.y));
        }

        /// <summary>
        /// The tolerance is per component, so q and -q, which are the same rotation, still compare
        /// unequal.
        /// </summary>
        public static bool IsEqual(this Quaternion rLeft, Quaternion rRight)
        {
            if( Mathf.Abs(rLeft.x - rRight.x) > 0.0001f )
                return false;
            if( Mathf.Abs(rLeft.y - rRight.y) > 0.0001f )
                return false;
            if( Mathf.Abs(rLeft.z - rRight.z) > 0.0001f )
                return false;
            if( Mathf.Abs(rLeft.w - rRight.w) > 0.0001f )
                return false;
            return true;
        }

        public static bool IsEqual (this TrueSync.TSQuaternion rLeft, TrueSync.TSQuaternion rRight)
        {
            // No tolerance is applied here: equality comes from the == operator on the two
            // eulerAngles values.
            return rLeft.eulerAngles == rRight.eulerAngles;
        }

        public static TrueSync.TSVector3 Forward (this TrueSync.TSQuaternion rThis)
        {
            return new TrueSync.TSVector3(
                2 * (rThis.x * rThis.z + rThis.w * rThis.y),
                2 * (rThis.y * rThis.z - rThis.w * rThis.x),
                1 - 2 * (rThis.x * rThis.x + rThis.y * rThis.y));
        }
    }
}
