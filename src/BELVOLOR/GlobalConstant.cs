/*
 * Shared list capacity presets (10, 15, 30, 100) and True and False as the ints 1 and 0.
 */
namespace BELVOLOR
{
    public static class GlobalConstant
    {
        public const int ListDefaultCapacity = 15;
        public const int ListMinCapcity = 10;
        public const int ListMedianCapcity = 30;
        public const int ListBigCapcity = 100;
        public const int True = 1;
        public const int False = 0;
    }
}
