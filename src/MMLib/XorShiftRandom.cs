namespace RandomMaker
{
    /// <summary>
    /// xorshift32 sequence: the same seed always gives the same numbers, on every machine.
    /// </summary>
    internal class XorShiftRandom
    {
        private const uint DefaultState = 2463534242;

        private uint _state = DefaultState;

        /// <summary>
        /// Seed 0 would stall the sequence at zero, so it starts from the default state instead.
        /// </summary>
        public void InitState(int seed)
        {
            _state = seed == 0 ? DefaultState : (uint)seed;
        }

        public uint Next()
        {
            uint x = _state;
            x ^= x << 13;
            x ^= x >> 17;
            x ^= x << 5;
            _state = x;
            return x;
        }

        /// <summary>
        /// min inclusive, max exclusive; gives min when max is not above it.
        /// </summary>
        public int Range(int min, int max)
        {
            if (max <= min)
            {
                return min;
            }
            return (int)(min + (long)(Next() % (ulong)((long)max - min)));
        }
    }
}
