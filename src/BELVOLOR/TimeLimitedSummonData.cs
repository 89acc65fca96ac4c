/*
 * Plain data holder for one time-limited summon: advanced ticket counts, activity ID and info,
 * remaining seconds, and single and ten-draw prices with their off values.
 */
namespace BELVOLOR
{
    using System.Runtime.CompilerServices;

    public class TimeLimitedSummonData
    {
        public int AdvTicketRemain;
        public int advSummonTicketNum;
        public int ActivityID;
        public TimeLimitedSummonActivityInfo SummonData;
        public long RemainSec;
        public int OncePrice;
        public int OnceOff;
        public int TencePrice;
        public int TenceOff;
    }
}
