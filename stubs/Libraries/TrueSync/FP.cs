// Stand-in for TrueSync's FP: a deterministic 32.32 fixed-point number (integer arithmetic only).
using System;

namespace TrueSync
{
    public struct FP : IEquatable<FP>, IComparable<FP>
    {
        internal const int FractionBits = 32;
        internal const long OneRaw = 1L << FractionBits;

        // value = _raw / 2^32
        internal long _raw;

        internal static FP FromRaw(long raw)
        {
            FP r;
            r._raw = raw;
            return r;
        }

        public static readonly FP Zero = FromRaw(0);
        public static readonly FP One = FromRaw(OneRaw);
        public static readonly FP Half = FromRaw(OneRaw >> 1);
        public static readonly FP MaxValue = FromRaw(long.MaxValue);
        // nearest raw values to 1/100 and 1/10000
        public static readonly FP Percent = FromRaw(DivRound(OneRaw, 100));
        public static readonly FP PerTenThousand = FromRaw(DivRound(OneRaw, 10000));
        public static readonly FP Pi = FromRaw(TSMath.FromQ60(TSMath.Pi60));

        internal static long DivRound(long a, long b)
        {
            return (long)RoundDiv(a, b);
        }

        // a / b rounded to nearest, halves away from zero
        internal static Int128 RoundDiv(Int128 a, Int128 b)
        {
            Int128 q = Int128.DivRem(a, b).Quotient;
            Int128 r = a - q * b;
            Int128 ar = r < 0 ? -r : r;
            Int128 ab = b < 0 ? -b : b;
            if (ar * 2 >= ab)
                q += ((a < 0) != (b < 0)) ? -1 : 1;
            return q;
        }

        // same rounding as RoundDiv, in 64 bits (a != long.MinValue)
        private static long RoundDiv64(long a, long b)
        {
            long q = a / b;
            long r = a - q * b;
            ulong ar = (ulong)(r < 0 ? -r : r);
            ulong ab = b == long.MinValue ? 1UL << 63 : (ulong)(b < 0 ? -b : b);
            if (ar * 2 >= ab)
                q += ((a < 0) != (b < 0)) ? -1 : 1;
            return q;
        }

        internal static long Saturate(Int128 v)
        {
            if (v > long.MaxValue) return long.MaxValue;
            if (v < long.MinValue) return long.MinValue;
            return (long)v;
        }

        public float AsFloat()
        {
            return (float)this;
        }

        public int AsInt()
        {
            return (int)this;
        }

        // ---- conversions in ----

        public static implicit operator FP(int value)
        {
            return FromRaw((long)value << FractionBits);
        }

        public static implicit operator FP(long value)
        {
            if (value > int.MaxValue) return MaxValue;
            if (value < int.MinValue) return FromRaw(long.MinValue);
            return FromRaw(value << FractionBits);
        }

        /// <summary>
        /// Unlike TrueSync, which multiplies by one in float arithmetic and truncates toward zero,
        /// this stub rounds the exact value to nearest, turns NaN into zero and saturates
        /// infinities and out-of-range values.
        /// </summary>
        public static implicit operator FP(float value)
        {
            // decoded from the IEEE bits, so the result does not depend on float arithmetic
            int bits = BitConverter.SingleToInt32Bits(value);
            bool neg = bits < 0;
            int exp = (bits >> 23) & 0xFF;
            long mant = bits & 0x7FFFFF;
            if (exp == 0xFF)
                return mant != 0 ? Zero : (neg ? FromRaw(long.MinValue) : MaxValue);
            if (exp == 0) exp = 1; else mant |= 1L << 23;
            // value = mant * 2^(exp - 150), raw = value * 2^32
            return FromRaw(ScaleMantissa(mant, exp - 150 + FractionBits, neg));
        }

        public static implicit operator FP(double value)
        {
            long bits = BitConverter.DoubleToInt64Bits(value);
            bool neg = bits < 0;
            int exp = (int)((bits >> 52) & 0x7FF);
            long mant = bits & 0xFFFFFFFFFFFFFL;
            if (exp == 0x7FF)
                return mant != 0 ? Zero : (neg ? FromRaw(long.MinValue) : MaxValue);
            if (exp == 0) exp = 1; else mant |= 1L << 52;
            return FromRaw(ScaleMantissa(mant, exp - 1075 + FractionBits, neg));
        }

        // mant * 2^shift, rounded to nearest (halves away from zero), saturated
        private static long ScaleMantissa(long mant, int shift, bool neg)
        {
            long mag;
            if (mant == 0)
                mag = 0;
            else if (shift >= 0)
            {
                if (shift >= 63 || mant > (long.MaxValue >> shift))
                    return neg ? long.MinValue : long.MaxValue;
                mag = mant << shift;
            }
            else if (shift <= -63)
                mag = 0;
            else
                mag = (mant + (1L << (-shift - 1))) >> -shift;
            return neg ? -mag : mag;
        }

        // ---- conversions out ----

        public static explicit operator float(FP value)
        {
            return (float)value._raw / 4294967296f;
        }

        public static explicit operator double(FP value)
        {
            return (double)value._raw / 4294967296.0;
        }

        // whole part, cut toward zero
        public static explicit operator int(FP value)
        {
            return (int)(long)value;
        }

        public static explicit operator long(FP value)
        {
            long raw = value._raw;
            return raw >= 0 ? raw >> FractionBits : -(long)(unchecked((ulong)-raw) >> FractionBits);
        }

        // ---- operators (saturating, results rounded to nearest) ----

        public static FP operator +(FP a, FP b)
        {
            return FromRaw(Saturate((Int128)a._raw + b._raw));
        }

        public static FP operator -(FP a, FP b)
        {
            return FromRaw(Saturate((Int128)a._raw - b._raw));
        }

        public static FP operator -(FP a)
        {
            return FromRaw(a._raw == long.MinValue ? long.MaxValue : -a._raw);
        }

        public static FP operator *(FP a, FP b)
        {
            Int128 p = (Int128)a._raw * b._raw;
            return FromRaw(Saturate((p + (1L << (FractionBits - 1))) >> FractionBits));
        }

        public static FP operator /(FP a, FP b)
        {
            if (b._raw == 0)
                return a._raw > 0 ? MaxValue : a._raw < 0 ? FromRaw(long.MinValue) : Zero;
            if (a._raw > -(1L << 31) && a._raw < (1L << 31))
                return FromRaw(RoundDiv64(a._raw << FractionBits, b._raw));
            return FromRaw(Saturate(RoundDiv((Int128)a._raw << FractionBits, b._raw)));
        }

        public static FP operator %(FP a, FP b)
        {
            // A zero divisor gives zero in this stub, whereas TrueSync takes the plain long
            // remainder, which throws DivideByZeroException.
            if (b._raw == 0)
                return Zero;
            return FromRaw(a._raw % b._raw);
        }

        public static bool operator ==(FP a, FP b) { return a._raw == b._raw; }
        public static bool operator !=(FP a, FP b) { return a._raw != b._raw; }
        public static bool operator <(FP a, FP b) { return a._raw < b._raw; }
        public static bool operator >(FP a, FP b) { return a._raw > b._raw; }
        public static bool operator <=(FP a, FP b) { return a._raw <= b._raw; }
        public static bool operator >=(FP a, FP b) { return a._raw >= b._raw; }

        public bool Equals(FP other)
        {
            return _raw == other._raw;
        }

        public override bool Equals(object obj)
        {
            return obj is FP other && _raw == other._raw;
        }

        public override int GetHashCode()
        {
            return _raw.GetHashCode();
        }

        public int CompareTo(FP other)
        {
            return _raw.CompareTo(other._raw);
        }

        public override string ToString()
        {
            return AsFloat().ToString();
        }
    }
}
