/*
 * Plain data passed between the shop windows and slots: the buy event payload, one ShopPageData
 * per shop page held by ShopWindowData, and the per-slot ShopItemData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    #region Data
    public class BuyShopItemEventArgs : MMMessageEventArgs {

        public ShopItemData itemData;

        /// <summary>
        /// msgId goes to the base unchanged. ShopItemUI always passes 18.
        /// </summary>
        public BuyShopItemEventArgs(int msgId, ShopItemData data) : base(msgId,"UI2UI") {
            this.itemData = data;
        }
    }
    public class ShopWindowData :UIBaseData
    {
        public ShopPageEnum currentPage;
        public SourcePageEnum source = SourcePageEnum.城堡;
        public ShopPageData commonShopData = new ShopPageData();
        public ShopPageData altarShopData = new ShopPageData();
        public ShopPageData arenaShopData = new ShopPageData();
        public ShopPageData wishShopData = new ShopPageData();
        public ShopPageData guildShopData = new ShopPageData();
    }

    public class ShopPageData
    {
        //货币-都是公用了一个
        public int currentCoin;
        //刷新时间
        public int nextRefreshSec;
        //刷新消耗
        public int refreshCost;
        //道具list
        public List<ShopItemData> itemData = new List<ShopItemData>();

        public ShopPageData()
        {
            itemData = new List<ShopItemData>();
            currentCoin = 0;
            nextRefreshSec = 0;
            refreshCost = 0;
        }
    }

    public class ShopItemData
    {
        public int PostionID;//格子
        public CommonReward reward;
        public int price;
        public ShopPageEnum belongPage;
        /// <summary>
        /// ShopItemUI shows this value only in the common-shop tag and hides the tag when it is
        /// above 20. The sold-out mask depends on remainNum, not on this field.
        /// </summary>
        public int refreshLimitNum;//一生 > 20为永久限购20以下为次数限购 <= 0 为不限购
        public int remainNum;
        public CoinEnum coinType;
        public int Discount;
    }

    public class ShopItemDataComparer : IComparer<ShopItemData>
    {
        /// <summary>
        /// Orders slots by ascending PostionID, for example 3 before 7. Both arguments must be
        /// non-null, because a null one throws on the field access.
        /// </summary>
        public int Compare(ShopItemData a, ShopItemData b)
        {
            return a.PostionID.CompareTo(b.PostionID);
        }
    }
    #endregion
}
