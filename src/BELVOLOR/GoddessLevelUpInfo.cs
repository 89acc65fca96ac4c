/*
 * Copies one GoddessLevelUpData row, mapping its levelLimit, ConsumeGold, ConsumeDetailID and
 * ConsumeAmount to Level, GoldCost, ItemCostId and ItemCostNum, plus the star count needed.
 */
using UnityEngine;
//女神的升级信息


namespace BELVOLOR
{
    public class GoddessLevelUpInfo
    {
        public int Level;
        public int GoldCost;
        public int ItemCostId;
        public int ItemCostNum;


        public int StarNumNeed;

        public GoddessLevelUpInfo(GoddessLevelUpData gData)
        {
            Level = gData.levelLimit;
            GoldCost = gData.ConsumeGold;
            ItemCostId = gData.ConsumeDetailID;
            ItemCostNum = gData.ConsumeAmount;
            StarNumNeed = gData.StarNumNeed;
        }
    }
}
