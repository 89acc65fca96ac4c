/*
 * Window data for the wish pool: a normal and an advanced page, each with its reward list,
 * free-refresh timer, refresh cost and draw prices. The source page defaults to 城堡 and the current
 * pool to Normal.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    public class WishPoolWindowData : MMLib.UI.UIBaseData
    {
        public WishPoolPageData normalWishPool;
        public WishPoolPageData advancedWishPool;
        public SourcePageEnum source = SourcePageEnum.城堡;
        public WishPoolType currentWishPoolType = WishPoolType.Normal;
    }

    public class WishPoolPageData
    {
        public List<WishPoolReward> rewardList = new List<WishPoolReward>();
        public int NextFreeRefreshSec;
        public int RefreshCost;
        public int BuyOncePrice = 1;
        public int BuyTencePrice = 8;
    }

    public class WishPoolReward
    {
        public CommonReward reward;
        /// <summary>
        /// Flag kept beside each pool reward; only this type is shown to store it.
        /// </summary>
        public bool CanGet;
    }
}
