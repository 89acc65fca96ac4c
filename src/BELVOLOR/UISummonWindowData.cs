/*
 * Holds the state handed to the summon window: summon points, friend-coin and ticket balances,
 * source page, current page ID, per-summon-type costs, time-limited entries and the daily-change
 * entry. source defaults to SourcePageEnum.城堡, and both collections start empty.
 */
namespace BELVOLOR
{
    using MMLib.UI;
    using System.Collections.Generic;

    public class UISummonWindowData : UIBaseData
    {
        public int SummonPoint;
        public int FriendCoinRemain;
        public int AdvanTicketRemain;
        public SourcePageEnum source = SourcePageEnum.城堡;
        public int CurrentPageID;
        public Dictionary<UISummonType, int> SummonCost = new Dictionary<UISummonType, int>();
        public int TimeLimitedSummonCount;
        public List<TimeLimitedSummonData> TimeLimitedSummonDataList = new List<TimeLimitedSummonData>();
        public int DailyChangeSummonCount;
        public DailyChangeSummonData DailyChangeSummonData;
        public bool isNewHeroExtraShow;
        public int timeRemain;
    }
}
