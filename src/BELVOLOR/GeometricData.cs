/*
 * Fixed-point shape descriptions using TrueSync types. A rectangle is given by its half extents,
 * position and forward direction. A circular sector is given by inner and outer radii, angles,
 * position and forward direction.
 */
namespace BELVOLOR
{
    public struct Rect
    {
        public TrueSync.FP fHalfWith;
        public TrueSync.FP fHalfHeight;
        public TrueSync.TSVector3 Position;
        public TrueSync.TSVector3 Forward;
    }
    public struct Circular
    {
        public TrueSync.FP fRadiusOuter;
        public TrueSync.FP fRadiusInner;
        public int nRangeAngle;
        public TrueSync.FP fRotateAngle;
        public TrueSync.TSVector3 Position;
        public TrueSync.TSVector3 Forward;
        public TrueSync.FP fHalfRangeAngle;
    }

}
