/*
 * Drives a launch, hover and drop movement: the position rises straight up by a given distance,
 * waits, then falls back to the start. UpdateLaunchCurveStatus is called with the time accumulated
 * since launch and steps through the LaunchState phases in order; the inherited UpdateCurveStatus
 * is not overridden, so calling it leaves the position alone.
 */
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    public class LaunchCurve : BaseCurve
    {
        protected TSVector3 m_StartPos;
        protected FP m_fLaunchDist;
        protected int m_nLaunchTime;
        protected int m_nHoverTime;
        protected int m_nDropTime;
        protected TSVector3 m_targetHighPos;
        protected TSVector3 m_tempDropAccPos;
        protected LaunchState m_State;
        public LaunchCurve(TSVector3 sourcePos, TSVector3 sourceRotation, int totalTime, int nLaunchTime, int nHoverTime, int nDropTime, FP fLaunchDist) : base(sourcePos, sourceRotation, totalTime)
        {
            m_StartPos = sourcePos;
            m_nLaunchTime = nLaunchTime;
            m_nHoverTime = nHoverTime;
            m_nDropTime = nDropTime;
            m_fLaunchDist = fLaunchDist;
            // Peak point straight above the start.
            m_targetHighPos = m_StartPos + TSVector3.up * m_fLaunchDist;
            // Drop helper starts at the start height and is pulled toward the peak while falling.
            m_tempDropAccPos = m_StartPos;
            m_State = LaunchState.Launching;
        }

        public void UpdateLaunchCurveStatus(int deltaTime, int accTime) //剩余时间、累计时间
        {
            switch (m_State)
            {
                case LaunchState.Launching:
                    {
                        // Each call moves the current position the elapsed fraction of the
                        // remaining way from where it already is, not from the start; reaching the
                        // launch time snaps it to the peak and switches to Hover.
                        m_curPosition = TSVector3.Lerp(m_curPosition, m_targetHighPos, (accTime / (float)m_nLaunchTime));
                        if (accTime >= m_nLaunchTime)
                        {
                            m_curPosition = m_targetHighPos;
                            m_State = LaunchState.Hover;
                        }
                    }
                    break;
                case LaunchState.Hover:
                    {
                        // Phase boundaries are cumulative: hover ends at launch time plus hover
                        // time.
                        if (accTime >= m_nHoverTime + m_nLaunchTime)
                        {
                            m_State = LaunchState.Droping;
                        }
                    }
                    break;
                case LaunchState.Droping:
                    {
                        // The helper climbs toward the peak by the fraction of drop time elapsed;
                        // its height above the start is subtracted from the peak, so the position
                        // falls as the helper rises.
                        m_tempDropAccPos = TSVector3.Lerp(m_tempDropAccPos, m_targetHighPos, (accTime - m_nHoverTime - m_nLaunchTime) / (float)m_nDropTime);
                        m_curPosition = m_targetHighPos + TSVector3.down * (m_tempDropAccPos.y - m_StartPos.y);//上下方向是x、z平面内，拿到向下的方向乘以目前的y轴距离是下次的变化向量
                        // After the full duration the position snaps back to the start; the state
                        // stays Droping, so later calls take this branch again.
                        if (accTime >= m_nHoverTime + m_nLaunchTime + m_nDropTime)
                        {
                            m_curPosition = m_StartPos;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
