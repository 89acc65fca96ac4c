/*
 * Shows a guild boss's rewards: two fixed reward icons from eachInfo and a scrolling list of rank
 * brackets from allInfo. Open stores GuildBossPrizePopupData and calls RefreshUI. RefreshUI
 * releases earlier reward icons, instantiates the fixed rewards, sorts allInfo, and wraps each
 * bracket as ArenaPrizeLoopData. It then hands these to the LoopScrollRect, whose cells
 * DataHandler fills.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;
using System.Linq;
using BELVOLOR;


namespace BELVOLOR
{
    /// <summary>
    /// eachInfo must be set before opening. allInfo holds the rank brackets, and loopData is
    /// rebuilt from allInfo on every refresh.
    /// </summary>
    public class GuildBossPrizePopupData : UIBaseData
    {
        public GuildBossRewardInfo eachInfo;
        public List<CommonPrizeLineData> allInfo = new List<CommonPrizeLineData>();
        public List<ArenaPrizeLoopData> loopData = new List<ArenaPrizeLoopData>();
    }

    [UIWindow("GuildBossWindow/GuildBossPrizePopup", UIWindowType.Popup, 900, false)]
    public class UIGuildBossPrizePopup : UIBaseWindow
    {
		GameObject _closeButton;
		Transform _itemParent;
		LoopScrollRect _prizeScroll;
        GuildBossPrizePopupData _pageData;
        protected override void LoadContent ()
		{
			_closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
			_itemParent = UIUtil.FindComponent<Transform>(transform, "bg/content/eachFight/itemParent");
			_prizeScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/content/prizeScroll");
		}

		protected override void Init ()
		{
			base.Init ();
			UIEventListener.Get(_closeButton).OnClick = On_closeButton_Click;
		}

		public override void Open (UIBaseData baseData)
		{
			base.Open (baseData);
			_pageData = baseData as GuildBossPrizePopupData;
			RefreshUI();
			gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
		}

		/// <summary>
		/// Reads eachInfo without a check, so it must be non-null. Both of its reward slots are
		/// always shown, at 0.9 scale.
		/// </summary>
		private void RefreshUI()
		{
            for (int i = 0; i < _itemParent.childCount; i++)
            {
                Transform t = _itemParent.GetChild(i);
                ObjectManager.Instance.ReleaseObject(t.gameObject);
            }
            List<CommonReward> fixedRewards = new List<CommonReward>();
            CommonReward reward1 = CommonRewardHelper.SetCommonRewardFromData(_pageData.eachInfo.RewardType1, 
                _pageData.eachInfo.RewardID1, _pageData.eachInfo.RewardValue1);
            CommonReward reward2 = CommonRewardHelper.SetCommonRewardFromData(_pageData.eachInfo.RewardType2,
                _pageData.eachInfo.RewardID2, _pageData.eachInfo.RewardValue2);
            fixedRewards.Add(reward1);
            fixedRewards.Add(reward2);

			for (int i = 0; i < fixedRewards.Count; i++)
			{
				var numObj = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", _itemParent);
                CommonRewardItemUI rewardItemUi = new CommonRewardItemUI();
                rewardItemUi.SetTransform(numObj);
                rewardItemUi.RefreshUI(fixedRewards[i]);

                rewardItemUi.transform.localPosition = new Vector3(0f, 0f, 0f);
                rewardItemUi.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }

            // loopData is cleared before refilling so refreshing the same data object again does
            // not double the rows. Sorting uses CommonPrizeLineData.prizeComparer and reorders
            // allInfo in place.
            _prizeScroll.ClearCells();
            _pageData.loopData.Clear();
            _pageData.allInfo.Sort(new CommonPrizeLineData.prizeComparer());
            foreach (var line in _pageData.allInfo)
            {
                _pageData.loopData.Add(new ArenaPrizeLoopData(line));
            }
            _prizeScroll.PrepareData(_pageData.loopData.ToArray());
            _prizeScroll.SetDataHandler(DataHandler);
            _prizeScroll.RefillCells();
            // Scrolling is enabled only past five rows: six brackets scroll, five stay fixed.
            _prizeScroll.vertical = _pageData.loopData.Count > 5;
        }

        /// <summary>
        /// All cells share the single ArenaPrizeLinePrefabUI instance, so it is pointed at trans
        /// first, then given button events and data[index] in that order.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            ArenaPrizeLinePrefabUI.Instance.ReloadContent(trans);
            ArenaPrizeLinePrefabUI.Instance.InitButtonEvents(data, index);
            ArenaPrizeLinePrefabUI.Instance.Refresh(data[index]);
        }
        protected override void InitEventListener ()
		{
			HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
		}

		protected override void RemoveEventListener ()
		{
			HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
		}

		// buttonEvent
		void On_closeButton_Click(GameObject obj, PointerEventData eventData)
		{
			DQWindowManager.Instance.CloseWindow<UIGuildBossPrizePopup>();
		}


		// event

		void HandleLogic2UIMessage(System.Object sender, MMMessageEventArgs e)
		{
			int msgId = e.MsgId;
            switch(msgId)
            {

            }
		}
    }
}
