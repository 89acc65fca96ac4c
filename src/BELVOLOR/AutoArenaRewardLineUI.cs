/*
 * Turns one AutoArenaRewardInfo into a scrolling-list row that shows a rank and its rewards.
 * AutoArenaPrizeLoopData wraps the info and reports a fixed row size. Refresh shows ranks 1 to 3
 * as sprites and any other rank as formatted text. It then clears the row's old reward items and
 * creates new pooled reward items under itemParent.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class AutoArenaPrizeLoopData : LoopScrollBaseData
    {
        public AutoArenaRewardInfo data;

        /// <summary>
        /// Every row reports the same size, 142, whatever its content.
        /// </summary>
        public override float GetSize()
        {
            return 142;
        }

        public AutoArenaPrizeLoopData(AutoArenaRewardInfo data)
        {
            this.data = data;
        }
    }

    public class AutoArenaRewardLineUI : LoopMonoBase
    {
        Image posIcon;
        Text posText;
        Transform itemParent;

        public static AutoArenaRewardLineUI Instance = new AutoArenaRewardLineUI();

        /// <summary>
        /// The row has no buttons, so no events are wired.
        /// </summary>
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
            AutoArenaRewardInfo info = (data as AutoArenaPrizeLoopData).data;

            // The row is reset to icon shown and text hidden before the branch, because a recycled
            // row may still be in text mode from a higher rank. Only the final else branch
            // switches back to text.
            posIcon.gameObject.SetActive(true);
            posText.gameObject.SetActive(false);
            if (info.OrderID == 1)
            {
                posIcon.sprite = UISpriteManager.Instance.GetSprite("Common", "1_number_1_1");
            }
            else if (info.OrderID == 2)
            {
                posIcon.sprite = UISpriteManager.Instance.GetSprite("Common", "1_number_1_2");
            }
            else if (info.OrderID == 3)
            {
                posIcon.sprite = UISpriteManager.Instance.GetSprite("Common", "1_number_1_3");
            }
            else
            {
                posIcon.gameObject.SetActive(false);
                posText.gameObject.SetActive(true);
                posText.text = LocalizationHelper.FormatString("Local_CS_JG_193", info.OrderID);
            }

            // Children left from the row's previous content go back to ObjectManager before new
            // items are created.
            for (int i = 0; i < itemParent.childCount; i++)
            {
                ObjectManager.Instance.ReleaseObject(itemParent.GetChild(i).gameObject);
            }
            List<CommonReward> showRewardList = new List<CommonReward>();

            // Exactly two rewards are built, one from each Type/ID/Value triple, and both are
            // added without any filtering.
            CommonReward item1 = CommonRewardHelper.SetCommonRewardFromData(info.RewardType1, info.RewardID1, info.RewardValue1);
            CommonReward item2 = CommonRewardHelper.SetCommonRewardFromData(info.RewardType2, info.RewardID2, info.RewardValue2);

           
            showRewardList.Add(item1);
            showRewardList.Add(item2);

            for (int i = 0; i < showRewardList.Count; i++)
            {
                GameObject itemObj = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", itemParent, 300);
                // Each pooled object gets a new CommonRewardItemUI wrapper. Its position is reset
                // to the origin and its scale to 1.
                CommonRewardItemUI uiControl = new CommonRewardItemUI();
                uiControl.SetTransform(itemObj);
                uiControl.RefreshUI(showRewardList[i]);
                uiControl.transform.localPosition = new Vector3(0, 0, 0);
                uiControl.transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }
}
