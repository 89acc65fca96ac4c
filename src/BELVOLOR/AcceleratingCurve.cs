/*
 * Moves a position in a straight line from a start point to a target over a fixed time, driven by
 * the elapsed time given to UpdateCurveStatus; the rotation stays as given.
 */
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    public class AcceleratingCurve: BaseCurve
    {
        protected TSVector3 m_StartPos;
        protected TSVector3 m_targetPos; //目标位置

        public AcceleratingCurve(TSVector3 sourcePosition, TSVector3 sourceRotation, TSVector3 targetPos, int totalTime) : base(sourcePosition, sourceRotation, totalTime)
        {
            m_StartPos = sourcePosition;
            m_targetPos = targetPos;
        }

        public override void UpdateCurveStatus(int time)
        {

            // Fraction of the total time elapsed, capped at 1 so the position stops on the target;
            // e.g. time 250 of a total of 1000 gives a point a quarter of the way.
            FP lam = (FP)time / m_curveTotalTime;
            if (lam >= FP.One)
            {
                lam = FP.One;
            }
            m_curPosition = TSVector3.Lerp(m_StartPos, m_targetPos, lam);
        }

    }
}
