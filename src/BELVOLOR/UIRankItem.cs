/*
 * Defines a rank-list row for a looping scroll view. UIRankItemLoopData wraps one
 * CommonRankLineData and reports a fixed row size of 58. One shared UIRankItem.Instance serves
 * every row. For each recycled cell, the scroll view's handler calls ReloadContent on that cell's
 * transform, then InitButtonEvents, then Refresh. The widget fields point at whichever cell was
 * bound last.
 */
using System;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    [Serializable]
    public class UIRankItemLoopData : LoopScrollBaseData
    {
        public CommonRankLineData itemData;

        public UIRankItemLoopData(CommonRankLineData myItemData)
        {
            itemData = myItemData;
        }

        public override float GetSize()
        {
            return 58;
        }
    }

    public class UIRankItem : LoopMonoBase
    {
        /// <summary>
        /// Shared by all cells. Its fields are rebound per cell, so the three calls must run in
        /// order for the same cell.
        /// </summary>
        public static UIRankItem Instance = new UIRankItem();

        private Image _rankIdIcon;
        private Text _rankId;
        private Image _bg;
        private Text _name;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            UIRankItemLoopData totalItemData = data[index] as UIRankItemLoopData;
            var itemData = totalItemData.itemData;

            // The handler captures this row's entry. Clicking the row background requests that
            // user's detail, and rebinding a recycled cell replaces the handler.
            UIEventListener.Get(_bg.gameObject).OnClick = (a, b) =>
            {
                CS2GSHandler.ReqRankUserDetail(itemData.UserID);
            };
        }

        public override void ReloadContent(Transform trans)
        {
            _rankIdIcon = UIUtil.FindComponent<Image>(trans, "rankIdIcon");
            _rankId = UIUtil.FindComponent<Text>(trans, "rankId");
            _name = UIUtil.FindComponent<Text>(trans, "name");
            _bg = UIUtil.FindComponent<Image>(trans, "");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            UIRankItemLoopData totalItemData = data as UIRankItemLoopData;
            var itemData = totalItemData.itemData;

            // Both rank widgets are hidden first so a reused cell shows only the one chosen below.
            _rankIdIcon.gameObject.SetActive(false);
            _rankId.gameObject.SetActive(false);

            setBg(itemData.Rank);

            // Ranks below 4 get an icon sprite, for example rank 2 becomes "1_number_1_2". Rank 5
            // is shown as the text "5".
            if (itemData.Rank < 4)
            {
                _rankIdIcon.gameObject.SetActive(true);
                _rankIdIcon.sprite = getRankIdIcon(itemData.Rank);
            }
            else
            {
                _rankId.gameObject.SetActive(true);
                _rankId.text = itemData.Rank.ToString();
            }

            _name.text = itemData.Name;
        }

        Sprite getRankIdIcon(int rankId)
        {
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_" + rankId);
        }

        void setBg(int rankId)
        {
            // Even and odd ranks get different backgrounds, so adjacent rows alternate.
            if (rankId % 2 == 0)
            {
                _bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "2.5_7_3");
            }
            else
            {
                _bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "2.5_7_2");
            }
        }
    }
}
