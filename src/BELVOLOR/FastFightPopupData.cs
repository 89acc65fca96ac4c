/*
 * Plain data holder for a fast-fight popup window, holding counts, a price and reward lists, with
 * no behavior.
 */
using System.Collections.Generic;
using MMLib.UI;

namespace BELVOLOR
{
    public class FastFightPopupData : UIBaseData
    {
        public int remainFightCount;
        public bool isVIP;
        public int currentRefreshPrice;
        public List<CommonReward> _rewardList;
        public List<UIStageRewardLoopData> _loopData = new List<UIStageRewardLoopData>();

    }
}
