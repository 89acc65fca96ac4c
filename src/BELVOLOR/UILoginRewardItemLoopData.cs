/*
 * Entry types for the sign-in list: each loop entry wraps one day's reward data together with the
 * effect object that all entries share.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UILoginRewardItemLoopData : LoopScrollBaseData
    {
        public UILoginRewardItemData itemData;
        public GameObject effect;
        public UILoginRewardItemLoopData(UILoginRewardItemData myItemData, GameObject myEffect)
        {
            this.itemData = myItemData;
            this.effect = myEffect;
        }
    }

    public class UILoginRewardItemData
    {
        public int dataId;
        public bool isToday;
        public LoginRewardItemStatus status;
        public CommonReward reward;
    }
}
