/*
 * Drives the castle main screen: it caches its child widgets, wires their clicks, and keeps every
 * button, badge dot and timer in step with shared game state. LoadContent finds the widgets by
 * path and stores them in fields, and Init attaches click handlers that mostly send a server
 * request or open another window. Open and RefreshUI read the GS2CSHandler.BlackBoard values and
 * NewLogicManager flags to decide visibility and dots, with -1 in most BlackBoard values meaning
 * "hide this entry". Listeners added in InitEventListener re-run the matching Set* method when a
 * message arrives. The kanban display is rebuilt only when the stored kanban id differs from the
 * last one shown.
 */
using System;
using MMLib;
using MMLib.UI;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    [UIWindow("CastleWindow", UIWindowType.Normal, -1200)]
    public class UICastleWindow : UIBaseWindow
    {
        /// <summary>
        /// Starts at -1 so the first Open rebuilds the kanban unless the stored KanBanId is itself
        /// -1; RefreshKanBan overwrites it with the id it has just shown.
        /// </summary>
        private int _lastKanBanId = -1;

        /// <summary>
        /// Module buttons in the content panel; RefreshUI passes each one its ModuleUnlockType so
        /// it can update itself.
        /// </summary>
        private UICastleButtonItem _bagButtonItem;
        private UICastleButtonItem _storeButtonItem;
        private UICastleButtonItem _tavernButtonItem;
        private UICastleButtonItem _altarButtonItem;
        private UICastleButtonItem _wishPoolButtonItem;
        private UICastleButtonItem _homelandButtonItem;

        /// <summary>
        /// Module buttons on the intendedPanel banner, the group that SwitchIntendedPanel slides in
        /// and out with a tween.
        /// </summary>
        private UICastleButtonItem _arenaButtonItem;
        private UICastleButtonItem _kingRewardButtonItem;
        private UICastleButtonItem _trainTowerButtonItem;
        private UICastleButtonItem _instanceButtonItem;
        private UICastleButtonItem _guildButtonItem;
        private UICastleButtonItem _crusadeButtonItem;

        private GameObject _switchBtn;
        private Transform _intentedBanner;

        /// <summary>
        /// The click targets here are the "icon" children, while the NewDotHelper for the same
        /// button sits on the parent object.
        /// </summary>
        private GameObject _friendButtonItem;

        private GameObject _mailButton;
        private GameObject _taskButton;
        private NewDotHelper _newTaskHelper;
        private NewDotHelper _newMailHelper;
        private NewDotHelper _newFriendHelper;
        private GameObject _timeRewardBtn;
        private Transform _timeRewardPanel;
        private CommonRewardItemUI _rewardShow;
        private Text _timeLeft;
        /// <summary>
        /// Created lazily by SetCountDownReward, then reused and registered with
        /// TimeCountDownManager at most once; the time-reward click handler reads its value to
        /// decide whether a claim is allowed.
        /// </summary>
        private TimeCountDownEntity _countDown;
        private GameObject _effect;

        private GameObject _activityBtn;
        private NewDotHelper _activityNewSign;

        private GameObject _carnivalBtn;
        private GameObject _carnivalPanel;
        private NewDotHelper _carnivalNewSign;

        private GameObject _firstChargeBtn;
        private NewDotHelper _firstChargeNewSign;
        private GameObject _firstChargePanel;
        private GameObject _cardActivityPanel;
        private GameObject _cardActivityBtn;
        private NewDotHelper _cardActivityNewSign;

        private GameObject _levelGiftBtn;
        private NewDotHelper _levelGiftBtnNewSign;
        private GameObject _levelGiftPanel;
        private GameObject _pbBtn;
        /// <summary>
        /// Created lazily by SetLevelGiftBtn the same way as _countDown; it only hides the level
        /// gift panel when it finishes.
        /// </summary>
        private TimeCountDownEntity _levelGiftCountDown;
        private GameObject _timeLimitActivityPanel;
        private GameObject _timeLimitActivityBtn;
        private NewDotHelper _timeLimitActivityNewSign;
        private GameObject _festivalActivityPanel;
        private GameObject _festivalActivityBtn;
        private NewDotHelper _festivalActivityNewSign;
        
        private NewDotHelper _bagNewDot;
        private NewDotHelper _tavernNewDot;
        private NewDotHelper _kingtaskNewDot;
        private NewDotHelper _fortressNewDot;
        private NewDotHelper _instanceNewDot;
        private NewDotHelper _arenaNewDot;
        private NewDotHelper _guildNewDot;
        private NewDotHelper _homelandNewDot;
        private Image _chatEnter;
        private GameObject _resourceDicButton;

        private GameObject _trainingBtn;
        private GameObject _chatNewDot;

        private GameObject _communityBtn;

        private Text _chatNewText;
        /// <summary>
        /// True means the banner sprite shows its second state; Open forces it back to true, and
        /// each SwitchIntendedPanel call flips it.
        /// </summary>
        private bool _switchStatus = false;

        private GameObject _kanbanChangeBtn;
        /// <summary>
        /// The hero model currently under _modelPanel, or null if none has been created;
        /// ShowKanBanModel releases it before making a new one.
        /// </summary>
        private GameObject _model;
        private Transform _modelPanel;
        private Image _kanbanImage;

        /// <summary>
        /// Every lookup is relative either to this window or to one of the cached parent transforms
        /// found first (contentPanel, _intentedBanner, rightButton, leftButton). Init and RefreshUI
        /// use these fields, so renaming a path in the prefab without updating it here breaks them.
        /// </summary>
        protected override void LoadContent()
        {
            Transform contentPanel = UIUtil.FindComponent<Transform>(gameObject.transform, "ContentPanel");
            _bagButtonItem = UIUtil.SetComponent<UICastleButtonItem>(contentPanel, "bagButton");
            _storeButtonItem = UIUtil.SetComponent<UICastleButtonItem>(contentPanel, "storeButton");
            _tavernButtonItem = UIUtil.SetComponent<UICastleButtonItem>(contentPanel, "tavernButton");
            _altarButtonItem = UIUtil.SetComponent<UICastleButtonItem>(contentPanel, "altarButton");
            _wishPoolButtonItem = UIUtil.SetComponent<UICastleButtonItem>(contentPanel, "wishPoolButton");
            _homelandButtonItem = UIUtil.SetComponent<UICastleButtonItem>(contentPanel, "homelandButton");

            _intentedBanner = UIUtil.FindComponent<Transform>(transform, "intendedPanel/banner");
            _guildButtonItem = UIUtil.SetComponent<UICastleButtonItem>(_intentedBanner, "guildButton");
            _kingRewardButtonItem = UIUtil.SetComponent<UICastleButtonItem>(_intentedBanner, "kingRewardButton");
            _trainTowerButtonItem = UIUtil.SetComponent<UICastleButtonItem>(_intentedBanner, "trainTowerButton");
            _arenaButtonItem = UIUtil.SetComponent<UICastleButtonItem>(_intentedBanner, "arenaButton");
            _instanceButtonItem = UIUtil.SetComponent<UICastleButtonItem>(_intentedBanner, "instanceButton");
            _crusadeButtonItem = UIUtil.SetComponent<UICastleButtonItem>(_intentedBanner, "crusadeButton");
            // The switch button is kept as a GameObject so SwitchIntendedPanel can swap the sprite
            // on its Image component.
            _switchBtn = UIUtil.FindComponent<Transform>(transform, "intendedPanel/switchBtn").gameObject;

            Transform rightButton = UIUtil.FindComponent<Transform>(transform, "topPanel/rightButton");
            _friendButtonItem = UIUtil.FindComponent<Transform>(rightButton, "friendsBtn/icon").gameObject;
            _mailButton = UIUtil.FindComponent<Transform>(rightButton, "mailBtn/icon").gameObject;
            _taskButton = UIUtil.FindComponent<Transform>(rightButton, "taskBtn/icon").gameObject;
            // The same button objects whose icons take clicks above carry the dot helpers, so the
            // dot and the click target are sibling concerns on one button.
            _newTaskHelper = UIUtil.SetComponent<NewDotHelper>(rightButton, "taskBtn");
            _newMailHelper = UIUtil.SetComponent<NewDotHelper>(rightButton, "mailBtn");
            _newFriendHelper = UIUtil.SetComponent<NewDotHelper>(rightButton, "friendsBtn");

            _timeRewardPanel = UIUtil.FindComponent<Transform>(rightButton, "timeReward");
            _timeRewardBtn = UIUtil.FindComponent<Transform>(_timeRewardPanel, "bg").gameObject;
            // The reward preview item, timer text and effect all live under the "bg" child, which
            // is also the click target for claiming the timed reward.
            _rewardShow = UIUtil.SetComponent<CommonRewardItemUI>(_timeRewardPanel, "bg/item");
            _timeLeft = UIUtil.FindComponent<Text>(_timeRewardPanel, "bg/timeRemain");
            _effect = UIUtil.FindComponent<Transform>(_timeRewardPanel, "bg/UI_time").gameObject;

            Transform leftButton = UIUtil.FindComponent<Transform>(transform, "topPanel/leftButton");
            _activityBtn = UIUtil.FindComponent<Transform>(leftButton, "line1/activityButton/icon").gameObject;
            _activityNewSign = UIUtil.SetComponent<NewDotHelper>(leftButton, "line1/activityButton");

            _carnivalPanel = UIUtil.FindComponent<Transform>(leftButton, "line1/newPlayerActivityBtn").gameObject;
            _carnivalBtn = UIUtil.FindComponent<Transform>(_carnivalPanel.transform, "icon").gameObject;
            // Unlike the other dots, this helper is constructed directly and bound to the carnival
            // panel with SetTransform, not fetched from the hierarchy.
            _carnivalNewSign = new NewDotHelper();
            _carnivalNewSign.SetTransform(_carnivalPanel);

            _timeLimitActivityBtn = UIUtil.FindComponent<Transform>(leftButton, "line1/timeLimitActivityBtn/icon").gameObject;
            _timeLimitActivityNewSign = UIUtil.SetComponent<NewDotHelper>(leftButton, "line1/timeLimitActivityBtn");
            // For each activity entry, three things are cached: the icon (click target), the
            // helper (dot), and the whole button object (shown or hidden by its Set* method).
            _timeLimitActivityPanel = UIUtil.FindComponent<Transform>(leftButton, "line1/timeLimitActivityBtn").gameObject;

            _cardActivityBtn = UIUtil.FindComponent<Transform>(leftButton, "line1/cardActivityBtn/icon").gameObject;
            _cardActivityNewSign = UIUtil.SetComponent<NewDotHelper>(leftButton, "line1/cardActivityBtn");
            _cardActivityPanel = UIUtil.FindComponent<Transform>(leftButton, "line1/cardActivityBtn").gameObject;

            _levelGiftBtn = UIUtil.FindComponent<Transform>(leftButton, "levelGiftBtn/icon").gameObject;
            _levelGiftBtnNewSign = UIUtil.SetComponent<NewDotHelper>(leftButton, "levelGiftBtn");
            _levelGiftPanel = UIUtil.FindComponent<Transform>(leftButton, "levelGiftBtn").gameObject;

            _firstChargePanel = UIUtil.FindComponent<Transform>(leftButton, "line2/firstChargeBtn").gameObject;
            _firstChargeBtn = UIUtil.FindComponent<Transform>(leftButton, "line2/firstChargeBtn/icon").gameObject;
            _firstChargeNewSign = UIUtil.SetComponent<NewDotHelper>(leftButton, "line2/firstChargeBtn");

            _festivalActivityBtn = UIUtil.FindComponent<Transform>(leftButton, "line2/festivalActivityBtn/icon").gameObject;
            _festivalActivityNewSign = UIUtil.SetComponent<NewDotHelper>(leftButton, "line2/festivalActivityBtn");
            _festivalActivityPanel = UIUtil.FindComponent<Transform>(leftButton, "line2/festivalActivityBtn").gameObject;

            // Only the badge button object is cached; Init finds its "icon" child at wiring time.
            _pbBtn = UIUtil.FindComponent<Transform>(leftButton, "line2/privilegeBadgeBtn").gameObject;

            _chatEnter = UIUtil.FindComponent<Image>(transform, "chatEnter/chatIcon");
            _chatNewDot = UIUtil.FindComponent<Transform>(transform, "chatEnter/chatIcon/newTag").gameObject;
            _chatNewText = UIUtil.FindComponent<Text>(transform, "chatEnter/chatIcon/newTag/countLabel");

            // These dot helpers come from the same objects as the UICastleButtonItem fields above,
            // so one button object serves both its unlock display and its dot.
            _tavernNewDot = UIUtil.SetComponent<NewDotHelper>(contentPanel, "tavernButton");
            _bagNewDot = UIUtil.SetComponent<NewDotHelper>(contentPanel, "bagButton");
            _kingtaskNewDot = UIUtil.SetComponent<NewDotHelper>(_intentedBanner, "kingRewardButton");
            _fortressNewDot = UIUtil.SetComponent<NewDotHelper>(_intentedBanner, "crusadeButton");
            _instanceNewDot = UIUtil.SetComponent<NewDotHelper>(_intentedBanner, "instanceButton");
            _arenaNewDot = UIUtil.SetComponent<NewDotHelper>(_intentedBanner, "arenaButton");
            _guildNewDot = UIUtil.SetComponent<NewDotHelper>(_intentedBanner, "guildButton");
            _homelandNewDot = UIUtil.SetComponent<NewDotHelper>(contentPanel, "homelandButton");

            _resourceDicButton = UIUtil.FindComponent<Transform>(transform, "otherBtn/resDicBtn").gameObject;
            _trainingBtn = UIUtil.FindComponent<Transform>(transform, "otherBtn/trainingBtn").gameObject;
            _communityBtn = UIUtil.FindComponent<Transform>(transform, "otherBtn/communityBtn").gameObject;
            _kanbanChangeBtn = UIUtil.FindComponent<Transform>(transform, "otherBtn/kanbanChangeBtn").gameObject;
            _modelPanel = UIUtil.FindComponent<Transform>(transform, "modelPanel");
            // The kanban image is only shown by RefreshKanBan for image-type kanban entries.
            _kanbanImage = UIUtil.FindComponent<Image>(transform, "kanbanImage");
        }

        /// <summary>
        /// base.Init runs first. The handlers below only capture fields, so LoadContent must
        /// already have filled them.
        /// </summary>
        protected override void Init()
        {
            base.Init();

            UIEventListener.Get(_friendButtonItem).OnClick = (obj, data) =>
            {
                CS2GSHandler.ReqGetFriendListPageData();
            };
            UIEventListener.Get(_chatEnter.gameObject).OnClick =
                (obj, data) => { CS2GSHandler.ReqGetChatRoomList(); };

            UIEventListener.Get(_trainingBtn).OnClick = (obj, data) => { DQWindowManager.Instance.OpenWindow<UITrainFieldWindow>(null); };

            UIEventListener.Get(_communityBtn).OnClick = (obj, data) =>
            {
                // The action is chosen by a channel bit in PackageId. If neither bit is set the
                // click does nothing, and RefreshUI hides the button in that same case.
                if(GameConfig.VersionConfig.PackageId.ContainsBit((int)VersionChannel.Bralario))
                {
                    Application.OpenURL("https://www.facebook.com/examplegamepage/");
                }
                else if (GameConfig.VersionConfig.PackageId.ContainsBit((int)VersionChannel.TapTap))
                {
                    HUSingleton<MMSDKManager>.Instance.OpenTapTapForum();
                }
            };

            UIEventListener.Get(_activityBtn).OnClick = (obj, data) => { CS2GSHandler.ReqMainActivityPageData(); };
            UIEventListener.Get(_cardActivityBtn).OnClick = (obj, data) => { CS2GSHandler.ReqGetHuringActivityPageData(); };
            UIEventListener.Get(_timeLimitActivityBtn).OnClick = (obj, data) => { CS2GSHandler_Activity.ReqGetTimeLimitActivityPageData(); };
            UIEventListener.Get(_festivalActivityBtn).OnClick = (obj, data) => { CS2GSHandler_Activity.ReqGetFestivalActivityPageData(); };

            // SetCountDownReward shows this panel only on the path that also creates _countDown. A
            // value at or below zero means the wait is over, so only then is the reward requested.
            UIEventListener.Get(_timeRewardBtn).OnClick = (obj, data) =>
            {
                if (_countDown.GetValue() <= 0)
                {
                    CS2GSHandler.ReqCountDownRewards();
                }
            };

            UIEventListener.Get(_carnivalBtn).OnClick = (obj, data) =>
            {
                CS2GSHandler.ReqCarnivalPageData();
            };

            UIEventListener.Get(_firstChargeBtn).OnClick = (a, b) =>
            {
                // A first-charge status of -1 sends the total-charge page request, and any other
                // value sends the first-recharge request. For example, with first = -1 and total =
                // 0, the total-charge page is asked for.
                int firstState = GS2CSHandler.BlackBoard.GetInt("FirstChargeStatus");
                int totalChargeState = GS2CSHandler.BlackBoard.GetInt("TotalChargeStatus");
                if (firstState == -1)
                {
                    CS2GSHandler.ReqGetTotalChargePageData();
                }
                else
                {
                    CS2GSHandler.ReqGetFirstRechargePageData();
                }
            };

            UIEventListener.Get(_taskButton.gameObject).OnClick = (obj, data) => { CS2GSHandler.ReqDailyTaskData(); };
            UIEventListener.Get(_mailButton.gameObject).OnClick = (obj, data) => { CS2GSHandler.ReqGetAllMailData(); };
            // The switch only toggles the local banner state; it sends no request.
            UIEventListener.Get(_switchBtn).OnClick = (obj, data)
                => { SwitchIntendedPanel(); };

            UIEventListener.Get(_resourceDicButton.gameObject).OnClick = (a, b) =>
            {
                // The resource dictionary popup is fed the gain data from CommonConfig and opens
                // on tag ID 1.
                ResourceDicPopupData resourceDicPopupData = new ResourceDicPopupData
                {
                    DicInfo = HUSingleton<CommonConfig>.Instance.GetGameResGainData(),
                    CurrentTagID = 1
                };
                DQWindowManager.Instance.OpenWindow<ResourceDicPopupUI>(resourceDicPopupData);
            };

            UIEventListener.Get(_levelGiftBtn).OnClick = (obj, data)
                => { CS2GSHandler.ReqGetLevelGiftActivityPageData(); };

            UIEventListener.Get(_kanbanChangeBtn).OnClick = (go, data) =>
            {
                DQWindowManager.Instance.OpenWindow<UIKanbanChangePopup>(null);
            };

            // The badge button is shown only when the version config enables the feature, but its
            // click handler is attached either way.
            _pbBtn.SetActive(GameConfig.VersionConfig.Enable_PrivilegeBadge);
            UIEventListener.Get(_pbBtn.transform.Find("icon").gameObject.gameObject).OnClick = (a, b) =>
            {
                UIPrivilegeBadgePoupupData param = new UIPrivilegeBadgePoupupData();
                // An id of zero or less is treated as "no badge worn", and the popup then opens on
                // the first entry of the full badge list. Otherwise it opens on the worn badge's
                // info.
                int currentWearPbId = User.Me.MyPDData.PrivilegeBadgeId;
                if (currentWearPbId <= 0)
                {
                    param.CheckPbInfo = HUSingleton<PrivilegeCenter>.Instance.GetAllPbInfos()[0];
                }
                else
                {
                    param.CheckPbInfo = HUSingleton<PrivilegeCenter>.Instance.GetPbInfo(currentWearPbId);
                }
                DQWindowManager.Instance.OpenWindow<UIPrivilegeBadgePopup>(param);
            };
        }

        /// <summary>
        /// Refreshes everything the window shows from current state, in this order: module unlock
        /// display per button, community and training visibility, the simple dots, then each Set*
        /// helper. Open calls it, and so does the RefreshHomePageNotice message while the window is
        /// open.
        /// </summary>
        private void RefreshUI()
        {
            this._bagButtonItem.RefreshButtonUI(ModuleUnlockType.背包);
            this._storeButtonItem.RefreshButtonUI(ModuleUnlockType.商店);
            this._tavernButtonItem.RefreshButtonUI(ModuleUnlockType.酒馆);
            this._altarButtonItem.RefreshButtonUI(ModuleUnlockType.祭坛);
            this._arenaButtonItem.RefreshButtonUI(ModuleUnlockType.竞技场);
            this._kingRewardButtonItem.RefreshButtonUI(ModuleUnlockType.国王悬赏);
            this._trainTowerButtonItem.RefreshButtonUI(ModuleUnlockType.试炼之塔);
            this._instanceButtonItem.RefreshButtonUI(ModuleUnlockType.副本);
            this._wishPoolButtonItem.RefreshButtonUI(ModuleUnlockType.许愿池);
            this._guildButtonItem.RefreshButtonUI(ModuleUnlockType.公会);
            this._crusadeButtonItem.RefreshButtonUI(ModuleUnlockType.堡垒突袭);
            this._homelandButtonItem.RefreshButtonUI(ModuleUnlockType.女神圣殿);
            int pkg = GameConfig.VersionConfig.PackageId;
            // Same two channel bits as the community click handler, so the button is visible
            // exactly when a click on it does something.
            if (pkg.ContainsBit((int)VersionChannel.Bralario) || pkg.ContainsBit((int)VersionChannel.TapTap))
            {
                _communityBtn.gameObject.SetActive(true);
            }
            else
            {
                _communityBtn.gameObject.SetActive(false);
            }

            // The training button is hidden on every refresh, even though Init wires a click
            // handler for it.
            _trainingBtn.gameObject.SetActive(false);

            // The tavern dot is on if either the pub-hero or the summon flag is set; the
            // NewPubHeroChanged and NewSummonStateUpdate messages use the same rule.
            _tavernNewDot.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewPubHero ||
                                    HUSingleton<NewLogicManager>.Instance.NewSummon);
            _fortressNewDot.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewFortressChance);
            // The task dot uses the sum of pending tasks and achievements. For example, 0 tasks
            // plus 2 achievements gives 2 > 0, so the dot turns on.
            _newTaskHelper.SetNewDot(GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedTask") +
                                     GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedAchievement") > 0);
            _newMailHelper.SetNewDot(GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedMail") > 0);
            SetInstanceBtn();
            SetArenaBtn();
            SetGuildBtn();
            SetKingTaskBtn();
            SetHomelandBtn();

            SetCountDownReward();
            SetCarnivalBtn();
            SetActivityBtn();
            SetCardActivityBtn();
            SetFirstChargeBtn();
            SetFriendBtn();
            SetLevelGiftBtn();
            SetTimeLimitActivityBtn();
            SetFestivalActivityBtn();
        }

        /// <summary>
        /// The effect is switched off first so that it reappears only when the timer has reached
        /// zero on this call or in the finish callback.
        /// </summary>
        private void SetCountDownReward()
        {
            _effect.SetActive(false);
            int nextTime = GS2CSHandler.BlackBoard.GetInt("TimeRewardTimeNext");
            // -1 hides the timed-reward panel and returns before the countdown is created or
            // touched.
            if (nextTime == -1)
            {
                _timeRewardPanel.gameObject.SetActive(false);
                return;
            }
            else
            {
                _timeRewardPanel.gameObject.SetActive(true);
            }

            // The countdown and its callbacks are built once; later calls only reset its value and
            // restart or stop it.
            if (_countDown == null)
            {
                _countDown = new TimeCountDownEntity();
                // The hour, minute and second arguments are ignored; the text is formatted from
                // the entity's remaining value instead.
                _countDown.SetOnSecond((hour, minu, second) =>
                {
                    _timeLeft.text =
                        UIUtil.GetActivityHourTimeFormat((int)this._countDown.GetValue());
                });
                // On finish, the stored next time is set to 0. A later SetCountDownReward call
                // then compares 0 with server time, takes the expired branch, and shows the claim
                // effect again.
                _countDown.SetOnFinished(() =>
                {
                    GS2CSHandler.BlackBoard.WriteInt("TimeRewardTimeNext", 0);
                    _effect.SetActive(true);
                    _timeLeft.text = LocalizationHelper.FormatString("Local_CS_ZYY_75");
                    this._countDown.Stop();
                });
            }

            // The ContainsCounter check keeps repeated refreshes from adding the same entity to
            // the manager pool twice.
            if (!MMSingleton<TimeCountDownManager>.Instance.ContainsCounter(_countDown))
            {
                MMSingleton<TimeCountDownManager>.Instance.AddToPool(_countDown);
            }

            // nextTime is compared with the server clock, and the difference is the remaining
            // wait. For example, with nextTime 1000 and ServerTime 940, the countdown starts from
            // 60.
            if (HUSingleton<ScheduleManager>.Instance.ServerTime < nextTime)
            {
                _countDown.SetValue(nextTime - HUSingleton<ScheduleManager>.Instance.ServerTime);
                _countDown.Start();
            }
            else
            {
                // Mirrors the finish callback for a time that has already passed. SetValue(0) also
                // makes the click handler's GetValue() <= 0 test pass, so the reward can be
                // claimed.
                GS2CSHandler.BlackBoard.WriteInt("TimeRewardTimeNext", 0);
                _effect.SetActive(true);
                _timeLeft.text = LocalizationHelper.FormatString("Local_CS_ZYY_75");
                this._countDown.Stop();
                _countDown.SetValue(0);
            }

            // The preview item is only refreshed when a reward is stored; otherwise it keeps
            // whatever it last showed.
            CommonReward reward = GS2CSHandler.BlackBoard.GetInfo<CommonReward>("TimeReward");
            if (reward != null)
            {
                _rewardShow.RefreshUI(reward);
            }
        }

        /// <summary>
        /// Flips _switchStatus, picks the sprite for the new state, and plays animation 2 of the
        /// window's tween controller with !_switchStatus as its flag, so the two states play
        /// opposite directions.
        /// </summary>
        private void SwitchIntendedPanel()
        {
            _switchStatus = !_switchStatus;
            _switchBtn.GetComponent<Image>().sprite
                = MMSingleton<UISpriteManager>.Instance.GetSprite(
                    "Common", _switchStatus ? "1_sys_button_1_2" : "1_sys_button_1_1");
            gameObject.GetComponent<UITweenAnimationController>().
                PlayTweenAnimation(2, !_switchStatus);
        }

        private void SetFirstChargeBtn()
        {
            int firstState = GS2CSHandler.BlackBoard.GetInt("FirstChargeStatus");
            int totalChargeState = GS2CSHandler.BlackBoard.GetInt("TotalChargeStatus");
            // The entry is hidden only when both statuses are -1. The dot is on if either status
            // is exactly 1; for example, first = -1 and total = 1 shows the button with a dot.
            if (firstState == -1 && totalChargeState == -1)
            {
                _firstChargePanel.gameObject.SetActive(false);
                return;
            }

            _firstChargeNewSign.SetNewDot(firstState == 1 || totalChargeState == 1);
            _firstChargePanel.gameObject.SetActive(true);
        }

        void SetCarnivalBtn()
        {
            // -1 hides the carnival entry and leaves its dot untouched.
            int state = GS2CSHandler.BlackBoard.GetInt("CarnivalState");
            if (state == -1)
            {
                _carnivalPanel.gameObject.SetActive(false);
                return;
            }
            
            // Any non-zero, non-minus-one state turns the dot on. The panel is then shown.
            _carnivalNewSign.SetNewDot(state == 0 ? false : true);
            _carnivalPanel.gameObject.SetActive(true);
        }

        /// <summary>
        /// -1 hides the level gift entry. Any other value is used directly as the remaining time,
        /// and the countdown restarts from it on every call.
        /// </summary>
        void SetLevelGiftBtn()
        {
            int time = GS2CSHandler.BlackBoard.GetInt("LevelGiftTimeRemain");
            if (time == -1)
            {
                _levelGiftPanel.gameObject.SetActive(false);
                return;
            }
            this._levelGiftPanel.gameObject.SetActive(true);
            if (_levelGiftCountDown == null)
            {
                _levelGiftCountDown = new TimeCountDownEntity();
                // The per-second callback is empty; this timer drives no text and exists only for
                // its finish callback.
                _levelGiftCountDown.SetOnSecond((hour, minu, second) =>
                {
                });
                _levelGiftCountDown.SetOnFinished(() =>
                {
                    // On finish the stored value is set to -1, so the next SetLevelGiftBtn call
                    // also keeps the panel hidden.
                    GS2CSHandler.BlackBoard.WriteInt("LevelGiftTimeRemain", -1);
                    _levelGiftPanel.gameObject.SetActive(false);
                });
            }

            if (!MMSingleton<TimeCountDownManager>.Instance.ContainsCounter(_levelGiftCountDown))
            {
                MMSingleton<TimeCountDownManager>.Instance.AddToPool(_levelGiftCountDown);
            }

            _levelGiftCountDown.SetValue(time);
            _levelGiftCountDown.Start();
        }

        /// <summary>
        /// The instance dot is on if any of the four pending instance counts is above zero.
        /// </summary>
        private void SetInstanceBtn()
        {
            _instanceNewDot.SetNewDot(GS2CSHandler.BlackBoard.GetInt("unReceivedGoldInstance") > 0 ||
                        GS2CSHandler.BlackBoard.GetInt("unReceivedExpInstance") > 0 ||
                        GS2CSHandler.BlackBoard.GetInt("unReceivedHeroFragInstance") > 0 ||
                        GS2CSHandler.BlackBoard.GetInt("unReceivedFateInstance") > 0);
        }

        /// <summary>
        /// The arena dot combines a pending auto-battle count with two NewLogicManager chance
        /// flags; any one of them turns it on.
        /// </summary>
        private void SetArenaBtn()
        {
            _arenaNewDot.SetNewDot(GS2CSHandler.BlackBoard.GetInt("unReceivedAutoArenaBattle") > 0 ||
                                        HUSingleton<NewLogicManager>.Instance.NewArenaBattleChance ||
                                        HUSingleton<NewLogicManager>.Instance.NewWarriorArenaChance);
        }

        private void SetGuildBtn()
        {
            _guildNewDot.SetNewDot(GS2CSHandler.BlackBoard.GetInt("unReceivedGuildBoss") > 0);
        }

        private void SetKingTaskBtn()
        {
            // The king task dot is on for either the NewKingTask flag or a positive pending
            // king-task count.
            _kingtaskNewDot.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewKingTask ||
                                      GS2CSHandler.BlackBoard.GetInt("unReceivedKingTask") > 0);
        }

        private void SetFriendBtn()
        {
            bool hasNewDot = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedFriendReq") > 0;
            _newFriendHelper.SetNewDot(hasNewDot);
        }

        /// <summary>
        /// The activity dot is the OR of five sources: daily sign, ActivityState == 1, unclaimed
        /// fund, either cumulative card count, or weekly sign. The DisableActivityRedDot local
        /// setting then overrides the result to off.
        /// </summary>
        private void SetActivityBtn()
        {
            bool newSign = false;
            bool unreceivedFundSign = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedFund") > 0;
            bool cardActtivityRedPoint = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedCumulativeKingdomCard") > 0
                                         || GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedCumulativeLifeCard") > 0;
            MMLogger.Log("签到红点：" + HUSingleton<NewLogicManager>.Instance.NewDailySign);
            MMLogger.Log("ActivityState" + GS2CSHandler.BlackBoard.GetInt("ActivityState"));
            if (HUSingleton<NewLogicManager>.Instance.NewDailySign
                || GS2CSHandler.BlackBoard.GetInt("ActivityState") == 1
                || unreceivedFundSign
                || cardActtivityRedPoint
                || HUSingleton<NewLogicManager>.Instance.NewWeeklySign)
            {
                newSign = true;
            }

            if (User.Me.LocalConfig.DisableActivityRedDot)
            {
                newSign = false;
            }
            _activityNewSign.SetNewDot(newSign);
        }

        /// <summary>
        /// The card activity entry is visible unless its status is -1, and its dot is cleared on
        /// every call.
        /// </summary>
        private void SetCardActivityBtn()
        {
            int state = GS2CSHandler.BlackBoard.GetInt("CardActivityStatus");
            MMLogger.Log("TimedBagStatus" + GS2CSHandler.BlackBoard.GetInt("CardActivityStatus"));
            if (state == -1)
            {
                _cardActivityPanel.SetActive(false);
            }
            else
            {
                _cardActivityPanel.SetActive(true);
            }
            _cardActivityNewSign.SetNewDot(false);
        }

        /// <summary>
        /// Visible unless the status is -1, and the dot is on only for a status above zero. A
        /// status of 0 therefore shows the entry without a dot.
        /// </summary>
        private void SetTimeLimitActivityBtn()
        {
            int state = GS2CSHandler.BlackBoard.GetInt("TimeLimitActivityStatus");
            MMLogger.Log("timeLimitActivityStatus" + GS2CSHandler.BlackBoard.GetInt("TimeLimitActivityStatus"));
            if (state == -1)
            {
                _timeLimitActivityPanel.SetActive(false);
            }
            else
            {
                _timeLimitActivityPanel.SetActive(true);
            }
            _timeLimitActivityNewSign.SetNewDot(state > 0);
        }

        /// <summary>
        /// Same rule as the time-limit entry: -1 hides it, 0 shows it plainly, and a positive
        /// status adds the dot.
        /// </summary>
        private void SetFestivalActivityBtn()
        {
            int state = GS2CSHandler.BlackBoard.GetInt("FestivalActivityStatus");
            MMLogger.Log("FestivalActivityStatus" + GS2CSHandler.BlackBoard.GetInt("FestivalActivityStatus"));
            if (state == -1)
            {
                _festivalActivityPanel.SetActive(false);
            }
            else
            {
                _festivalActivityPanel.SetActive(true);
            }
            _festivalActivityNewSign.SetNewDot(state > 0);
        }

        /// <summary>
        /// The homeland dot follows only the NewTamerChance flag.
        /// </summary>
        private void SetHomelandBtn()
        {
           _homelandNewDot.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewTamerChance); 
        }

        /// <summary>
        /// base.Open runs before RefreshUI so the window is open when its widgets are refreshed.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            RefreshUI();

            // On open the bag dot uses only NewFragment, while the NewFragmentChange and
            // NewEquipBoxStateUpdate messages also OR in NewEquipBox.
            _bagNewDot.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewFragment);
            // Resets the banner state and sprite to the same state SwitchIntendedPanel produces
            // when _switchStatus is true, and snaps the banner tween back to its position before
            // the opening animation.
            _switchStatus = true;
            _switchBtn.GetComponent<Image>().sprite
                = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_sys_button_1_2");
            _intentedBanner.GetComponent<UITweenAnimation>().ResetPosition(true);
            // The two tutorial events are cast only after opening animation 1 completes. The
            // OnCastleOpen event below is cast at once, before that animation ends.
            gameObject.GetComponent<UITweenAnimationController>().
                PlayTweenAnimation(1, false, () =>
                {
                    HUSingleton<MMMessageSystem>.Instance.
                        CastEvent((int)TutoEvent.OnActive, "Tutorial");
                    HUSingleton<MMMessageSystem>.Instance.
                        CastEvent((int)TutoEvent.OnOpened, "Tutorial");
                });
            HUSingleton<MMMessageSystem>.Instance.
                CastEvent((int)TutoEvent.OnCastleOpen
                    , "UI2UI");

            // The kanban is rebuilt only when the player's chosen id changed since it was last
            // shown, which avoids reloading the model on every open.
            if (_lastKanBanId != User.Me.LocalConfig.KanBanId)
            {
                RefreshKanBan();
            }
        }

        /// <summary>
        /// Compares the first three entries of the incoming id array with the stored
        /// "ChatIDTagArray" and sums the differences. For example, [5,3,0] against [2,3,0] gives 3,
        /// so the dot shows "3"; a sum of 0 hides it, and anything above 20 shows "20+". Both
        /// arrays must hold at least three entries.
        /// </summary>
        private void HandleNewChatDot(int[] newestRecentID)
        {
            MMLogger.Log("刷新了红点");
            int[] lastID = GS2CSHandler.BlackBoard.GetInfo<int[]>("ChatIDTagArray");
            int dis1 = newestRecentID[0] - lastID[0];
            int dis2 = newestRecentID[1] - lastID[1];
            int dis3 = newestRecentID[2] - lastID[2];
            int sum = dis1 + dis2 + dis3;
            if (sum == 0)
            {
                _chatNewDot.SetActive(false);
            }
            else if (sum <= 20)
            {
                _chatNewDot.SetActive(true);
                _chatNewText.text = sum.ToString();
            }
            else
            {
                _chatNewDot.SetActive(true);
                _chatNewText.text = "20+";
            }
        }

        /// <summary>
        /// Listens on three message channels; RemoveEventListener must remove exactly the same
        /// handler and channel pairs, or this window keeps receiving messages after it is torn
        /// down.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(
                HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(
                HandleNewLogic2UIMessage, "NewLogic2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(
                HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(
                HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(
                HandleNewLogic2UIMessage, "NewLogic2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(
                HandleLogic2UIMessage, "Logic2UI");
        }

        /// <summary>
        /// Maps each new-logic event id to the refresh that reads the affected flags or counts.
        /// Several ids share one refresh, and ids not listed are ignored.
        /// </summary>
        private void HandleNewLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case (int)NewLogicEvent.NewFragmentChange:
                case (int)NewLogicEvent.NewEquipBoxStateUpdate:
                    _bagNewDot.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewFragment ||
                                            HUSingleton<NewLogicManager>.Instance.NewEquipBox);
                    break;
                case (int)NewLogicEvent.NewWarriorActivityChance:
                case (int)NewLogicEvent.NewSellActivityGlobalRewardState:
                    SetActivityBtn();
                    break;
                case (int)NewLogicEvent.NewPubHeroChanged:
                case (int)NewLogicEvent.NewSummonStateUpdate:
                    _tavernNewDot.SetNewDot(
                            HUSingleton<NewLogicManager>.Instance.NewPubHero ||
                            HUSingleton<NewLogicManager>.Instance.NewSummon);
                    break;
                case (int)NewLogicEvent.NewKingTaskChanceUpdate:
                case (int)NewLogicEvent.NewKingGuildTaskState:
                    SetKingTaskBtn();
                    break;
                case (int)NewLogicEvent.BlackListCountDownChange:
                    SetActivityBtn();
                    break;
                case (int)NewLogicEvent.NewCarnivalCommonChance:
                    SetCarnivalBtn();
                    break;
                case (int)NewLogicEvent.NewUndoAchievementChance:
                    _newTaskHelper.SetNewDot(GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedTask") +
                                             GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedAchievement") > 0);
                    break;
                case (int)NewLogicEvent.NewMailChange:
                    _newMailHelper.SetNewDot(GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedMail") > 0);
                    break;
                case (int)NewLogicEvent.NewCardActivityChance:
                    SetCardActivityBtn();
                    break;
                case (int)NewLogicEvent.NewChatRecentIDChange:
                    // The incoming chat ids are read from "ChatIDNewComing" and compared with the
                    // stored tag array in HandleNewChatDot.
                    int[] recentNewComingIDArray =
                        GS2CSHandler.BlackBoard.GetInfo<int[]>("ChatIDNewComing");
                    HandleNewChatDot(recentNewComingIDArray);

                    break;
                case (int)NewLogicEvent.NewFundChange:
                case (int)NewLogicEvent.NewActivityPageStateChange:
                    SetActivityBtn();
                    break;
                case (int)NewLogicEvent.NewFriendDataChance:
                    SetFriendBtn();
                    break;
                case (int)NewLogicEvent.NewMultiAdventureChance:
                case (int)NewLogicEvent.NewHeroFragmentAdventureChance:
                case (int)NewLogicEvent.NewFateChipAdventureChance:
                case (int)NewLogicEvent.NewTrainTowerHarvestChance:
                    SetInstanceBtn();
                    break;
                case (int)NewLogicEvent.NewCreationAltarChance:
                case (int)NewLogicEvent.NewAutoArenaChance:
                case (int)NewLogicEvent.NewArenaBattleChance:
                    SetArenaBtn();
                    break;
                case (int)NewLogicEvent.NewGuildBossChance:
                    SetGuildBtn();
                    break;
                case (int)NewLogicEvent.NewTamerChance:
                    SetHomelandBtn();
                    break;
                case (int)NewLogicEvent.NewTimeLimitActivityStateReset:
                    SetTimeLimitActivityBtn();
                    break;
                case (int)NewLogicEvent.NewFestivalActivityStateReset:
                    SetFestivalActivityBtn();
                    break;
            }
        }

        /// <summary>
        /// Each case casts the message args with "as" to the type that event carries, so the sender
        /// must send that args type for the field read to work.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case (int)UI2UIEvent.CastleGoToPage:
                    UICastleGoToPageEventArgs args = e as UICastleGoToPageEventArgs;
                    GotoPage(args.moduleType);
                    break;
                case (int)UI2UIEvent.ChatNewDotRefresh:
                    ChatNewDotsRefreshEventArgs chatNewDotsRefreshEventArgs = e as ChatNewDotsRefreshEventArgs;
                    HandleNewChatDot(chatNewDotsRefreshEventArgs.newestID);
                    break;
                case (int)UI2UIEvent.CastleRefreshKanbanPos:
                    RefreshKanBan();
                    break;
            }
        }

        /// <summary>
        /// Server-driven updates. The home-page notice refresh runs only while the window is open,
        /// while the other cases refresh their single entry regardless.
        /// </summary>
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case (int)Logic2UIEvent.UpdateKingdomTime:
                    SetCountDownReward();
                    break;
                case (int)Logic2UIEvent.FirstRechargeStatusChange:
                    SetFirstChargeBtn();
                    break;
                case (int)Logic2UIEvent.RefreshHomePageNotice:
                    if (IsOpened)
                        RefreshUI();
                    break;
                case (int)Logic2UIEvent.LevelGiftTimeUpdate:
                    SetLevelGiftBtn();

                    break;
            }
        }

        /// <summary>
        /// Opens a module page on request from another UI. Most branches send a server request
        /// rather than opening a window, and some first write a BlackBoard key the later handler
        /// can read. Types without a case do nothing.
        /// </summary>
        private void GotoPage(ModuleUnlockType type)
        {
            switch (type)
            {
                case ModuleUnlockType.背包:
                    DQWindowManager.Instance.OpenWindow<UIBagWindow>(null);
                    break;
                case ModuleUnlockType.酒馆:
                    // While the tutorial check for id 1 reports unfinished, the pub data is
                    // requested. Otherwise the normal summon type is stored first, and then the
                    // summon page is requested.
                    if (!HUSingleton<TutoManager>.Instance.CheckIsFinished(1))
                    {
                        CS2GSHandler.ReqPubData();
                    }
                    else
                    {
                        GS2CSHandler.BlackBoard.WriteInfo("TargetSummonActivityType", SummonActivityType.NormalSummon);
                        CS2GSHandler.ReqSummonPageData();
                    }

                    break;
                case ModuleUnlockType.祭坛:
                    // The altar opens on all heroes and only those equips whose HeroOwner is null.
                    AltarWindowData data = new AltarWindowData
                    {
                        CurrentStarFilterID = 0,
                        HeroDatas = User.Me.GetHeroes(),
                        isInHeroPage = true,
                        EquipDatas = User.Me.GetEquips().FindAllInternal((t) => t.HeroOwner == null)
                    };
                    DQWindowManager.Instance.OpenWindow<UIAltarWindow>(data);
                    break;
                case ModuleUnlockType.商店:
                    GS2CSHandler.BlackBoard.WriteInt("StoreSourceID", (int)SourcePageEnum.城堡);
                    CS2GSHandler.ReqStoreData();
                    break;
                case ModuleUnlockType.试炼之塔:
                    GS2CSHandler.BlackBoard.WriteInfo("towerType", 0);
                    CS2GSHandler.ReqTrainTowerPageData();
                    break;
                case ModuleUnlockType.副本:
                    CS2GSHandler.ReqInstancePageData();
                    break;
                case ModuleUnlockType.竞技场:
                    DQWindowManager.Instance.OpenWindow<UIArenaEntranceWindow>(null);
                    break;
                case ModuleUnlockType.国王悬赏:
                    CS2GSHandler.ReqGetKingTaskData();
                    break;
                case ModuleUnlockType.好友:
                    CS2GSHandler.ReqGetFriendListPageData();
                    break;
                case ModuleUnlockType.许愿池:
                    CS2GSHandler.ReqGetWishPoolData(WishPoolType.Normal);
                    break;
                case ModuleUnlockType.公会:
                    // Without guild data the guild list is requested; with it, the guild main page
                    // is.
                    if (User.Me.MyGuildData == null)
                        CS2GSHandler.ReqGetGuildList("");
                    else
                        CS2GSHandler.ReqGetGuildMainPageData();
                    break;
                case ModuleUnlockType.勇士赛:
                    CS2GSHandler.ReqWarriorArenaMainPageData();
                    break;
                case ModuleUnlockType.堡垒突袭:
                    CS2GSHandler_Fortress.ReqFortressMainData();
                    break;
                case ModuleUnlockType.女神圣殿:
                    DQWindowManager.Instance.OpenWindow<UIHomelandEntranceWindow>(null);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Releases any previous model first, so at most one model sits under _modelPanel. The new
        /// one is then placed, scaled and turned 180 degrees to face forward. The loaded object
        /// must have an Animator component, since the show trigger is set on it.
        /// </summary>
        void ShowKanBanModel(string showModelPath)
        {
            if (_model != null)
                MMSingleton<ObjectManager>.Instance.ReleaseObject(_model);
            _model = MMSingleton<ObjectManager>.Instance.Instantiate(showModelPath, _modelPanel, 300f);
            _model.transform.localScale = new Vector3(600, 600, 600);
            _model.transform.localPosition = new Vector3(0, -600, -200 - 300);
            _model.transform.localRotation = Quaternion.Euler(0, 180, 0);
            _model.layer = LayerMask.NameToLayer("UI");
            if (_model.GetComponent<UIModelShowAniamtion>() == null)
                _model.AddComponent<UIModelShowAniamtion>();
            // GetComponentsInChildren includes the root, so every object in the model ends up on
            // the UI layer.
            foreach (var trans in _model.GetComponentsInChildren<Transform>())
            {
                trans.gameObject.layer = LayerMask.NameToLayer("UI");
            }

            // Rotation is disabled and the "TShow" trigger fired after the animation component is
            // attached, covering models that lacked it.
            _model.GetComponent<UIModelShowAniamtion>().DisableModelRotation();
            _model.GetComponent<Animator>().SetTrigger(Animator.StringToHash("TShow"));
        }

        /// <summary>
        /// The id is recorded before anything is shown, so Open will not rebuild the same kanban
        /// again. With no kanban entry for the id, it is used as a hero id and that hero's model is
        /// shown. Otherwise the entry's type picks the single display to keep: Prefab hides all
        /// three, CatSpine shows the window manager's Live2dKanBan, and Image shows the sprite. Any
        /// other type changes nothing.
        /// </summary>
        void RefreshKanBan()
        {
            _lastKanBanId = User.Me.LocalConfig.KanBanId;
            var kanban = HUSingleton<CommonConfig>.Instance.GetKanBanInfoById(_lastKanBanId);
            if (kanban == null)
            {
                DQWindowManager.Instance.Live2dKanBan.SetActive(false);
                _kanbanImage.gameObject.SetActive(false);
                ShowKanBanModel(HUSingleton<HeroManager>.Instance.GetHeroBaseConfigInfo(_lastKanBanId)
                    .ShowModelPath);
            }
            else if (kanban.Type == KanbanType.Prefab)
            {
                DQWindowManager.Instance.Live2dKanBan.SetActive(false);
                _kanbanImage.gameObject.SetActive(false);

                if (_model != null)
                {
                    _model.SetActive(false);
                }
            }
            else if (kanban.Type == KanbanType.CatSpine)
            {
                DQWindowManager.Instance.Live2dKanBan.SetActive(true);
                _kanbanImage.gameObject.SetActive(false);

                if (_model != null)
                {
                    _model.SetActive(false);
                }
            }
            else if (kanban.Type == KanbanType.Image)
            {
                DQWindowManager.Instance.Live2dKanBan.SetActive(false);
                _kanbanImage.gameObject.SetActive(true);
                _kanbanImage.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(kanban.TexturePath);

                if (_model != null)
                {
                    _model.SetActive(false);
                }
            }
        }
    }
}
