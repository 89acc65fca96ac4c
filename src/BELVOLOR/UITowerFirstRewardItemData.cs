/*
 * Data for one row of the tower first-reward list, plus a loop-scroll wrapper that reports a fixed
 * row size of 146.
 */
using System.Collections.Generic;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UITowerFirstRewardItemData
    {
        public CommonRankLineData rankData;
        public List<CommonReward> rewardList;
        /// <summary>
        /// Flag that marks the row as empty.
        /// </summary>
        public bool isEmpty;
        public int floorId;
    }

    public class UITowerFirstRewardItemLoopData : LoopScrollBaseData
    {
        public UITowerFirstRewardItemData rankData;

        public UITowerFirstRewardItemLoopData(UITowerFirstRewardItemData itemData)
        {
            rankData = itemData;
        }

        public override float GetSize()
        {
            // Every row reports the same 146 size, so the scroll view lays rows out evenly.
            float num = 146f;
            return num;
        }
    }
}
