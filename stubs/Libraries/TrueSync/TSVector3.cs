// Stand-in for TrueSync's TSVector3: a 3-D vector of FP (fixed-point, deterministic).
using System;

namespace TrueSync
{
    public struct TSVector3 : IEquatable<TSVector3>
    {
        public FP x;
        public FP y;
        public FP z;

        public TSVector3(FP x, FP y, FP z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static TSVector3 zero { get { return new TSVector3(0, 0, 0); } }
        public static TSVector3 one { get { return new TSVector3(1, 1, 1); } }
        public static TSVector3 up { get { return new TSVector3(0, 1, 0); } }
        public static TSVector3 down { get { return new TSVector3(0, -1, 0); } }
        public static TSVector3 right { get { return new TSVector3(1, 0, 0); } }
        public static TSVector3 left { get { return new TSVector3(-1, 0, 0); } }
        public static TSVector3 forward { get { return new TSVector3(0, 0, 1); } }
        public static TSVector3 back { get { return new TSVector3(0, 0, -1); } }

        public FP this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return x;
                    case 1: return y;
                    case 2: return z;
                    default: throw new IndexOutOfRangeException("Invalid TSVector3 index!");
                }
            }
            set
            {
                switch (index)
                {
                    case 0: x = value; break;
                    case 1: y = value; break;
                    case 2: z = value; break;
                    default: throw new IndexOutOfRangeException("Invalid TSVector3 index!");
                }
            }
        }

        // x^2 + y^2 + z^2 of the raw values: exact, in Q64
        internal UInt128 SqrRaw
        {
            get
            {
                return (UInt128)((Int128)x._raw * x._raw) + (UInt128)((Int128)y._raw * y._raw) + (UInt128)((Int128)z._raw * z._raw);
            }
        }

        public FP sqrMagnitude
        {
            get
            {
                UInt128 s = (SqrRaw + ((UInt128)1 << 31)) >> 32;
                return s > long.MaxValue ? FP.MaxValue : FP.FromRaw((long)s);
            }
        }

        public FP magnitude
        {
            get
            {
                UInt128 m = TSMath.ISqrtRound(SqrRaw);
                return m > long.MaxValue ? FP.MaxValue : FP.FromRaw((long)m);
            }
        }

        public TSVector3 normalized
        {
            get
            {
                TSVector3 v = this;
                v.Normalize();
                return v;
            }
        }

        // a zero vector stays zero
        public void Normalize()
        {
            UInt128 m = TSMath.ISqrtRound(SqrRaw);
            if (m == 0)
                return;
            Int128 d = (Int128)m;
            x = FP.FromRaw(FP.Saturate(FP.RoundDiv((Int128)x._raw << 32, d)));
            y = FP.FromRaw(FP.Saturate(FP.RoundDiv((Int128)y._raw << 32, d)));
            z = FP.FromRaw(FP.Saturate(FP.RoundDiv((Int128)z._raw << 32, d)));
        }

        public static FP Dot(TSVector3 a, TSVector3 b)
        {
            Int128 s = (Int128)a.x._raw * b.x._raw + (Int128)a.y._raw * b.y._raw + (Int128)a.z._raw * b.z._raw;
            return FP.FromRaw(FP.Saturate((s + (1L << 31)) >> 32));
        }

        public static TSVector3 Cross(TSVector3 a, TSVector3 b)
        {
            return new TSVector3(
                CrossTerm(a.y, b.z, a.z, b.y),
                CrossTerm(a.z, b.x, a.x, b.z),
                CrossTerm(a.x, b.y, a.y, b.x));
        }

        // p*q - r*s with one rounding
        private static FP CrossTerm(FP p, FP q, FP r, FP s)
        {
            Int128 v = (Int128)p._raw * q._raw - (Int128)r._raw * s._raw;
            return FP.FromRaw(FP.Saturate((v + (1L << 31)) >> 32));
        }

        public static FP Distance(TSVector3 a, TSVector3 b)
        {
            return (a - b).magnitude;
        }

        // t is clamped to [0, 1]
        public static TSVector3 Lerp(TSVector3 from, TSVector3 to, FP t)
        {
            t = TSMath.Clamp(t, FP.Zero, FP.One);
            return from + (to - from) * t;
        }

        // Direction turns at a steady angle speed, length goes linearly; t is clamped to [0, 1].
        public static TSVector3 Slerp(TSVector3 from, TSVector3 to, FP t)
        {
            t = TSMath.Clamp(t, FP.Zero, FP.One);
            FP ma = from.magnitude;
            FP mb = to.magnitude;
            if (ma == FP.Zero || mb == FP.Zero)
                return Lerp(from, to, t);
            TSVector3 na = from.normalized;
            TSVector3 nb = to.normalized;
            TSVector3 axis = Cross(na, nb);
            FP crossMag = axis.magnitude;
            FP dot = Dot(na, nb);
            if (axis.SqrRaw == 0)
            {
                if (dot > FP.Zero)
                    return Lerp(from, to, t);
                // opposite directions: turn about any axis perpendicular to from
                axis = Cross(na, TSVector3.up);
                if (axis.SqrRaw == 0)
                    axis = Cross(na, TSVector3.right);
            }
            Int128 angle = TSMath.Atan2_60(crossMag._raw, dot._raw);
            axis.Normalize();
            TSMath.SinCos60(TSMath.Mul60(angle, TSMath.ToQ60(t)), out Int128 s, out Int128 c);
            FP sin = FP.FromRaw(TSMath.FromQ60(s));
            FP cos = FP.FromRaw(TSMath.FromQ60(c));
            TSVector3 dir = na * cos + Cross(axis, na) * sin;
            return dir * (ma + (mb - ma) * t);
        }

        public static TSVector3 ClampMagnitude(TSVector3 vector, FP maxLength)
        {
            if (vector.magnitude > maxLength)
                return vector.normalized * maxLength;
            return vector;
        }

        // angle between the two directions in degrees, 0..180; 0 when either is zero
        public static FP Angle(TSVector3 a, TSVector3 b)
        {
            if (a.SqrRaw == 0 || b.SqrRaw == 0)
                return FP.Zero;
            TSVector3 na = a.normalized;
            TSVector3 nb = b.normalized;
            return TSMath.RadToDegFP(TSMath.Atan2_60(Cross(na, nb).magnitude._raw, Dot(na, nb)._raw));
        }

        public static TSVector3 operator +(TSVector3 a, TSVector3 b)
        {
            return new TSVector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static TSVector3 operator -(TSVector3 a, TSVector3 b)
        {
            return new TSVector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static TSVector3 operator -(TSVector3 a)
        {
            return new TSVector3(-a.x, -a.y, -a.z);
        }

        public static TSVector3 operator *(TSVector3 a, FP d)
        {
            return new TSVector3(a.x * d, a.y * d, a.z * d);
        }

        public static TSVector3 operator *(FP d, TSVector3 a)
        {
            return new TSVector3(a.x * d, a.y * d, a.z * d);
        }

        public static TSVector3 operator /(TSVector3 a, FP d)
        {
            return new TSVector3(a.x / d, a.y / d, a.z / d);
        }

        public static bool operator ==(TSVector3 a, TSVector3 b)
        {
            return a.x == b.x && a.y == b.y && a.z == b.z;
        }

        public static bool operator !=(TSVector3 a, TSVector3 b)
        {
            return !(a == b);
        }

        public bool Equals(TSVector3 other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is TSVector3 other && this == other;
        }

        public override int GetHashCode()
        {
            // fixed mixing (HashCode.Combine is seeded per process)
            return x.GetHashCode() ^ (y.GetHashCode() * 397) ^ (z.GetHashCode() * 7919);
        }

        public override string ToString()
        {
            return string.Format("({0:F1}, {1:F1}, {2:F1})", x.AsFloat(), y.AsFloat(), z.AsFloat());
        }
    }
}
