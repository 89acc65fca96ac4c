/*
 * A curve that jumps: position and rotation stay at the source until the first UpdateCurveStatus
 * call, which sets both to the target whatever time is passed.
 */
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    public class SegmentCurve : BaseCurve
    {
        protected TSVector3 m_TargetPos;
        protected TSVector3 m_TargetRotation;

        public SegmentCurve(TSVector3 sourcePosition, TSVector3 sourceRotation, TSVector3 targetPos, TSVector3 targetRotation, int totalTime) : base(sourcePosition, sourceRotation, totalTime)
        {
            m_TargetPos = targetPos;
            m_TargetRotation = targetRotation;
        }

        public override void UpdateCurveStatus(int time)
        {
            m_curPosition = m_TargetPos;
            m_curRotation = m_TargetRotation;
        }
    }
}
