/*
 * Base for time-driven movement curves: the constructor seeds the current position and rotation,
 * subclasses recompute them in UpdateCurveStatus, and callers read them back through the two
 * getters.
 */
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    public class BaseCurve
    {
        protected FP m_curveTotalTime;
        protected TSVector3 m_curPosition;
        protected TSVector3 m_curRotation;

        public BaseCurve(TSVector3 startPosition, TSVector3 startRotation, int totalTime)
        {
            m_curPosition = startPosition;
            m_curRotation = startRotation;
            m_curveTotalTime = totalTime; //目前是服务器传过来的刷新时间
        }

        /// <summary>
        /// Does nothing here, so a plain BaseCurve keeps its start position and rotation.
        /// </summary>
        public virtual void UpdateCurveStatus(int time)
        {
            // 具体计算
        }

        public TSVector3 GetCurPosition()
        {
            return m_curPosition;
        }

        public TSVector3 GetCurRotation()
        {
            return m_curRotation;
        }
    }
}
