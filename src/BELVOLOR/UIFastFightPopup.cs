/*
 * Shows the quick-fight popup for the player's current stage. LoadContent finds the child widgets
 * by path, Init wires the close, fight and get-card clicks, and Open stores the passed
 * FastFightPopupData before calling RefreshUI. RefreshUI loads the rewards of the current stage's
 * drop group into that data object, fills the card-status, remaining-count and cost labels, and
 * CreateUserIcon rebuilds the reward scroll. The fight click only sends a request. The window
 * updates when a "Logic2UI" message with id 104 arrives: the handler copies the new price and
 * count from the blackboard into the same data object and refreshes again.
 */
using System;
using MMLib.UI;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using MMLib;

namespace BELVOLOR
{
    [UIWindow("StageDropPopup/FastFightPopup", UIWindowType.Popup)]
    public class UIFastFightPopup : UIBaseWindow
    {
        private LoopScrollRect _rewardScroll;
        private GameObject _closeButton;
        private Text _staticLabel1;
        private Text _staticLabel2;
        private Text _cardStatusLabel;

        private Text _costLabel;
        private Text _remainChanceCount;

        private GameObject fightButton;
        private GameObject goGetCardButton;

        /// <summary>
        /// Set in Open through an `as` cast, so it is null unless a FastFightPopupData was passed.
        /// The fight click and RefreshUI read it, and the message-104 handler writes price and
        /// remaining count back into it.
        /// </summary>
        private FastFightPopupData _windowData;

        protected override void Init()
        {
            // The handlers below read _closeButton, fightButton and goGetCardButton, so
            // LoadContent must have filled those fields before these lines run.
            base.Init();
            UIEventListener.Get(_closeButton).OnClick = (go, data) =>
            {
                DQWindowManager.Instance.CloseWindow<UIFastFightPopup>();
            };

            UIEventListener.Get(fightButton).OnClick = (go, data) =>
            {
                // When the player lacks diamonds for the current price, the click returns without
                // sending anything.
                if (!User.Me.IsDiamondEnough(_windowData.currentRefreshPrice))
                    return;
                // No reply is handled here; the new price and remaining count come back through
                // message 104 in HandleLogic2UIMessage.
                CS2GSHandler.ReqDoFastFight();
            };

            UIEventListener.Get(goGetCardButton).OnClick = (go, data) =>
            { 
                // With the lifelong-card feature off, the click only logs. Otherwise it closes
                // this popup and stores a tab descriptor under "ActivityGoToTab" on the blackboard
                // before requesting the main activity page data.
                if (GameConfig.VersionConfig.Enable_LifeLongCard)
                {
                    DQWindowManager.Instance.CloseWindow<UIFastFightPopup>();
                    UIActivityTabData v = new UIActivityTabData();
                    v.tabName = LocalizationHelper.FormatString("Local_Activity_Static_Tab_2");
                    v.activityId = -1;
                    v.newCount = 1;
                    v.modleType = (int)ActivityType.V4_LIFE_LONG_CARD;
                    v.remainSec = (int)TimeShowType.TimeUseLess;
                    GS2CSHandler.BlackBoard.WriteInfo("ActivityGoToTab", v);
                    CS2GSHandler.ReqMainActivityPageData();
                }
                else
                    MMLogger.Log("VersionConfig 终身卡未开");
            };
        }

        protected override void LoadContent()
        {
            _rewardScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "StageDrop/itemShow/bg/DropScrollRect");
            _closeButton = UIUtil.FindComponent<Transform>(transform, "StageDrop/closeButton").gameObject;
            _staticLabel1 = UIUtil.FindComponent<Text>(transform, "StageDrop/staticBg/stagedText1");
            _staticLabel2 = UIUtil.FindComponent<Text>(transform, "StageDrop/staticBg/stagedText2");
            _cardStatusLabel = UIUtil.FindComponent<Text>(transform, "StageDrop/staticBg/haveCardTag");
            _costLabel = UIUtil.FindComponent<Text>(transform, "StageDrop/fastFightButton/costBg/value");
            _remainChanceCount = UIUtil.FindComponent<Text>(transform, "StageDrop/remainChanceCount");
            goGetCardButton = UIUtil.FindComponent<Transform>(transform, "StageDrop/staticBg/goGetCard").gameObject;
            fightButton = UIUtil.FindComponent<Transform>(transform, "StageDrop/fastFightButton").gameObject;
            // Same row prefab and pool size of 30 as UIStageDropPopup, since both lists are drawn
            // by UIStageDropItem.
            _rewardScroll.prefabSource = new LoopScrollPrefabSource
            {                
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/StageDropPopup/DropRewardItem.prefab",
                poolSize = 30
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _windowData = baseData as FastFightPopupData;
            RefreshUI();
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        private void RefreshUI()
        {
            HUSingleton<StageManager>.Instance.GetStageInfoById(User.Me.CurStageId);
            // Rewards come from the DropGroupId of the player's current stage, not from the window
            // data. They replace _rewardList on every refresh.
            _windowData._rewardList = HUSingleton<StageManager>.Instance.GetStageRewardsByGroupId(HUSingleton<StageManager>.Instance.GetStageInfoById(User.Me.CurStageId).DropGroupId);
            // VIP players get the owned-card text and no get-card button. Everyone else gets the
            // other text and the button.
            if (_windowData.isVIP)
            {
                _cardStatusLabel.text = LocalizationHelper.FormatString("Local_CS_JG_260");
                goGetCardButton.SetActive(false);               
            }
            else
            {
                _cardStatusLabel.text = LocalizationHelper.FormatString("Local_CS_JG_259");
                goGetCardButton.SetActive(true);
            }
            _remainChanceCount.text = LocalizationHelper.FormatString("Local_CS_JG_181", _windowData.remainFightCount);
            // A price of 0 shows a localized string instead of the digit. A price of 50 shows
            // "50".
            _costLabel.text = _windowData.currentRefreshPrice == 0 ? LocalizationHelper.FormatString("Local_CS_JG_6") : _windowData.currentRefreshPrice.ToString();      
            _staticLabel1.text = LocalizationHelper.FormatString("Local_CS_JG_257");
            _staticLabel2.text = LocalizationHelper.FormatString("Local_CS_JG_258");
            goGetCardButton.transform.GetComponent<Text>().text = LocalizationHelper.FormatString("Local_CS_JG_261");

            // With the feature off, this hides the label, the button and the card status whatever
            // isVIP decided above, including the button just set active.
            if (!GameConfig.VersionConfig.Enable_LifeLongCard)
            {
                _staticLabel2.gameObject.SetActive(false);
                goGetCardButton.gameObject.SetActive(false);
                _cardStatusLabel.gameObject.SetActive(false);
            }
            CreateUserIcon();
        }

        private void CreateUserIcon()
        {
            // Clearing both the cells and _loopData first keeps repeated refreshes (for example
            // after message 104) from appending a second copy of the rewards.
            _rewardScroll.ClearCells();
            _windowData._loopData.Clear();
            int i = 0;
            foreach (var fragInfo in _windowData._rewardList)
            {
                UIStageRewardLoopData data = new UIStageRewardLoopData(fragInfo);
                i++;
                _windowData._loopData.Add(data);
            }
            _rewardScroll.PrepareData(_windowData._loopData.ToArray());
            _rewardScroll.SetDataHandler(DataHandler);
            _rewardScroll.RefillCells();
            // Scrolling is on only for more than 8 rewards. With 8 or fewer the list stays fixed.
            _rewardScroll.vertical = _windowData._loopData.Count > 8;
        }

        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // The shared item instance is re-pointed at this row's transform first, so the wiring
            // and refresh that follow act on this row. These three calls must stay in this order.
            UIStageDropItem.Instance.ReloadContent(trans);
            UIStageDropItem.Instance.InitButtonEvents(data, index);
            UIStageDropItem.Instance.Refresh(data[index]);
        }

        protected override void InitEventListener()
        {
            // Registered here and removed in RemoveEventListener with the same handler and
            // channel, so the pair stays balanced.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        private void HandleLogic2UIMessage(System.Object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                case 104:
                    {
                        // Only price and remaining count are taken from the "NewFastFightPage"
                        // entry. isVIP and the other fields of _windowData keep their values from
                        // Open.
                        FastFightPopupData data = GS2CSHandler.BlackBoard.GetInfo<FastFightPopupData>("NewFastFightPage");
                        _windowData.currentRefreshPrice = data.currentRefreshPrice;
                        _windowData.remainFightCount = data.remainFightCount;
                        RefreshUI();
                        break;
                    }
            }
        }
    }
}
