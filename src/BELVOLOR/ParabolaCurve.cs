/*
 * Builds a parabolic path from start to end whose initial slope is set by an angle, and samples it
 * by elapsed time. The height at horizontal distance x is x·tanθ − x²·(d·tanθ − Δy)/d². This is
 * zero at the start and equals the end's height offset Δy at x = d.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 抛物线曲线
    /// </summary>
    public class ParabolaCurve : BaseCurve
    {
        protected TrueSync.TSVector3 m_DirectionXZ;
        protected TrueSync.FP m_CacheParam1;
        protected TrueSync.FP m_CacheParam2;
        protected TrueSync.TSVector3 m_CacheBeginPosition;
        protected TrueSync.FP m_DistanceXZ;

        public ParabolaCurve(TrueSync.TSVector3 startPosition, TrueSync.TSVector3 startRotation, TrueSync.TSVector3 posEnd, TrueSync.FP nAngleRad, int totalTime) : base(startPosition, startRotation, totalTime)
        {
            m_CacheBeginPosition = startPosition;

            var distanceXZVec = posEnd - m_CacheBeginPosition;
            distanceXZVec.y = TrueSync.FP.Zero;
            //计算水平路程
            m_DistanceXZ = distanceXZVec.magnitude;
            //计算水平速度
            var horizontalSpeed = m_DistanceXZ / totalTime;
            //角度转弧度
            var angleRad = nAngleRad * TrueSync.TSMath.Deg2Rad;
            //计算水平速度的平方
            var verticalSpeedPower = horizontalSpeed * horizontalSpeed;
            //计算垂直方向的速度
            var verticalSpeed = (m_DistanceXZ * TrueSync.TSMath.Tan(angleRad) - (posEnd.y - m_CacheBeginPosition.y)) * (2 * verticalSpeedPower / (m_DistanceXZ * m_DistanceXZ));

            //获取位移方向
            m_DirectionXZ = distanceXZVec.normalized;
            //缓存参数
            m_CacheParam1 = TrueSync.TSMath.Tan(angleRad);
            // The horizontal speed cancels out, leaving (d·tanθ − Δy)/d². For example, d = 10, θ =
            // 45° and Δy = 0 give 0.1, so the peak at x = 5 is 2.5.
            m_CacheParam2 = verticalSpeed / (2 * verticalSpeedPower);
        }

        public override void UpdateCurveStatus(int time)
        {
            // Time past the total clamps to the end point. For example, 150 of 300 gives x = d/2.
            var date = (TrueSync.FP)time / m_curveTotalTime;

            if (date >= TrueSync.FP.One)
            {
                date = TrueSync.FP.One;
            }
            var distanceXZ = TrueSync.TSMath.Lerp(TrueSync.FP.Zero, m_DistanceXZ, date);
            var heightY = distanceXZ * m_CacheParam1 - distanceXZ * distanceXZ * m_CacheParam2;
            m_curPosition = m_CacheBeginPosition + m_DirectionXZ * distanceXZ + TrueSync.TSVector3.up * heightY;
        }

    }
}
