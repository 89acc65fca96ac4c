/*
 * Plain data holder for one daily-change summon activity: its IDs, background texture,
 * description, remaining activity and round seconds, and single and ten-draw prices with their off
 * values.
 */
namespace BELVOLOR
{
    using System.Runtime.CompilerServices;

    public class DailyChangeSummonData
    {
        public int ActivityID;
        public int GroupID;
        public int bgTextureID;
        public string Describe;
        public long ActivityRemainSec;
        public long RoundRemainSec;
        public int OncePrice;
        public int OnceOff;
        public int TencePrice;
        public int TenceOff;
    }
}
