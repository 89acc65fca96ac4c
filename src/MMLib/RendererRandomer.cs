namespace RandomMaker
{
    /// <summary>
    /// Random numbers for what is only shown, kept apart from FrameRandomer so that drawing them
    /// never changes the battle's sequence.
    /// </summary>
    public static class RendererRandomer
    {
        private static XorShiftRandom _random = new XorShiftRandom();

        public static void InitState(int seed)
        {
            _random.InitState(seed);
        }

        /// <summary>
        /// min inclusive, max exclusive.
        /// </summary>
        public static int FastRand(int min, int max)
        {
            return _random.Range(min, max);
        }
    }
}
