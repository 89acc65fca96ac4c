// Stand-in for TrueSync's TSMath: fixed-point maths computed with integers only (deterministic).
using System;
using System.Numerics;

namespace TrueSync
{
    public static class TSMath
    {
        // Internal work is done in Q60 (value * 2^60) in Int128, then rounded to FP's Q32.
        internal const int Q = 60;
        internal static readonly Int128 One60 = (Int128)1 << Q;
        internal static readonly Int128 Pi60 = ComputePi60();
        internal static readonly Int128 HalfPi60 = Pi60 >> 1;
        internal static readonly Int128 PiOver6_60 = FP.RoundDiv(Pi60, 6);
        internal static readonly Int128 Sqrt3_60 = (Int128)ISqrt((UInt128)3 << (2 * Q));
        internal static readonly Int128 Tan15_60 = 2 * One60 - Sqrt3_60;
        // 180/pi in Q40, used to turn Q60 radians into Q32 degrees
        private static readonly Int128 Rad2Deg40 = FP.RoundDiv((Int128)180 << 100, Pi60);

        public static readonly FP Deg2Rad = FP.FromRaw((long)FP.RoundDiv(Pi60, (Int128)180 << 28));

        // pi = 16 atan(1/5) - 4 atan(1/239) (Machin), summed with 100 fraction bits
        private static Int128 ComputePi60()
        {
            const int bits = 100;
            BigInteger pi = 16 * AtanInverse(5, bits) - 4 * AtanInverse(239, bits);
            BigInteger half = BigInteger.One << (bits - Q - 1);
            return (Int128)((pi + half) >> (bits - Q));
        }

        private static BigInteger AtanInverse(int n, int bits)
        {
            BigInteger power = (BigInteger.One << bits) / n;
            BigInteger n2 = n * n;
            BigInteger sum = BigInteger.Zero;
            for (int k = 0; !power.IsZero; k++)
            {
                BigInteger term = power / (2 * k + 1);
                sum += (k & 1) == 0 ? term : -term;
                power /= n2;
            }
            return sum;
        }

        internal static UInt128 ISqrt(UInt128 n)
        {
            if (n < 2) return n;
            int bitLen = 128 - (int)UInt128.LeadingZeroCount(n);
            UInt128 x = (UInt128)1 << ((bitLen + 1) / 2);
            while (true)
            {
                UInt128 y = (x + n / x) >> 1;
                if (y >= x) return x;
                x = y;
            }
        }

        // square root rounded to nearest
        internal static UInt128 ISqrtRound(UInt128 n)
        {
            UInt128 s = ISqrt(n);
            if (s * s + s < n) s++;
            return s;
        }

        internal static long FromQ60(Int128 v)
        {
            return FP.Saturate((v + ((Int128)1 << (Q - 33))) >> (Q - 32));
        }

        internal static Int128 ToQ60(FP v)
        {
            return (Int128)v._raw << (Q - 32);
        }

        internal static Int128 Mul60(Int128 a, Int128 b)
        {
            return (a * b + ((Int128)1 << (Q - 1))) >> Q;
        }

        internal static Int128 Abs128(Int128 v)
        {
            return v < 0 ? -v : v;
        }

        // sin and cos of a Q60 angle in radians
        internal static void SinCos60(Int128 angle, out Int128 sin, out Int128 cos)
        {
            Int128 k = FP.RoundDiv(angle, HalfPi60);
            Int128 r = angle - k * HalfPi60; // |r| <= pi/4
            int quadrant = (int)(k & 3);
            Int128 s = SinSeries(r);
            Int128 c = CosSeries(r);
            switch (quadrant)
            {
                case 0: sin = s; cos = c; break;
                case 1: sin = c; cos = -s; break;
                case 2: sin = -s; cos = -c; break;
                default: sin = -c; cos = s; break;
            }
        }

        private static Int128 SinSeries(Int128 r)
        {
            Int128 r2 = Mul60(r, r);
            Int128 term = r;
            Int128 sum = r;
            for (int n = 1; term != 0; n++)
            {
                term = -Mul60(term, r2) / ((2 * n) * (2 * n + 1));
                sum += term;
            }
            return sum;
        }

        private static Int128 CosSeries(Int128 r)
        {
            Int128 r2 = Mul60(r, r);
            Int128 term = One60;
            Int128 sum = One60;
            for (int n = 1; term != 0; n++)
            {
                term = -Mul60(term, r2) / ((2 * n - 1) * (2 * n));
                sum += term;
            }
            return sum;
        }

        // atan of a Q60 value z with 0 <= z <= 1
        private static Int128 AtanUnit60(Int128 z)
        {
            if (z > Tan15_60)
            {
                // atan z = pi/6 + atan((z*sqrt3 - 1) / (z + sqrt3))
                Int128 num = Mul60(z, Sqrt3_60) - One60;
                Int128 w = FP.RoundDiv(num << Q, z + Sqrt3_60);
                return PiOver6_60 + AtanSmall60(w);
            }
            return AtanSmall60(z);
        }

        // Taylor series of atan for |z| <= tan 15 degrees
        private static Int128 AtanSmall60(Int128 z)
        {
            bool neg = z < 0;
            if (neg) z = -z;
            Int128 z2 = Mul60(z, z);
            Int128 power = z;
            Int128 sum = 0;
            for (int k = 0; power != 0; k++)
            {
                Int128 term = power / (2 * k + 1);
                sum += (k & 1) == 0 ? term : -term;
                power = Mul60(power, z2);
            }
            return neg ? -sum : sum;
        }

        // atan2(y, x) in Q60 radians; y and x may have any common scale (|y|, |x| < 2^66)
        internal static Int128 Atan2_60(Int128 y, Int128 x)
        {
            if (x == 0 && y == 0) return 0;
            Int128 ay = Abs128(y), ax = Abs128(x);
            Int128 t = ay <= ax
                ? AtanUnit60(FP.RoundDiv(ay << Q, ax))
                : HalfPi60 - AtanUnit60(FP.RoundDiv(ax << Q, ay));
            if (x < 0) t = Pi60 - t;
            return y < 0 ? -t : t;
        }

        // acos of a Q60 cosine, in Q60 radians
        internal static Int128 Acos60(Int128 c)
        {
            if (c > One60) c = One60;
            if (c < -One60) c = -One60;
            Int128 s = (Int128)ISqrtRound((UInt128)((One60 << Q) - c * c));
            return Atan2_60(s, c);
        }

        // Q60 radians -> FP degrees
        internal static FP RadToDegFP(Int128 rad60)
        {
            return FP.FromRaw(FP.Saturate(FP.RoundDiv(rad60 * Rad2Deg40, (Int128)1 << 68)));
        }

        // FP degrees -> Q60 radians
        internal static Int128 DegToRad60(FP deg)
        {
            return FP.RoundDiv((Int128)deg._raw * Pi60, (Int128)180 << 32);
        }

        public static FP Sin(FP value)
        {
            SinCos60(ToQ60(value), out Int128 s, out _);
            return FP.FromRaw(FromQ60(s));
        }

        public static FP Cos(FP value)
        {
            SinCos60(ToQ60(value), out _, out Int128 c);
            return FP.FromRaw(FromQ60(c));
        }

        public static FP Tan(FP value)
        {
            SinCos60(ToQ60(value), out Int128 s, out Int128 c);
            if (c == 0)
                return s >= 0 ? FP.MaxValue : FP.FromRaw(long.MinValue);
            return FP.FromRaw(FP.Saturate(FP.RoundDiv(s << 32, c)));
        }

        internal static FP Atan2(FP y, FP x)
        {
            return FP.FromRaw(FromQ60(Atan2_60(y._raw, x._raw)));
        }

        public static FP Sqrt(FP value)
        {
            // Negative input gives zero in this stub, whereas TrueSync's FP.Sqrt throws
            // ArgumentOutOfRangeException for a negative value.
            if (value._raw <= 0)
                return FP.Zero;
            return FP.FromRaw((long)ISqrtRound((UInt128)value._raw << 32));
        }

        public static FP Abs(FP value)
        {
            return value._raw < 0 ? -value : value;
        }

        public static FP Min(FP a, FP b)
        {
            return a < b ? a : b;
        }

        public static FP Max(FP a, FP b)
        {
            return a > b ? a : b;
        }

        public static FP Clamp(FP value, FP min, FP max)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }

        // t is clamped to [0, 1]
        public static FP Lerp(FP a, FP b, FP t)
        {
            t = Clamp(t, FP.Zero, FP.One);
            return a + (b - a) * t;
        }
    }
}
