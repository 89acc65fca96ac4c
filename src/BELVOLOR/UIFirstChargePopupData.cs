/*
 * Plain data for UIFirstChargePopup. The popup data holds the tab choice, a finished flag, the
 * total charge number and one page per tab. Each page holds the chosen day tag, the next reward
 * index, a claimed-today flag and three reward lists, one per day tag.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    public class FirstChargePopupData: MMLib.UI.UIBaseData
    {
        public bool IsFirstChargeFinished;
        public FirstChargeActivityPageData FirstChargeActivityData;
        public FirstChargeActivityPageData TotalChargeActivityData;

        public int TotalChargeNum;

        public FirstChargePageType CurrentType;

    }

    public class FirstChargeActivityPageData
    {
        /// <summary>
        /// Starts at 1, so a newly created page shows day one.
        /// </summary>
        public int CurrentTagID = 1;
        public int nextRewardIndex;
        public List<CommonReward> RewardListDay1 = new List<CommonReward>();
        public List<CommonReward> RewardListDay2 = new List<CommonReward>();
        public List<CommonReward> RewardListDay3 = new List<CommonReward>();

        public bool isTodayGot;
    }
}
