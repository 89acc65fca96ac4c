/*
 * Defines a prize tier (a rank range with its rewards), a comparer by starting rank, and the row
 * view that shows one tier. Refresh picks a dedicated icon for single ranks 1, 2 and 3 and text
 * for every other tier, then replaces the row's reward items with fresh ones for the tier's
 * rewards. A single shared row instance is rebound to each row by ReloadContent before Refresh.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// RankFrom and RankTo are inclusive ends; equal values mean a single rank.
    /// </summary>
    public class CommonPrizeLineData
    {
        public int RankFrom;
        public int RankTo;
        public List<CommonReward> RewardList = new List<CommonReward>();

        /// <summary>
        /// Sorts nulls first, then by ascending RankFrom; ties on RankFrom keep no defined order.
        /// </summary>
        public class prizeComparer : IComparer<CommonPrizeLineData>
        {
            public int Compare(CommonPrizeLineData x, CommonPrizeLineData y)
            {
                if (x == null && y == null)
                {
                    return 0;
                }
                if (x == null)
                {
                    return -1;
                }
                if (y == null)
                {
                    return 1;
                }

                return x.RankFrom.CompareTo(y.RankFrom);
            }
        }
    }


    public class ArenaPrizeLinePrefabUI : LoopMonoBase
    {
        public static ArenaPrizeLinePrefabUI Instance = new ArenaPrizeLinePrefabUI();

        private Image posIcon;
        private Text posText;
        private Transform itemParent;


        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            
        }

        public override void ReloadContent(Transform transform)
        {
            posIcon = UIUtil.FindComponent<Image>(transform, "posIcon");
            posText = UIUtil.FindComponent<Text>(transform, "posLabel");
            itemParent = UIUtil.FindComponent<Transform>(transform, "itemParent");
        } 

        public override void Refresh(LoopScrollBaseData data)
        {
            var prizeLine = (data as ArenaPrizeLoopData).data;
            // The icon is shown by default and the text hidden; only the fallback branch flips
            // them.
            posIcon.gameObject.SetActive(true);
            posText.gameObject.SetActive(false);            
            // Only a tier of exactly one rank among the top three gets an icon; a range like 1 to
            // 3 falls through to text.
            if (prizeLine.RankFrom == 1&&prizeLine.RankTo == 1)
            {
                posIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_1");
            }
            else if(prizeLine.RankFrom == 2 && prizeLine.RankTo == 2)
            {
                posIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_2");
            }
            else if (prizeLine.RankFrom == 3 && prizeLine.RankTo == 3)
            {
                posIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_3");
            }
            else
            {
                posIcon.gameObject.SetActive(false);
                posText.gameObject.SetActive(true);

                // A range shows as "from-to", for example 4 and 10 give "4-10"; a single rank
                // shows just its number.
                if (prizeLine.RankFrom != prizeLine.RankTo)
                {
                    posText.text = string.Format("{0}-{1}", prizeLine.RankFrom, prizeLine.RankTo);
                }
                else
                {
                    posText.text = prizeLine.RankFrom.ToString();
                }
                
            }

            // Earlier reward items go back to the object manager before new ones are made, because
            // a reused row still holds the previous tier's items.
            for (int i = 0; i < itemParent.childCount; i++)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(itemParent.GetChild(i).gameObject);
            }
            for (int i = 0; i < prizeLine.RewardList.Count; i++)
            {
                // One reward item prefab is created under itemParent per reward, in list order.
                GameObject obj = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", itemParent, 300);
                CommonRewardItemUI rewardItem = new CommonRewardItemUI();
                rewardItem.SetTransform(obj);
                rewardItem.RefreshUI(prizeLine.RewardList[i]);
                // Position and scale are reset so each item sits as laid out by its parent.
                rewardItem.transform.localPosition = new Vector3(0, 0, 0);
                rewardItem.transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }
}
