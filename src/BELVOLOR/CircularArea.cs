/*
 * Tests whether points or circles fall inside a ring sector on the XZ plane: the band between an
 * inner and an outer radius, cut to an angular range centred on a yaw direction.
 * GeometryArea.CreateGeometryArea hands out the one shared instance and calls an Initialize
 * overload, which overwrites the sector, so each creation reconfigures the same object other
 * callers may hold. Heights are ignored by zeroing y before measuring.
 */
using BELVOLOR;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    public class CircularArea : GeometryArea
    {
        private static CircularArea ms_Instance;
        /// <summary>
        /// Lazily created single instance; every caller gets the same object.
        /// </summary>
        public static CircularArea Instance
        {
            get
            {
                if (ms_Instance == null)
                {
                    ms_Instance = new CircularArea();
                }
                return ms_Instance;
            }
        }
        protected Circular m_Circular;
        protected override void Initialize(TSVector3 center, FP fRadius, FP fAngle, FP fAreaRangeShort, FP fAreaRangeLong, int nAreaRangeAngle, FP fAreaRotateAngle, EAreaPivot areaPivot)
        {
            m_Circular.Position = center;
            m_Circular.fRadiusInner = fAreaRangeShort;
            m_Circular.fRadiusOuter = fAreaRangeLong;
            m_Circular.nRangeAngle = nAreaRangeAngle;
            m_Circular.fRotateAngle = fAngle + fAreaRotateAngle;
            // Half the range in degrees, because containment compares the angle on either side of
            // Forward; e.g. a range of 90 allows up to 45 each way.
            m_Circular.fHalfRangeAngle = m_Circular.nRangeAngle * FP.Half;
            // Yaw-rotates +Z by the combined angle to get the sector's centre direction.
            m_Circular.Forward = TSQuaternion.Euler(FP.Zero, m_Circular.fRotateAngle, FP.Zero) * TSVector3.forward;
        }

        protected override void Initialize(TSVector3 center, FP fRadius, FP fAngle, GeometryAreaInfoTemplate areaInfo)
        {
            // The template's local offset is turned by the owner's yaw only, then added to the
            // centre.
            m_Circular.Position = center + TSQuaternion.Euler(FP.Zero, fAngle, FP.Zero) * areaInfo.CenterLocalOffset;
            m_Circular.fRadiusInner = areaInfo.AreaRangeShort;
            m_Circular.fRadiusOuter = areaInfo.AreaRangeLong;
            m_Circular.nRangeAngle = areaInfo.AreaRangeAngle;
            m_Circular.fRotateAngle = fAngle + areaInfo.AreaRotateAngle;
            m_Circular.fHalfRangeAngle = m_Circular.nRangeAngle * FP.Half;
            m_Circular.Forward = TSQuaternion.Euler(FP.Zero, m_Circular.fRotateAngle, FP.Zero) * TSVector3.forward;
        }

        public override bool IsPointInArea(TSVector3 point)
        {
            TSVector3 diff = point - m_Circular.Position;
            diff.y = 0;
            FP proDistance = diff.magnitude;
            if (proDistance < m_Circular.fRadiusInner || proDistance > m_Circular.fRadiusOuter)
            {
                return false;
            }

            // Unsigned angle in degrees between the flat offset and Forward, so left and right are
            // treated alike.
            FP angle = TSVector3.Angle(diff, m_Circular.Forward);

            return (angle < m_Circular.fHalfRangeAngle);
        }

        public override bool IsCircleInArea(TSVector3 point, float fRadius)
        {
            TSVector3 diff = point - m_Circular.Position;
            diff.y = FP.Zero;
            FP proDistance = diff.magnitude;

            // Rough reject: the circle can only touch the ring if its centre lies within the radii
            // widened by its own radius.
            if (proDistance < m_Circular.fRadiusInner - fRadius || proDistance > m_Circular.fRadiusOuter + fRadius)
            {
                return false;
            }

            FP angle = TSVector3.Angle(diff, m_Circular.Forward);

            // Degrees past the sector edge; at or below zero the centre is inside the angular
            // range. Otherwise distance times the sine of the excess is the perpendicular gap to
            // the edge line, e.g. 10 units at 30 degrees past gives 5, which a circle of radius 6
            // reaches.
            angle -= m_Circular.fHalfRangeAngle;
            if (angle <= FP.Zero)
                return true;
            else
                return (proDistance * TSMath.Sin(angle * TSMath.Deg2Rad) < fRadius);
        }

        public override void DebugDrawArea()
        {
            base.DebugDrawArea();
            Graphics.DrawMesh(CreateAreaMesh().mesh, m_Circular.Position.ToVector(), Quaternion.Euler(0f, m_Circular.fRotateAngle.AsFloat(), 0f), m_DebugMaterial, 0);
        }

        /// <summary>
        /// Builds a new mesh on every call, so DebugDrawArea creates one per draw.
        /// </summary>
        public override BaseMesh CreateAreaMesh()
        {
            return new CircularMesh(m_Circular.nRangeAngle, m_Circular.fRadiusOuter.AsFloat(), m_Circular.fRadiusInner.AsFloat());
        }
        public override TSVector3 GetAreaCenter()
        {
            return m_Circular.Position;
        }
    }
}
