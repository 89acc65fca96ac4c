/*
 * SmoothStep maps a 0..1 time onto the quintic curve 6t^5 - 15t^4 + 10t^3, scaled between a start
 * and an end value. SmoothStepTime inverts that curve by bisection, turning a value back into its
 * time.
 */
using UnityEngine;

namespace BELVOLOR
{
    public static class NumberExtensions
    {
        public static float SmoothStepTime(float fStart, float fEnd, float fValue)
        {
            if( fValue <= fStart )
                return 0.0f;

            if( fValue >= fEnd )
                return 1.0f;

            // Bisection on [0, 1] runs for up to 40 halvings and stops once the curve is within
            // 0.0001 of fValue. It assumes fStart < fEnd, because a positive offset always moves
            // the low bound up. For example, start 0, end 10 and value 5 gives a first midpoint of
            // 0.5, which maps to 5, so 0.5 is returned at once.
            int nLoop = 0;
            float fLow = 0.0f;
            float fHigh = 1.0f;
            float fBetweenTime = 0.0f;
            float fBetweenValue = 0.0f;
            float fOffsetOfBetweenAndValue = 0.0f;

            do
            {
                nLoop++;
                fBetweenTime = fLow + (fHigh - fLow) * 0.5f;
                fBetweenValue = SmoothStep(fStart, fEnd, fBetweenTime);
                fOffsetOfBetweenAndValue = fValue - fBetweenValue;

                if( fOffsetOfBetweenAndValue > 0.0f )
                {
                    fLow = fBetweenTime;
                }
                else if( fOffsetOfBetweenAndValue < 0.0f )
                {
                    fHigh = fBetweenTime;
                }

            } while( nLoop < 40 && Mathf.Abs(fOffsetOfBetweenAndValue) > 0.0001f);

            return fBetweenTime;
        }

        public static float SmoothStep(float fStart, float fEnd, float fTime)
        {
            if( fTime <= 0.0f )
                return fStart;

            if( fTime >= 1.0f )
                return fEnd;

            // For t = 0.5 the factor is 0.125 * (0.5 * (3 - 15) + 10) = 0.5, the midpoint.
            var t = fTime * fTime * fTime * (fTime * (6f * fTime - 15f) + 10f);
            var offset = (fEnd - fStart) * t;
            return fStart + offset;
        }
    }
}
