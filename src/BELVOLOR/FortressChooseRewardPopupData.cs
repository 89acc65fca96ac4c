/*
 * Carries the data for the fortress reward popup: a coin amount plus an ordered list of reward
 * entries, each giving its index, reward type and detail id.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using MMLib;
using MMLib.UI;
namespace BELVOLOR
{
    public class FortressChooseRewardItemData
    {
        public int RewardIndex;
        public FortressRewardType RewardType;
        public int RewardDetailId;
    }
    public class FortressChooseRewardPopupData : UIBaseData
    {
        public int RewardCoinNum;
        public List<FortressChooseRewardItemData> RewardList = new List<FortressChooseRewardItemData>();
    }
}
