/*
 * Defines a reward-tier row for a looping scroll view. UIRewardRankItemLoopData wraps one
 * CommonPrizeLineData at a fixed size of 58. One shared static Instance serves every cell and is
 * rebound by ReloadContent before each Refresh. Refresh shows the tier's starting rank, sets an
 * alternating background and fills as many reward slots as the cell has.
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
    public class UIRewardRankItemLoopData : LoopScrollBaseData
    {
        public CommonPrizeLineData itemData;

        public UIRewardRankItemLoopData(CommonPrizeLineData myItemData)
        {
            itemData = myItemData;
        }

        public override float GetSize()
        {
            return 58;
        }
    }

    public class UIRewardRankItem : LoopMonoBase
    {
        /// <summary>
        /// Shared by all cells, so its fields always refer to the cell bound last.
        /// </summary>
        public static UIRewardRankItem Instance = new UIRewardRankItem();

        private Image _rankIdIcon;
        private Text _rankId;
        private Image _bg;
        private Transform _rewardListPanel;
        private UIRankReward[] _rewardList;

        /// <summary>
        /// Registers no click handler for reward rows.
        /// </summary>
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            UIRewardRankItemLoopData totalItemData = data[index] as UIRewardRankItemLoopData;
            var itemData = totalItemData.itemData;
        }

        public override void ReloadContent(Transform trans)
        {
            _rankIdIcon = UIUtil.FindComponent<Image>(trans, "rankIdIcon");
            _rankId = UIUtil.FindComponent<Text>(trans, "rankId");
            _bg = UIUtil.FindComponent<Image>(trans, "");
            _rewardListPanel = UIUtil.FindComponent<Transform>(trans, "rewardList");
            // Reward slots are collected again on each rebind because each recycled cell has its
            // own slots.
            _rewardList = UIUtil.SetComponentsInChildren<UIRankReward>(_rewardListPanel);
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            UIRewardRankItemLoopData totalItemData = data as UIRewardRankItemLoopData;
            var itemData = totalItemData.itemData;

            _rankIdIcon.gameObject.SetActive(false);
            _rankId.gameObject.SetActive(false);

            setBg(itemData.RankFrom);

            // Ranks 1 to 3 use a separate icon set from UIRankItem, for example "1_number_2_3".
            // Rank 4 and up is shown as text.
            if (itemData.RankFrom < 4)
            {
                _rankIdIcon.gameObject.SetActive(true);
                _rankIdIcon.sprite = getRankIdIcon(itemData.RankFrom);
            }
            else
            {
                _rankId.gameObject.SetActive(true);
                _rankId.text = itemData.RankFrom.ToString();
            }

            // Every slot is hidden first, then the first rewards are shown in order. With 3 slots
            // and 5 rewards, only the first 3 appear.
            for (int i = 0; i < _rewardList.Length; i++)
            {
                _rewardList[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < itemData.RewardList.Count; i++)
            {
                if (i < _rewardList.Length)
                {
                    _rewardList[i].gameObject.SetActive(true);
                    _rewardList[i].RefreshUI(itemData.RewardList[i]);
                }
                
            }
            
        }

        Sprite getRankIdIcon(int rankId)
        {
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_2_" + rankId);
        }
        
        void setBg(int rankId)
        {
            // Even and odd starting ranks alternate backgrounds, matching UIRankItem.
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
