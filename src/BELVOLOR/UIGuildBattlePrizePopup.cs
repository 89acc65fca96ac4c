/*
 * Shows guild battle rewards for a chosen rank tier. A top row holds the round rewards, and a
 * scroll holds season or playoff placement rewards. GuildBattlePrizePopupData carries the selected
 * tab (season by default) and rank (1 by default). The tab images, the PressGuildBattleRankItem
 * message and Open all change or supply this state and then call RefreshUI. RefreshUI redraws the
 * tabs, the rank arrows and the round rewards, then rebuilds the scroll from GuildManager's config
 * lists.
 */
using System;
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class GuildBattlePrizePopupData : UIBaseData
    {
        public bool isInSeasonPage = true;
        public int CurrentRankID = 1;

        /// <summary>
        /// Cleared and refilled on every scroll rebuild.
        /// </summary>
        public List<ArenaPrizeLoopData> loopList = new List<ArenaPrizeLoopData>();
    }

    [UIWindow("GuildBattleWindow/GuildBattlePrizePopup", UIWindowType.Popup, 900, false)]
    public class UIGuildBattlePrizePopup : UIBaseWindow
    {
        /// <summary>
        /// Pool of round reward items kept across refreshes; entries are reused and unused ones
        /// hidden instead of being destroyed.
        /// </summary>
        private List<CommonRewardItemUI> roundRewardItems = new List<CommonRewardItemUI>();

        private GameObject _closeButton;
        private LoopScrollRect _prizeScroll;
        private Transform _itemParent;
        private Image _seasonTag;
        private Image _playoffTag;
        private Image _rankBar;

        private GuildBarRankItem[] rankItem;

        private GuildBattlePrizePopupData _uiData;

        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _prizeScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/content/prizeScroll");
            _itemParent = UIUtil.FindComponent<Transform>(transform, "bg/content/roundPrizeLine/itemParent");
            _seasonTag = UIUtil.FindComponent<Image>(transform, "bg/seasonTag");
            _playoffTag = UIUtil.FindComponent<Image>(transform, "bg/playoffTag");
            _rankBar = UIUtil.FindComponent<Image>(transform, "bg/rankBar");

            // Rank items are taken from the rank bar's children and numbered 1..n in child order;
            // for example the third child gets rank 3.
            rankItem = UIUtil.SetComponentsInChildren<GuildBarRankItem>(_rankBar.transform);

            for (int i = 0; i < rankItem.Length; i++)
            {
                rankItem[i].SetRank(i + 1);
            }

            // A tab click only redraws when it actually switches; clicking the tab that is already
            // active returns early.
            UIEventListener.Get(_seasonTag.gameObject).OnClick = (a, b) =>
            {
                if (_uiData.isInSeasonPage)
                    return;

                _uiData.isInSeasonPage = true;
                RefreshUI();
            };

            UIEventListener.Get(_playoffTag.gameObject).OnClick = (a, b) =>
            {
                if (!_uiData.isInSeasonPage)
                    return;

                _uiData.isInSeasonPage = false;
                RefreshUI();
            };
        }

        protected override void Init()
        {
            base.Init();

            UIEventListener.Get(_closeButton.gameObject).OnClick = On_closeButton_Click;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as GuildBattlePrizePopupData;
            RefreshUI();
            // Needs a UITweenAnimationController on the same object to play the opening animation.
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        private void RefreshUI()
        {
            // The selected tab takes the "1_8_5_2" sprite and the other tab takes "1_8_5_1".
            if (_uiData.isInSeasonPage)
            {
                _seasonTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_5_2");
                _playoffTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_5_1");
            }
            else
            {
                _seasonTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_5_1");
                _playoffTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_5_2");
            }
            
            // Only the rank item whose RankID equals CurrentRankID shows its arrow.
            foreach (var item in rankItem)
            {
                if (item.RankID == _uiData.CurrentRankID)
                {
                    item.SetArrow(true);
                }
                else
                {
                    item.SetArrow(false);
                }
            }

            // Looks up the round reward entry whose RankEnum equals the selected rank; the
            // following lines read its fields, so the config needs an entry for every selectable
            // rank.
            GuildBattleRoundRewardInfo rewardConfig = HUSingleton<GuildManager>.Instance.GuildBattleRoundRewardInfoList.Find(t => (t.RankEnum == _uiData.CurrentRankID));
            CommonReward reward1 =CommonRewardHelper.SetCommonRewardFromData(rewardConfig.RewardType1, rewardConfig.RewardID1, rewardConfig.RewardValue1);
            CommonReward reward2 =CommonRewardHelper.SetCommonRewardFromData( rewardConfig.RewardType2, rewardConfig.RewardID2, rewardConfig.RewardValue2);
            CommonReward reward3 =CommonRewardHelper.SetCommonRewardFromData(rewardConfig.RewardType3, rewardConfig.RewardID3, rewardConfig.RewardValue3);
            // The first two rewards are added unconditionally, and the third only when
            // SetCommonRewardFromData returns non-null, so the row holds two or three entries.
            List < CommonReward > rewards = new List<CommonReward>();
            rewards.Add(reward1);
            rewards.Add(reward2);
            if (reward3 != null)
                rewards.Add(reward3);

            // All pooled items are hidden first and then reshown as needed; for example with three
            // pooled items and two rewards, the third stays hidden.
            for (int i = 0; i < roundRewardItems.Count; i++)
            {
                roundRewardItems[i].gameObject.SetActive(false);
            }

            for (int i = 0; i < rewards.Count; i++)
            {
                if (i < roundRewardItems.Count)
                {
                    roundRewardItems[i].gameObject.SetActive(true);
                    roundRewardItems[i].RefreshUI(rewards[i]);
                }
                else
                {
                    // The pool grows by one new item whenever there are more rewards than pooled
                    // items.
                    GameObject tempObj = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", _itemParent, 300f);
                    CommonRewardItemUI rewardItemUI = new CommonRewardItemUI();
                    rewardItemUI.SetTransform(tempObj);
                    rewardItemUI.RefreshUI(rewards[i]);
                    rewardItemUI.transform.localPosition = new Vector3(0, 0, 0);
                    rewardItemUI.transform.localScale = new Vector3(1, 1, 1);
                    roundRewardItems.Add(rewardItemUI);
                }
            }

            RefreshScroll();
        }

        /// <summary>
        /// Rebuilds the placement reward scroll for the selected rank and tab from scratch.
        /// </summary>
        private void RefreshScroll()
        {
            _prizeScroll.ClearCells();
            _uiData.loopList.Clear();
            List<CommonPrizeLineData> cml = new List<CommonPrizeLineData>();
            // The season tab filters on BattleType 1 and the playoff tab on BattleType 2.
            var type = 2;
            if (_uiData.isInSeasonPage)
            {
                type = 1;
            }
            // Rows must match both the selected rank and the tab's battle type.
            List<GuildBattleSeasonRewardInfo> MyList = HUSingleton<GuildManager>.Instance.GuildBattleSeasonRewardInfoList.FindAll(t => ((t.RankEnum == _uiData.CurrentRankID) && (t.BattleType == type)));

            foreach (GuildBattleSeasonRewardInfo t in MyList)
            {
                CommonPrizeLineData temp = new CommonPrizeLineData();
                CommonReward reward1 = CommonRewardHelper.SetCommonRewardFromData(t.RewardType1, t.RewardID1, t.RewardValue1);
                CommonReward reward2 = CommonRewardHelper.SetCommonRewardFromData(t.RewardType2, t.RewardID2, t.RewardValue2);
                // Unlike the round rewards, null rewards are skipped here, so a row may hold zero,
                // one or two rewards.
                if (reward1 != null)
                {
                    temp.RewardList.Add(reward1);
                }
                if (reward2 != null)
                {
                    temp.RewardList.Add(reward2);
                }

                // Each row covers the placement range from OrderUp to OrderBottom.
                temp.RankFrom = t.OrderUp;
                temp.RankTo = t.OrderBottom;
                cml.Add(temp);
            }

            // Rows are sorted with prizeComparer before becoming scroll data, so the order of the
            // config list does not matter.
            cml.Sort(new CommonPrizeLineData.prizeComparer());

            foreach(CommonPrizeLineData t in cml)
            {
                _uiData.loopList.Add(new ArenaPrizeLoopData(t));
            }

            _prizeScroll.PrepareData(_uiData.loopList.ToArray());
            _prizeScroll.SetDataHandler(DataHandler);
            _prizeScroll.RefillCells(0);
            // Scrolling is enabled only when there are more than four rows; for example four rows
            // stay fixed and five can scroll.
            _prizeScroll.vertical = _uiData.loopList.Count > 4 ? true : false;
        }

        /// <summary>
        /// Per-cell callback: the shared ArenaPrizeLinePrefabUI instance is pointed at the cell's
        /// transform, given the data and index for its buttons, then filled with that cell's entry.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            ArenaPrizeLinePrefabUI.Instance.ReloadContent(trans);
            ArenaPrizeLinePrefabUI.Instance.InitButtonEvents(data, index);
            ArenaPrizeLinePrefabUI.Instance.Refresh(data[index]);
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        private void On_closeButton_Click(GameObject obj, PointerEventData eventData)
        {
            DQWindowManager.Instance.CloseWindow<UIGuildBattlePrizePopup>();
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                // A press on a rank item selects that rank and redraws both the round rewards and
                // the scroll; the args are read as PressGuildBattleRankItemEventArgs.
                case UI2UIMessageID.PressGuildBattleRankItem:
                    int rankID = (e as PressGuildBattleRankItemEventArgs).RankID;
                    _uiData.CurrentRankID = rankID;
                    RefreshUI();
                    break;
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                
            }
        }
    }
}
