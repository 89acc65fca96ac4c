/*
 * Moves a position along a circular arc in a vertical plane from a start to an end at the same
 * height, shaped by a given arc height; the constructor finds the circle's centre, and
 * UpdateCurveStatus spherically interpolates the two radius vectors by elapsed time.
 */
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    public class SlerpCurve : BaseCurve
    {
        private TSVector3 m_VecCenter;
        private TSVector3 m_VecStart;
        private TSVector3 m_VecEnd;

        public SlerpCurve(TSVector3 posStart, TSVector3 SourceRotation, TSVector3 posEnd, FP fArcHeight, int totalTime) : base(posStart, SourceRotation, totalTime)
        {
            // The end is levelled to the start height, so the chord is horizontal.
            posEnd.y = posStart.y;
            TSVector3 vecDis = posEnd - posStart;
            FP fDisHalf = vecDis.magnitude * FP.Half;
            if (fArcHeight <= FP.Zero)
            {
                // A height that is zero or negative becomes 1.
                fArcHeight = FP.One;
            }
            // Distance from the chord midpoint down to the centre, from the chord and arc-height
            // relation; e.g. a chord of 8 and height 2 give (16 - 4) / 4 = 3, a centre 3 below the
            // midpoint, radius 5 and a top 2 above the chord.
            FP dist = (fDisHalf * fDisHalf - fArcHeight * fArcHeight) / (2 * fArcHeight);

            TSVector3 vecDir = -TSVector3.up;

            // The sign is dropped, so the centre always lies below the chord midpoint.
            if (dist < FP.Zero)
            {
                dist = -dist;
            }
            TSVector3 vecCenter = (posStart + posEnd) * FP.Half + vecDir * (dist);

            m_VecCenter = vecCenter;
            m_VecStart = posStart - vecCenter;
            m_VecEnd = posEnd - vecCenter;
        }

        public override void UpdateCurveStatus(int time)
        {
            // Elapsed fraction capped at 1 so the position ends on the end point.
            FP lam = (FP)time / m_curveTotalTime;
            if (lam >= FP.One)
            {
                lam = FP.One;
            }

            //Slerp计算并且Lerp是一个数轴内不同变化因子
            m_curPosition = TSVector3.Slerp(m_VecStart, m_VecEnd, lam) + m_VecCenter;
        }
    }
}
