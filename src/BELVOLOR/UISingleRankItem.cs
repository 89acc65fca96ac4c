/*
 * Fills one row of a ranking list. A single static Instance is shared by all rows. ReloadContent
 * rebinds its fields to a given cell, and Refresh then writes the name and score or the power
 * limit, the rank badge, the background and the rewards from a UISingleRankItemLoopData. The two
 * calls must happen in that order for each cell.
 */
using System;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace BELVOLOR
{
    public class UISingleRankItem:LoopMonoBase
    {
        /// <summary>
        /// Shared by every row; its fields point at whichever cell was last passed to
        /// ReloadContent.
        /// </summary>
        public static UISingleRankItem Instance = new UISingleRankItem();
        
        private Image _rankIdIcon;
        private Text _rankId;
        private Image _bg;
        private Text _name;
        private Text _power;
        private Text _powerLimit;

        private Transform _rewardListPanel;
        private UIRankReward[] _rewardList;
        
        
        
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            var userRank = (data[index] as UISingleRankItemLoopData).itemData;
        }
        
        public override void ReloadContent(Transform trans)
        {
            _rankIdIcon = UIUtil.FindComponent<Image>(trans, "rankIdIcon");
            _rankId = UIUtil.FindComponent<Text>(trans, "rankId");
            _bg = UIUtil.FindComponent<Image>(trans, "");
            _name = UIUtil.FindComponent<Text>(trans, "name");
            _power = UIUtil.FindComponent<Text>(trans, "power");
            _powerLimit = UIUtil.FindComponent<Text>(trans, "powerLimit");

            _rewardListPanel = UIUtil.FindComponent<Transform>(trans, "rewardList");
            _rewardList = UIUtil.SetComponentsInChildren<UIRankReward>(_rewardListPanel);
        }
        
        public override void Refresh(LoopScrollBaseData data)
        {
            var item = (data as UISingleRankItemLoopData).itemData;
            var rank = item.rankData;
            var reward = item.rewardData;

            // Everything is reset first because cells are reused for different rows.
            _rankIdIcon.gameObject.SetActive(false);
            _rankId.gameObject.SetActive(false);
            _name.text = "";
            _power.text = "";
            _powerLimit.text = "";
            // A row with rank data shows name and score; without it, a positive limitPower shows
            // the threshold text, and otherwise the row stays blank.
            if(rank!=null)
            {
                _name.text = rank.Name;
                _power.text = rank.Score.ToString();
            }
            else if (item.limitPower > 0)
            {
                _powerLimit.text = LocalizationHelper.FormatString("Local_CS_ZYY_198", item.limitPower);
                _power.text = "";
            }
            
            setBg(reward.RankFrom);
            // Ranks below 4 get a sprite badge, e.g. rank 2 uses sprite 1_number_2_2; rank 4 and
            // above shows the number as text.
            if (reward.RankFrom < 4)
            {
                _rankIdIcon.gameObject.SetActive(true);
                _rankIdIcon.sprite = getRankIdIcon(reward.RankFrom);
            }
            else
            {
                _rankId.gameObject.SetActive(true);
                _rankId.text = reward.RankFrom.ToString();
            }

            for (var j = 0; j < _rewardList.Length; j++)
            {
                _rewardList[j].gameObject.SetActive(false);;
            }
            
            // Rewards beyond the slot count are not shown: 3 slots with 5 rewards show the first
            // 3.
            for (var j = 0; j < reward.RewardList.Count; j++)
            {
                if(j<_rewardList.Length)
                {
                    _rewardList[j].gameObject.SetActive(true);;
                    _rewardList[j].RefreshUI(reward.RewardList[j]);
                }
            }
        }

        private Sprite getRankIdIcon(int rankId)
        {
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_2_" + rankId);
        }

        private void setBg(int rankId)
        {
            // Even and odd ranks alternate between two background sprites.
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
