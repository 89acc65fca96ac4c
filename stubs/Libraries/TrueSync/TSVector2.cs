// Stand-in for TrueSync's TSVector2: a 2-D vector of FP (fixed-point, deterministic).
namespace TrueSync
{
    public struct TSVector2
    {
        public FP x;
        public FP y;

        public TSVector2(FP x, FP y)
        {
            this.x = x;
            this.y = y;
        }

        public static TSVector2 operator +(TSVector2 a, TSVector2 b)
        {
            return new TSVector2(a.x + b.x, a.y + b.y);
        }

        public static TSVector2 operator -(TSVector2 a, TSVector2 b)
        {
            return new TSVector2(a.x - b.x, a.y - b.y);
        }

        public static TSVector2 operator /(TSVector2 a, FP d)
        {
            return new TSVector2(a.x / d, a.y / d);
        }

        public override string ToString()
        {
            return string.Format("({0:F1}, {1:F1})", x.AsFloat(), y.AsFloat());
        }
    }
}
