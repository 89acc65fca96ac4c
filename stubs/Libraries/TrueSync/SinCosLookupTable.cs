// Stand-in for the TrueSync fork's SinCosLookupTable: sin/cos of i/100000 radians over one turn, scaled by FACTOR.
using System;

namespace TrueSync
{
    public static class SinCosLookupTable
    {
        public const int FACTOR = 1000000;
        private const int StepsPerRadian = 100000;
        private const int Count = 628319; // 2 pi * StepsPerRadian, rounded up

        public static readonly int[] SinTable = new int[Count];
        public static readonly int[] CosTable = new int[Count];

        static SinCosLookupTable()
        {
            // each entry is the previous one turned by 1/100000 radian (Q60 integers)
            TSMath.SinCos60(FP.RoundDiv(TSMath.One60, StepsPerRadian), out Int128 sd, out Int128 cd);
            Int128 s = 0, c = TSMath.One60;
            for (int i = 0; i < Count; i++)
            {
                SinTable[i] = (int)FP.RoundDiv(s * FACTOR, TSMath.One60);
                CosTable[i] = (int)FP.RoundDiv(c * FACTOR, TSMath.One60);
                Int128 ns = TSMath.Mul60(s, cd) + TSMath.Mul60(c, sd);
                c = TSMath.Mul60(c, cd) - TSMath.Mul60(s, sd);
                s = ns;
            }
        }

        // index of the entry nearest to an angle in radians (any angle, wrapped to one turn)
        public static int GetIndex(FP radians)
        {
            Int128 steps = FP.RoundDiv((Int128)radians._raw * StepsPerRadian, (Int128)1 << 32);
            int index = (int)(steps % Count);
            return index < 0 ? index + Count : index;
        }
    }
}
