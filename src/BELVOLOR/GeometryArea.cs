/*
 * Base and factory for flat area tests on TrueSync fixed-point vectors. The CreateGeometryArea
 * overloads pick the shared singleton of RectangleArea, CircularArea or UnlimitedArea and run its
 * Initialize, so the returned object is reconfigured by the next creation of the same type and
 * should be queried before that. Subclasses override the containment tests, mesh creation and
 * centre; the base answers false, null and zero.
 */
using TrueSync;
using BELVOLOR;
using UnityEngine;

namespace BELVOLOR
{
    public class GeometryArea
    {
        protected Material m_DebugMaterial;
        /// <summary>
        /// The shape comes from areaInfo.AreaType; returns null when areaInfo is null or the type
        /// is none of the three.
        /// </summary>
        public static GeometryArea CreateGeometryArea(TSVector3 center, FP fRadius, FP fAngle, GeometryAreaInfoTemplate areaInfo)
        {
            GeometryArea geometryArea = null;
            if (areaInfo == null)
            {
                return geometryArea;
            }
            if (areaInfo.AreaType == EAreaType.Rectangle)
            {
                geometryArea = RectangleArea.Instance;
            }
            else if (areaInfo.AreaType == EAreaType.Circular)
            {
                geometryArea = CircularArea.Instance;
            }
            else if (areaInfo.AreaType == EAreaType.Unlimited)
            {
                geometryArea = UnlimitedArea.Instance;
            }
            if (geometryArea != null)
            {
                geometryArea.Initialize(center, fRadius, fAngle, areaInfo);
            }
            return geometryArea;
        }

        /// <summary>
        /// As above, but the shape comes from customAreaType while sizes and offsets still come
        /// from areaInfo.
        /// </summary>
        public static GeometryArea CreateGeometryArea(TSVector3 center, FP fRadius, FP fAngle, GeometryAreaInfoTemplate areaInfo, EAreaType customAreaType)
        {
            GeometryArea geometryArea = null;
            if (areaInfo == null)
            {
                return geometryArea;
            }
            if (customAreaType == EAreaType.Rectangle)
            {
                geometryArea = RectangleArea.Instance;
            }
            else if (customAreaType == EAreaType.Circular)
            {
                geometryArea = CircularArea.Instance;
            }
            else if (customAreaType == EAreaType.Unlimited)
            {
                geometryArea = UnlimitedArea.Instance;
            }
            if (geometryArea != null)
            {
                geometryArea.Initialize(center, fRadius, fAngle, areaInfo);
            }
            return geometryArea;
        }

        /// <summary>
        /// Takes sizes directly instead of a template, so there is no null check; the pivot
        /// defaults to Center and an unknown type returns null.
        /// </summary>
        public static GeometryArea CreateGeometryArea(TSVector3 center, FP fRadius, FP fAngle, EAreaType areaType, FP fAreaRangeShort, FP fAreaRangeLong, int nAreaRangeAngle, FP fAreaRotateAngle, EAreaPivot areaPivot = EAreaPivot.Center)
        {
            GeometryArea geometryArea = null;
            if (areaType == EAreaType.Rectangle)
            {
                geometryArea = RectangleArea.Instance;
            }
            else if (areaType == EAreaType.Circular)
            {
                geometryArea = CircularArea.Instance;
            }
            else if (areaType == EAreaType.Unlimited)
            {
                geometryArea = UnlimitedArea.Instance;
            }

            if (geometryArea != null)
            {
                geometryArea.Initialize(center, fRadius, fAngle, fAreaRangeShort, fAreaRangeLong, nAreaRangeAngle, fAreaRotateAngle, areaPivot);
            }

            return geometryArea;
        }

        protected virtual void Initialize(TSVector3 center, FP fRadius, FP fAngle, GeometryAreaInfoTemplate areaInfo)
        {

        }

        protected virtual void Initialize(TSVector3 center, FP fRadius, FP fAngle, FP fAreaRangeShort, FP fAreaRangeLong, int nAreaRangeAngle, FP fAreaRotateAngle, EAreaPivot areaPivot)
        {

        }

        /// <summary>
        /// The base area contains nothing, so both containment tests answer false.
        /// </summary>
        public virtual bool IsPointInArea(TSVector3 point)
        {
            return false;
        }

        public virtual bool IsCircleInArea(TSVector3 point, float radius)
        {
            return false;
        }

        /// <summary>
        /// Subclasses call this first so the debug material exists before drawing.
        /// </summary>
        public virtual void DebugDrawArea()
        {
            CheckMaterial();
        }

        public virtual BaseMesh CreateAreaMesh()
        {
            return null;
        }

        /// <summary>
        /// Creates the debug material from the Standard shader once and reuses it afterwards.
        /// </summary>
        protected void CheckMaterial()
        {
            if (m_DebugMaterial == null)
            {
                m_DebugMaterial = new Material(Shader.Find("Standard"));
            }
        }

        public virtual TSVector3 GetAreaCenter()
        {
            return TSVector3.zero;
        }
    }
}
