/*
 * Popup that offers gold through a row of UIGoldGetItem slots, with a countdown shown while
 * buyCount is below 3. Open takes the data, creates the countdown once and registers it with the
 * shared countdown manager, then starts the timer and fills the items. Each tick redraws the
 * remaining time, and when the countdown finishes it requests fresh page data. Replies arrive as
 * Logic2UI messages. A page reply replaces the data from the blackboard and restarts the timer. A
 * purchase reply shows the gold reward, lowers buyCount and marks the bought slot collected.
 */
using System.Collections.Generic;
using BELVOLOR;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIGoldGetPopupData : UIBaseData
    {
        public int timeRemain;
        /// <summary>
        /// Paired by index with the item components, so it needs at least as many entries as there
        /// are items.
        /// </summary>
        public List<UIGoldGetItemData> goldDataList;
        public int buyCount;
    }

    [UIWindow("GoldGetPopup/GoldGetPopup", UIWindowType.Popup, 0, false)]
    public class UIGoldGetPopup : UIBaseWindow
    {
        private GameObject _timeRemainPanel;
        private Text _timeRemainLabel;
        private TimeCountDownEntity _countDown;
        private GameObject _timeToBuy;
        private Transform _purchasePanel;
        private UIGoldGetItem[] _goldGetItemArray;
        private GameObject _closeBtn;
        private UIGoldGetPopupData _uiData;

        protected override void Init()
        {
            base.Init();
            // The item components are collected from children of _purchasePanel; their order
            // decides which goldDataList entry each one shows.
            _goldGetItemArray = UIUtil.SetComponentsInChildren<UIGoldGetItem>(_purchasePanel);
            UIEventListener.Get(_closeBtn).OnClick = (go, eventData) => { DQWindowManager.Instance.CloseWindow<UIGoldGetPopup>(); };
        }

        protected override void LoadContent()
        {
            _timeRemainPanel = UIUtil.FindComponent<Transform>(transform, "bg/timeLimitPanel/timeRemain").gameObject;
            _timeRemainLabel = UIUtil.FindComponent<Text>(transform, "bg/timeLimitPanel/timeRemain/TimeRemain");
            _timeToBuy = UIUtil.FindComponent<Transform>(transform, "bg/timeLimitPanel/canBuy").gameObject;
            _purchasePanel = UIUtil.FindComponent<Transform>(transform, "bg/purchasePanel");
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
        }

        private void RefreshUI()
        {
            for (int i = 0; i < _goldGetItemArray.Length; i++)
            {
                _goldGetItemArray[i].RefreshUI(_uiData.goldDataList[i]);
            }
        }

        private void RefreshLeftTime()
        {
            // With time left and buyCount below 3, the countdown label shows; at exactly 3, the
            // buy prompt shows instead. Any other case, such as 0 time with fewer than 3, leaves
            // both panels as they were.
            if (_uiData.timeRemain > 0 && _uiData.buyCount < 3)
            {
                _timeToBuy.SetActive(false);
                _timeRemainPanel.SetActive(true);
                // Uses the running counter's value rather than timeRemain, so the label follows
                // each tick.
                _timeRemainLabel.text = UIUtil.GetActivityHourTimeFormat((int) _countDown.GetValue());
            }
            else if (_uiData.buyCount == 3)
            {
                _timeToBuy.SetActive(true);
                _timeRemainPanel.SetActive(false);
            }
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            var messageType = e.MsgId;
            switch (messageType)
            {
                case (int) LogicUIResPath.LogicUIEventID.RedeemPurchaseMessage:
                    // Reply values come from the blackboard, and a missing key reads as 0, so a
                    // missing RedeemType marks item 0.
                    int amount = GS2CSHandler.BlackBoard.GetInt("GoldGetAmount", 0);
                    int type = GS2CSHandler.BlackBoard.GetInt("RedeemType", 0);
                    int timeLeft = GS2CSHandler.BlackBoard.GetInt("GoldTimeLeft", 0);
                    List<CommonReward> rewards = new List<CommonReward>();
                    CommonReward reward = new CommonReward(RewardType.金币, amount);
                    rewards.Add(reward);
                    UIUtil.ShowRewardPopup(rewards);

                    // Each purchase reply lowers buyCount by one. When it reaches 2 and the
                    // reply's time is non-negative, that time reloads the counter: buyCount 3
                    // becomes 2 and a timeLeft of 3600 restarts the countdown from 3600.
                    _uiData.buyCount--;
                    if (type == 0)
                    {
                        // Type 0 also tells other UI that the free buy count changed.
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int) LogicUIResPath.UIUIEventID.NotifyChangeTodayGoldGetFreeBuyTimes, "UI2UI");
                    }

                    if (timeLeft >= 0 && _uiData.buyCount == 2)
                    {
                        _uiData.timeRemain = timeLeft;
                        _countDown.SetValue(_uiData.timeRemain);

                        // Start is only called when the counter is not already running.
                        if (!_countDown.IsActive)
                        {
                            _countDown.Start();
                        }

                        RefreshLeftTime();
                    }
                    else
                    {
                        RefreshLeftTime();
                    }

                    // The slot at index type is marked collected, so type has to be a valid index
                    // into _goldGetItemArray.
                    _goldGetItemArray[type].SetState(true);
                    break;
                case (int) LogicUIResPath.LogicUIEventID.ReceiveNetData_RefreshGoldGetPageMessage:
                    // Replaces the whole data object, after which SetTimeStart reloads the counter
                    // from the new timeRemain.
                    _uiData = GS2CSHandler.BlackBoard.GetInfo<UIGoldGetPopupData>("RefreshGoldData");
                    SetTimeStart();
                    RefreshUI();
                    break;
                default:
                    break;
            }
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIGoldGetPopupData;
            // The countdown and its callbacks are created once per window instance and reused on
            // later opens; Close only stops it.
            if (_countDown == null)
            {
                _countDown = new TimeCountDownEntity();
                _countDown.SetOnSecond((a, b, c) =>
                {
                    RefreshLeftTime();
                });
                _countDown.SetOnFinished(() => { CS2GSHandler.ReqGetRedeemGoldPageData(); });
            }

            // The counter is added to the manager's pool only if it is not already there, so
            // reopening never registers it twice.
            if (!MMSingleton<TimeCountDownManager>.Instance.ContainsCounter(_countDown))
            {
                MMSingleton<TimeCountDownManager>.Instance.AddToPool(_countDown);
            }

            SetTimeStart();
            RefreshUI();
            UITweenAnimationController controller = gameObject.GetComponent<UITweenAnimationController>();
            controller.PlayTweenAnimation((int) UITweenAnimationController.TweenType.HallPopup, false);
        }

        private void SetTimeStart()
        {
            // Below 3 buys, the counter is loaded from timeRemain and started before the panels
            // are drawn; otherwise only the panels are updated.
            if (_uiData.buyCount < 3)
            {
                _countDown.SetValue(_uiData.timeRemain);
                _countDown.Start();
                RefreshLeftTime();
            }
            else
            {
                RefreshLeftTime();
            }
        }

        public override void Close()
        {
            // Stops the counter before the base close; it stays in the manager's pool for the next
            // Open.
            _countDown.Stop();
            base.Close();
        }
    }
}
