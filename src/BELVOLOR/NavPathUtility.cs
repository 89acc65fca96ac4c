/*
 * Horizontal distance helpers: y is zeroed before taking the magnitude, so (3,5,4) yields 5.
 */
using TrueSync;

namespace BELVOLOR
{
    public static class NavPathUtility
    {
        public static FP XZDistance(TSVector3 distance)
        {
            distance.y = FP.Zero;
            return distance.magnitude;
        }

        public static FP XZDistance(TSVector3 a, TSVector3 b)
        {
            return XZDistance(a - b);
        }
    }
}
