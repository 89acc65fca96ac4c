/*
 * Row data for a gold redemption entry, copied from a server RedeemGoldData together with its
 * index; the empty constructor leaves every field at its default.
 */
using Gamelogic;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class UIGoldGetItemData
    {
        public int index;
        public int goldNum;
        public int cost;
        public bool isGet;

        public UIGoldGetItemData()
        {
        }

        public UIGoldGetItemData(int index, ResGetRedeemGoldPageData.Types.RedeemGoldData data)
        {
            this.index = index;
            this.goldNum = data.GetGold;
            this.cost = data.Cost;
            this.isGet = data.IsComplete;
        }
    }
}
