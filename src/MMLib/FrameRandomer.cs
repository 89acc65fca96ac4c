using TrueSync;

namespace RandomMaker
{
    /// <summary>
    /// Random numbers for the battle logic. Every peer and every replay seeds it with the battle's
    /// seed, so all draw the same sequence; integer and fixed-point only.
    /// </summary>
    public static class FrameRandomer
    {
        private const int FractionSteps = 65536;

        private static XorShiftRandom _random = new XorShiftRandom();

        public static void InitState(int seed)
        {
            _random.InitState(seed);
        }

        /// <summary>
        /// min inclusive, max exclusive, e.g. FastRand(0, 100) gives 0..99.
        /// </summary>
        public static int FastRand(int min, int max)
        {
            return _random.Range(min, max);
        }

        /// <summary>
        /// From min up to max in steps of (max - min) / 65536, max excluded.
        /// </summary>
        public static FP FastRand(FP min, FP max)
        {
            FP fraction = (FP)_random.Range(0, FractionSteps) / FractionSteps;
            return min + (max - min) * fraction;
        }

        /// <summary>
        /// Each axis drawn on its own, x first.
        /// </summary>
        public static TSVector3 FastRand(TSVector3 min, TSVector3 max)
        {
            FP x = FastRand(min.x, max.x);
            FP y = FastRand(min.y, max.y);
            FP z = FastRand(min.z, max.z);
            return new TSVector3(x, y, z);
        }
    }
}
