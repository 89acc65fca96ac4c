/*
 * Holds what a hero rebirth popup receives: the hero, a cost amount, a cost item ID and a reward
 * list that starts out empty.
 */
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class UIHeroRebirthPopupData : UIBaseData
    {
        public HeroInfo hero;
        public int rebirthCost;
        public int rebirthCostItemId;
        public List<CommonReward> rewardList = new List<CommonReward>();
    }
}
