// Stand-in for TrueSync's TSMatrix4x4: an affine transform of FP values (rotation, scale and translation).
namespace TrueSync
{
    public struct TSMatrix4x4
    {
        // rows 0..2 of the 4x4 matrix; row 3 is (0, 0, 0, 1)
        internal FP m00, m01, m02, m03;
        internal FP m10, m11, m12, m13;
        internal FP m20, m21, m22, m23;

        // translation, then rotation, then scale (as Unity's TRS)
        public static TSMatrix4x4 TRS(TSVector3 pos, TSQuaternion q, TSVector3 s)
        {
            FP xx = q.x * q.x, yy = q.y * q.y, zz = q.z * q.z;
            FP xy = q.x * q.y, xz = q.x * q.z, yz = q.y * q.z;
            FP wx = q.w * q.x, wy = q.w * q.y, wz = q.w * q.z;
            TSMatrix4x4 m;
            m.m00 = (1 - 2 * (yy + zz)) * s.x;
            m.m01 = 2 * (xy - wz) * s.y;
            m.m02 = 2 * (xz + wy) * s.z;
            m.m03 = pos.x;
            m.m10 = 2 * (xy + wz) * s.x;
            m.m11 = (1 - 2 * (xx + zz)) * s.y;
            m.m12 = 2 * (yz - wx) * s.z;
            m.m13 = pos.y;
            m.m20 = 2 * (xz - wy) * s.x;
            m.m21 = 2 * (yz + wx) * s.y;
            m.m22 = (1 - 2 * (xx + yy)) * s.z;
            m.m23 = pos.z;
            return m;
        }

        public TSVector3 MultiplyPoint3x4(TSVector3 p)
        {
            return new TSVector3(
                m00 * p.x + m01 * p.y + m02 * p.z + m03,
                m10 * p.x + m11 * p.y + m12 * p.z + m13,
                m20 * p.x + m21 * p.y + m22 * p.z + m23);
        }
    }
}
