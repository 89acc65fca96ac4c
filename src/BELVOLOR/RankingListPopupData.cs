/*
 * Popup state for a ranking list: its type, a separate MyRankLine row, and the raw rows alongside
 * their loop-scroll wrappers.
 */
using System.Collections.Generic;
using MMLib.UI;

namespace BELVOLOR
{
    public class RankingListPopupData : UIBaseData
    {
        public RankingListType RankType;

        public CommonRankLineData MyRankLine;
        public List<CommonRankLineData> RankDataList = new List<CommonRankLineData>();
        public List<RankingListLoopData> loopData = new List<RankingListLoopData>();
    }
}
