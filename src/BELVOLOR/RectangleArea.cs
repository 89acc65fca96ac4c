/*
 * Tests points and circles against a rotated rectangle on the XZ plane. The Rectangle struct holds
 * size, yaw and centre and checks points already moved into its own frame; RectangleArea is the
 * shared singleton handed out by GeometryArea.CreateGeometryArea, whose Initialize places the
 * centre by a pivot and whose queries rotate the world offset back by the yaw before comparing
 * with the half sizes.
 */
using TrueSync;
using BELVOLOR;
using UnityEngine;

namespace BELVOLOR
{
    public struct Rectangle
    {
        public TSVector3 Position;
        public FP fRotateAngle;
        public FP fWidth;
        public FP fHeight;
        public FP fHalfWidth;
        public FP fHalfHeight;

        /// <summary>
        /// Expects a point relative to the centre and already unrotated; x is bounded by half the
        /// width, z by half the height, edges included.
        /// </summary>
        public bool IsPointInArea(TSVector3 point)
        {
            if (point.x >= -fHalfWidth && point.x <= fHalfWidth && point.z >= -fHalfHeight && point.z <= fHalfHeight)
            {
                return true;
            }

            return false;
        }
    }

    public class RectangleArea : GeometryArea
    {
        private static RectangleArea ms_Instance;

        public static RectangleArea Instance
        {
            get
            {
                if (ms_Instance == null)
                {
                    ms_Instance = new RectangleArea();
                }
                return ms_Instance;
            }
        }
        protected Rectangle m_Rectangle;

        protected override void Initialize(TSVector3 center, FP fRadius, FP fAngle, FP fAreaRangeShort, FP fAreaRangeLong, int nAreaRangeAngle, FP fAreaRotateAngle, EAreaPivot areaPivot)
        {
            // The long range becomes the height along local Z, the short range the width along
            // local X.
            m_Rectangle.fHeight = fAreaRangeLong;
            m_Rectangle.fWidth = fAreaRangeShort;
            m_Rectangle.fHalfHeight = m_Rectangle.fHeight * FP.Half;
            m_Rectangle.fHalfWidth = m_Rectangle.fWidth * FP.Half;
            m_Rectangle.fRotateAngle = fAngle + fAreaRotateAngle;

            // The pivot says where center sits on the rectangle. BottomMiddle pushes the centre
            // forward along the rotated Z by half the height plus fRadius, so the near edge begins
            // fRadius ahead; e.g. height 10 and radius 1 put the centre 6 ahead and the near edge
            // 1 ahead. TopMiddle does the same backwards.
            if (areaPivot == EAreaPivot.Center)
            {
                m_Rectangle.Position = center;
            }
            else if (areaPivot == EAreaPivot.BottomMiddle)
            {
                TSVector3 offset = new TSVector3(FP.Zero, FP.Zero, m_Rectangle.fHalfHeight + fRadius);
                m_Rectangle.Position = center + TSQuaternion.AngleAxis(m_Rectangle.fRotateAngle, TSVector3.up) * offset;
            }
            else if (areaPivot == EAreaPivot.TopMiddle)
            {
                TSVector3 offset = new TSVector3(FP.Zero, FP.Zero, -(m_Rectangle.fHalfHeight + fRadius));
                m_Rectangle.Position = center + TSQuaternion.AngleAxis(m_Rectangle.fRotateAngle, TSVector3.up) * offset;
            }
        }

        protected override void Initialize(TSVector3 center, FP fRadius, FP fAngle, GeometryAreaInfoTemplate areaInfo)
        {
            m_Rectangle.fHeight = areaInfo.AreaRangeLong;
            m_Rectangle.fWidth = areaInfo.AreaRangeShort;
            m_Rectangle.fHalfHeight = m_Rectangle.fHeight * 0.5f;
            m_Rectangle.fHalfWidth = m_Rectangle.fWidth * FP.Half;
            m_Rectangle.fRotateAngle = fAngle + areaInfo.AreaRotateAngle;

            if (areaInfo.AreaPivot == EAreaPivot.Center)
            {
                m_Rectangle.Position = center;
            }
            else if (areaInfo.AreaPivot == EAreaPivot.BottomMiddle)
            {
                TSVector3 offset = new TSVector3(FP.Zero, FP.Zero, m_Rectangle.fHalfHeight + fRadius);
                m_Rectangle.Position = center + TSQuaternion.AngleAxis(m_Rectangle.fRotateAngle, TSVector3.up) * offset;
            }
            else if (areaInfo.AreaPivot == EAreaPivot.TopMiddle)
            {
                TSVector3 offset = new TSVector3(FP.Zero, FP.Zero, -(m_Rectangle.fHalfHeight + fRadius));
                m_Rectangle.Position = center + TSQuaternion.AngleAxis(m_Rectangle.fRotateAngle, TSVector3.up) * offset;
            }
            // The template's local offset is turned by the owner's yaw only, not by the area's
            // extra rotation, and added after the pivot placement.
            m_Rectangle.Position = m_Rectangle.Position + TSQuaternion.Euler(FP.Zero, fAngle, FP.Zero) * (areaInfo.CenterLocalOffset);
        }

        public override bool IsPointInArea(TSVector3 point)
        {
            TSVector3 diff = point - m_Rectangle.Position;
            diff.y = 0f;
            // Rotating by the negative yaw turns the flat offset into the rectangle's own frame.
            return m_Rectangle.IsPointInArea(TSQuaternion.AngleAxis(-m_Rectangle.fRotateAngle, TSVector3.up) * diff);
        }

        public override bool IsCircleInArea(TSVector3 point, float radius)
        {
            TSVector3 diff = point - m_Rectangle.Position;
            // diff has y zeroed and is reused for the corner distance below, so that distance
            // counts only x and z.
            diff.y = 0f;
            TSVector3 radPoint = TSQuaternion.AngleAxis(-m_Rectangle.fRotateAngle, TSVector3.up) * (point - m_Rectangle.Position);
            // Absolute values fold the point into one quadrant, since the rectangle is symmetric
            // about its centre.
            radPoint.x = TSMath.Abs(radPoint.x);
            radPoint.z = TSMath.Abs(radPoint.z);

            // Beyond the box widened by the radius on either axis there is no overlap. Beyond both
            // half sizes the point lies off a corner and overlaps only within the radius of it;
            // e.g. half sizes 2 and 3, radius 1, local point (2.6, 3.6) gives offsets 0.6 and 0.6,
            // squared length 0.72, so it overlaps.
            if (radPoint.x > m_Rectangle.fHalfWidth + radius || radPoint.z > m_Rectangle.fHalfHeight + radius)
            {
                return false;
            }
            else if (radPoint.x > m_Rectangle.fHalfWidth && radPoint.z > m_Rectangle.fHalfHeight)
            {
                diff.x = (radPoint.x - m_Rectangle.fHalfWidth);
                diff.z = (radPoint.z - m_Rectangle.fHalfHeight);
                if (diff.sqrMagnitude > radius * radius)
                {
                    return false;
                }
            }

            return true;
        }

        public override void DebugDrawArea()
        {
            base.DebugDrawArea();
            Graphics.DrawMesh(CreateAreaMesh().mesh, m_Rectangle.Position.ToVector(), TSQuaternion.Euler(FP.Zero, m_Rectangle.fRotateAngle, FP.Zero).ToQuaternion(), m_DebugMaterial, 0);
        }

        public override BaseMesh CreateAreaMesh()
        {
            return new RectMesh(m_Rectangle.fWidth.AsFloat(), m_Rectangle.fHeight.AsFloat());
        }

        public override TSVector3 GetAreaCenter()
        {
            return m_Rectangle.Position;
        }
    }
}
