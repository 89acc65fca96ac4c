/*
 * Row data for the rank list: a rank line that may be null, a prize line and a power threshold,
 * wrapped for the loop scroll list with a fixed row size of 58.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UISingleRankItemData
    {
        public CommonRankLineData rankData;
        public CommonPrizeLineData rewardData;      
        public int limitPower;
    }
    public class UISingleRankItemLoopData : LoopScrollBaseData
    {
        public UISingleRankItemData itemData;

        public UISingleRankItemLoopData(UISingleRankItemData myItemData)
        {
            itemData = myItemData;
        }

        public override float GetSize()
        {
            return 58;
        }
    }
}
