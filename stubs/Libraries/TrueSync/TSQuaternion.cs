// Stand-in for TrueSync's TSQuaternion: a rotation of FP components (fixed-point, deterministic; Unity's conventions).
using System;

namespace TrueSync
{
    public struct TSQuaternion
    {
        public FP x;
        public FP y;
        public FP z;
        public FP w;

        public TSQuaternion(FP x, FP y, FP z, FP w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static TSQuaternion identity { get { return new TSQuaternion(0, 0, 0, 1); } }

        // Euler angles in degrees, each in [0, 360); applied z first, then x, then y (as Unity)
        public TSVector3 eulerAngles
        {
            get
            {
                Int128 qx = TSMath.ToQ60(x), qy = TSMath.ToQ60(y), qz = TSMath.ToQ60(z), qw = TSMath.ToQ60(w);
                Int128 xx = TSMath.Mul60(qx, qx), yy = TSMath.Mul60(qy, qy), zz = TSMath.Mul60(qz, qz), ww = TSMath.Mul60(qw, qw);
                Int128 xy = TSMath.Mul60(qx, qy), xz = TSMath.Mul60(qx, qz), yz = TSMath.Mul60(qy, qz);
                Int128 wx = TSMath.Mul60(qw, qx), wy = TSMath.Mul60(qw, qy), wz = TSMath.Mul60(qw, qz);
                // rotation matrix times |q|^2, so a quaternion that is not unit length still gives its angles
                Int128 m00 = ww + xx - yy - zz;
                Int128 m02 = 2 * (xz + wy);
                Int128 m10 = 2 * (xy + wz);
                Int128 m11 = ww - xx + yy - zz;
                Int128 m12 = 2 * (yz - wx);
                Int128 m20 = 2 * (xz - wy);
                Int128 m22 = ww - xx - yy + zz;
                Int128 norm = xx + yy + zz + ww;

                Int128 cosX = (Int128)TSMath.ISqrtRound((UInt128)(m10 * m10 + m11 * m11));
                Int128 ax = TSMath.Atan2_60(-m12, cosX);
                Int128 ay, az;
                if (cosX <= (norm >> 22))
                {
                    // looking straight up or down: the roll is folded into the yaw
                    az = 0;
                    ay = TSMath.Atan2_60(-m20, m00);
                }
                else
                {
                    ay = TSMath.Atan2_60(m02, m22);
                    az = TSMath.Atan2_60(m10, m11);
                }
                return new TSVector3(WrapDegrees(ax), WrapDegrees(ay), WrapDegrees(az));
            }
        }

        private static FP WrapDegrees(Int128 rad60)
        {
            FP d = TSMath.RadToDegFP(rad60);
            FP full = 360;
            if (d < FP.Zero) d += full;
            if (d >= full) d -= full;
            return d;
        }

        // from Q60 radians, rotation z, then x, then y
        internal static TSQuaternion FromEulerRad60(Int128 ax, Int128 ay, Int128 az)
        {
            TSMath.SinCos60(ax >> 1, out Int128 sx, out Int128 cx);
            TSMath.SinCos60(ay >> 1, out Int128 sy, out Int128 cy);
            TSMath.SinCos60(az >> 1, out Int128 sz, out Int128 cz);
            Int128 cxcy = TSMath.Mul60(cx, cy), sxsy = TSMath.Mul60(sx, sy);
            Int128 sxcy = TSMath.Mul60(sx, cy), cxsy = TSMath.Mul60(cx, sy);
            return new TSQuaternion(
                FP.FromRaw(TSMath.FromQ60(TSMath.Mul60(sxcy, cz) + TSMath.Mul60(cxsy, sz))),
                FP.FromRaw(TSMath.FromQ60(TSMath.Mul60(cxsy, cz) - TSMath.Mul60(sxcy, sz))),
                FP.FromRaw(TSMath.FromQ60(TSMath.Mul60(cxcy, sz) - TSMath.Mul60(sxsy, cz))),
                FP.FromRaw(TSMath.FromQ60(TSMath.Mul60(cxcy, cz) + TSMath.Mul60(sxsy, sz))));
        }

        // degrees
        public static TSQuaternion Euler(FP x, FP y, FP z)
        {
            return FromEulerRad60(TSMath.DegToRad60(x), TSMath.DegToRad60(y), TSMath.DegToRad60(z));
        }

        public static TSQuaternion Euler(TSVector3 eulerAngles)
        {
            return Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
        }

        // the world up stays up (no roll); a zero direction gives identity
        public static TSQuaternion LookRotation(TSVector3 forward)
        {
            if (forward.SqrRaw == 0)
                return identity;
            Int128 flat = (Int128)TSMath.ISqrtRound((UInt128)((Int128)forward.x._raw * forward.x._raw + (Int128)forward.z._raw * forward.z._raw));
            Int128 yaw = TSMath.Atan2_60(forward.x._raw, forward.z._raw);
            Int128 pitch = TSMath.Atan2_60(-(Int128)forward.y._raw, flat);
            return FromEulerRad60(pitch, yaw, 0);
        }

        // angle in degrees about axis
        public static TSQuaternion AngleAxis(FP angle, TSVector3 axis)
        {
            if (axis.SqrRaw == 0)
                return identity;
            axis.Normalize();
            TSMath.SinCos60(TSMath.DegToRad60(angle) >> 1, out Int128 s, out Int128 c);
            return new TSQuaternion(MulQ60(axis.x, s), MulQ60(axis.y, s), MulQ60(axis.z, s), FP.FromRaw(TSMath.FromQ60(c)));
        }

        private static FP MulQ60(FP a, Int128 b60)
        {
            return FP.FromRaw(FP.Saturate(((Int128)a._raw * b60 + ((Int128)1 << 59)) >> 60));
        }

        // the shortest rotation turning fromDirection onto toDirection
        public static TSQuaternion FromToRotation(TSVector3 fromDirection, TSVector3 toDirection)
        {
            if (fromDirection.SqrRaw == 0 || toDirection.SqrRaw == 0)
                return identity;
            TSVector3 a = fromDirection.normalized;
            TSVector3 b = toDirection.normalized;
            TSVector3 c = TSVector3.Cross(a, b);
            FP d = TSVector3.Dot(a, b);
            if (c.SqrRaw == 0 && d < FP.Zero)
            {
                // half turn about an axis perpendicular to from
                TSVector3 axis = TSVector3.Cross(a, TSVector3.right);
                if (axis.SqrRaw == 0)
                    axis = TSVector3.Cross(a, TSVector3.up);
                axis.Normalize();
                return new TSQuaternion(axis.x, axis.y, axis.z, FP.Zero);
            }
            return Normalized(new TSQuaternion(c.x, c.y, c.z, FP.One + d));
        }

        // angle between two rotations in degrees, 0..180
        public static FP Angle(TSQuaternion a, TSQuaternion b)
        {
            // relative rotation conj(a) * b: its scalar part is the dot product
            FP dot = Sum4(a.w, b.w, a.x, b.x, a.y, b.y, a.z, b.z);
            TSVector3 v = new TSVector3(
                Sum4(a.w, b.x, -b.w, a.x, -a.y, b.z, a.z, b.y),
                Sum4(a.w, b.y, -b.w, a.y, -a.z, b.x, a.x, b.z),
                Sum4(a.w, b.z, -b.w, a.z, -a.x, b.y, a.y, b.x));
            Int128 half = TSMath.Atan2_60(v.magnitude._raw, TSMath.Abs(dot)._raw);
            return TSMath.RadToDegFP(half * 2);
        }

        // normalised lerp along the shorter way; t is clamped to [0, 1]
        public static TSQuaternion Lerp(TSQuaternion a, TSQuaternion b, FP t)
        {
            t = TSMath.Clamp(t, FP.Zero, FP.One);
            if (Sum4(a.w, b.w, a.x, b.x, a.y, b.y, a.z, b.z) < FP.Zero)
                b = new TSQuaternion(-b.x, -b.y, -b.z, -b.w);
            return Normalized(new TSQuaternion(
                a.x + (b.x - a.x) * t,
                a.y + (b.y - a.y) * t,
                a.z + (b.z - a.z) * t,
                a.w + (b.w - a.w) * t));
        }

        internal static TSQuaternion Normalized(TSQuaternion q)
        {
            UInt128 sq = (UInt128)((Int128)q.x._raw * q.x._raw) + (UInt128)((Int128)q.y._raw * q.y._raw)
                + (UInt128)((Int128)q.z._raw * q.z._raw) + (UInt128)((Int128)q.w._raw * q.w._raw);
            Int128 n = (Int128)TSMath.ISqrtRound(sq);
            if (n == 0)
                return identity;
            return new TSQuaternion(DivN(q.x, n), DivN(q.y, n), DivN(q.z, n), DivN(q.w, n));
        }

        private static FP DivN(FP v, Int128 n)
        {
            return FP.FromRaw(FP.Saturate(FP.RoundDiv((Int128)v._raw << 32, n)));
        }

        // a*b + c*d + e*f + g*h with one rounding
        private static FP Sum4(FP a, FP b, FP c, FP d, FP e, FP f, FP g, FP h)
        {
            Int128 s = (Int128)a._raw * b._raw + (Int128)c._raw * d._raw + (Int128)e._raw * f._raw + (Int128)g._raw * h._raw;
            return FP.FromRaw(FP.Saturate((s + (1L << 31)) >> 32));
        }

        public static TSQuaternion operator *(TSQuaternion a, TSQuaternion b)
        {
            return new TSQuaternion(
                Sum4(a.w, b.x, a.x, b.w, a.y, b.z, -a.z, b.y),
                Sum4(a.w, b.y, -a.x, b.z, a.y, b.w, a.z, b.x),
                Sum4(a.w, b.z, a.x, b.y, -a.y, b.x, a.z, b.w),
                Sum4(a.w, b.w, -a.x, b.x, -a.y, b.y, -a.z, b.z));
        }

        // rotates the vector
        public static TSVector3 operator *(TSQuaternion q, TSVector3 v)
        {
            TSVector3 u = new TSVector3(q.x, q.y, q.z);
            TSVector3 t = TSVector3.Cross(u, v) * 2;
            return v + t * q.w + TSVector3.Cross(u, t);
        }

        public override string ToString()
        {
            return string.Format("({0:F1}, {1:F1}, {2:F1}, {3:F1})", x.AsFloat(), y.AsFloat(), z.AsFloat(), w.AsFloat());
        }
    }
}
