/*
 * Runs the fixed main-menu window. It fills the top banner with the current user's name, level,
 * experience, currencies, portrait and power, and keeps four bottom tab buttons showing which tab
 * is selected. LoadContent finds the widgets, Init wires clicks and a window-open hook, and
 * InitEventListener subscribes five message channels. Most battle-start messages close the source
 * window, open UIFightWindow with skill-button data, highlight the fight tab and then cast an init
 * message to the battle side. Cloud-transition messages and window openings decide whether the top
 * and bottom panels show, and OnUpdate refreshes a clock and battery banner.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Registered under the name MenuWindow with the Fixed window type.
    /// </summary>
    [UIWindow("MenuWindow", UIWindowType.Fixed)]
    public class UIMenuWindow : UIBaseWindow
    {
        /// <summary>
        /// Raw message id cast on the UI2Battle table when a warrior-arena battle is entered
        /// through WARRIOR_ARENA_GOTO_BATTLE.
        /// </summary>
        private const int WarriorArenaGotoBattleMsgId = 13;
        /// <summary>
        /// Raw message id cast on the Logic2UI channel on the senior-arena fast-fight path; this
        /// window also subscribes to Logic2UI, so its own handler receives that id too.
        /// </summary>
        private const int SeniorArenaFastFightMsgId = 228;

        /// <summary>
        /// Top-banner widgets: they are found by path in LoadContent and written by Open and by the
        /// Logic2UI handler. frame holds the portrait border sprite.
        /// </summary>
        private  Image _userIcon;
        private  Image frame;
        private  Text _userName;
        private  Text _userLevel;
        /// <summary>
        /// Fill amount is the current experience over the experience needed for the current level.
        /// </summary>
        private  Image _expFill;

        /// <summary>
        /// Currency widgets. The add buttons send page-data requests when clicked.
        /// </summary>
        private Button _coinAddButton;
        private  Text _goldLabel;
        private  Button _diamondAddButton;
        private  Text _diamondLabel;
        /// <summary>
        /// Privilege badge icon and its level overlay; both are hidden when the badge id is zero or
        /// below.
        /// </summary>
        private  Image _pbIcon;
        private  Image _pbIconLevel;
        /// <summary>
        /// Dot indicator on the coin add button. It is driven by
        /// NewLogicManager.Instance.NewGoldGetSign and cleared by INVALIDATE_GOLD_BUTTON_SIGN.
        /// </summary>
        private NewDotHelper _newGoldGetHelper;
        
        /// <summary>
        /// Bottom tab buttons are held as Images so RefreshButtonBtnUI can swap their background
        /// sprites and find the selected one by reference.
        /// </summary>
        private  Image _castleButton;
        private  Image _fightButton;
        private  Image _advButton;
        private  Image _heroInfoButton;

        /// <summary>
        /// Icon child of each tab button, resized and moved by SetIconState to show selection.
        /// </summary>
        private RectTransform _castleIcon;
        private RectTransform _fightIcon;
        private RectTransform _advIcon;
        private RectTransform _heroInfoIcon;
        /// <summary>
        /// Overlay on the adventure tab that is shown while the adventure module is still locked.
        /// </summary>
        private UILockPanel _advLockPanel;

        /// <summary>
        /// Panel roots. Every other widget is found under one of them, and SetTopStatus and
        /// SetBottomStatus toggle them.
        /// </summary>
        private GameObject _topPanel;
        private GameObject _bottomPanel;
        /// <summary>
        /// Clock and battery widgets, refreshed on open and then every 500 OnUpdate calls.
        /// </summary>
        private Text _timeLabel;
        private Image _batteryFill;
        private Text _powerShow;
        /// <summary>
        /// Finds each widget by hierarchy path. The panel roots are found first because most
        /// lookups search under them, and the tab icons are searched under their buttons, so the
        /// button lookups must come before the icon lookups.
        /// </summary>
        protected override void LoadContent()
        {
            _topPanel = UIUtil.FindComponent<Transform>(transform,"TopPanel").gameObject;
            _bottomPanel = UIUtil.FindComponent<Transform>(transform, "BottomPanel").gameObject;
            _userIcon = UIUtil.FindComponent<Image>(_topPanel.transform, "iconBanner/icon_bg/iconMask/icon");
            frame = UIUtil.FindComponent<Image>(_topPanel.transform,"iconBanner/icon_bg/icon_frame");
            _userName = UIUtil.FindComponent<Text>(_topPanel.transform, "iconBanner/userName");
            _userLevel = UIUtil.FindComponent<Text>(_topPanel.transform, "iconBanner/userLevel");
            _expFill = UIUtil.FindComponent<Image>(_topPanel.transform, "iconBanner/expBg/fill");
            _coinAddButton = UIUtil.FindComponent<Button>(_topPanel.transform, "rightPanel/coinsBanner/coinAddButton");
            // The dot helper and the adventure lock panel are obtained through SetComponent; the
            // other widgets use FindComponent.
            _newGoldGetHelper = UIUtil.SetComponent<NewDotHelper>(_topPanel.transform, "rightPanel/coinsBanner/coinAddButton");
            _goldLabel = UIUtil.FindComponent<Text>(_topPanel.transform, "rightPanel/coinsBanner/coinsValue");
            _diamondAddButton = UIUtil.FindComponent<Button>(_topPanel.transform, "rightPanel/diamondBanner/diamondAddButton");
            _diamondLabel = UIUtil.FindComponent<Text>(_topPanel.transform, "rightPanel/diamondBanner/diamondValue");
            _pbIcon = UIUtil.FindComponent<Image>(_topPanel.transform, "iconBanner/pbIcon");
            _pbIconLevel = UIUtil.FindComponent<Image>(_topPanel.transform, "iconBanner/pbIcon/iconLevel");

            _castleButton = UIUtil.FindComponent<Image>(_bottomPanel.transform, "castleButton");
            _fightButton = UIUtil.FindComponent<Image>(_bottomPanel.transform, "fightButton");
            _heroInfoButton = UIUtil.FindComponent<Image>(_bottomPanel.transform, "heroInfoButton");
            _advButton = UIUtil.FindComponent<Image>(_bottomPanel.transform, "adventureButton");

            _castleIcon = UIUtil.FindComponent<RectTransform>(_castleButton.transform,"icon");
            _fightIcon = UIUtil.FindComponent<RectTransform>(_fightButton.transform, "icon");
            _advIcon = UIUtil.FindComponent<RectTransform>(_advButton.transform, "icon");
            _heroInfoIcon = UIUtil.FindComponent<RectTransform>(_heroInfoButton.transform, "icon");

            _advLockPanel = UIUtil.SetComponent<UILockPanel>(_bottomPanel.transform,"adventureButton/lockPanel");
            _timeLabel = UIUtil.FindComponent<Text>(_topPanel.transform,"timeBanner/timeLabel");
            _batteryFill = UIUtil.FindComponent<Image>(_topPanel.transform,"timeBanner/batteryBg/fill");
            _powerShow = UIUtil.FindComponent<Text>(_topPanel.transform, "iconBanner/userPower");
        }

        /// <summary>
        /// Subscribes the five handlers by channel name. RemoveEventListener removes the same five
        /// pairs, so a channel added here also needs a matching removal there.
        /// </summary>
        protected override void InitEventListener()
        {
            MMMessageSystem.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
            MMMessageSystem.Instance.AddListener(HandleBattle2UIMessage, "Battle2UI");
            MMMessageSystem.Instance.AddListener(HandleNewLogic2UIMessage, "NewLogic2UI");
            MMMessageSystem.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            MMMessageSystem.Instance.AddListener(HandleBattleUnblockMessage, "BattleUnblock");
        }

        protected override void RemoveEventListener()
        {
            MMMessageSystem.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
            MMMessageSystem.Instance.RemoveListener(HandleBattle2UIMessage, "Battle2UI");
            MMMessageSystem.Instance.RemoveListener(HandleNewLogic2UIMessage, "NewLogic2UI");
            MMMessageSystem.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            MMMessageSystem.Instance.RemoveListener(HandleBattleUnblockMessage, "BattleUnblock");
        }

        /// <summary>
        /// Rebuilds the whole banner from User.Me each time the window opens, highlights the fight
        /// tab by default and shows both panels.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            RefreshButtonBtnUI(_fightButton);
            // Power is recomputed before it is read, which is the same order the team-change
            // messages use.
            User.Me.UpdateUserPower();
            _powerShow.text = User.Me.UserPower.ToString();
            _userName.text = User.Me.UserName;
            _userLevel.text = User.Me.Level.ToString();

            // The division runs on the values' own type, and only the quotient is converted with
            // ToFloat.
            _expFill.fillAmount = (User.Me.Exp / CommonConfig.Instance.GetExpNeed(User.Me.Level)).ToFloat();
            _diamondLabel.text = User.Me.Diamond.ToString();
            // Gold goes through GetLargeNumDisplay, while diamonds are shown as a plain number.
            _goldLabel.text = UIUtil.GetLargeNumDisplay(User.Me.Gold);
            _newGoldGetHelper.SetNewDot(NewLogicManager.Instance.NewGoldGetSign);
            _userIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(HeroManager.Instance.GetUserIconPath(User.Me.MyPDData.HeadIconId));
            frame.sprite = UIUtil.GetHeroHeadFrameSprite(User.Me.MyPDData.HeadFrameId);
            RefreshPbIcon();
            SetAdvLockPanel();

            // Fills the clock at once instead of waiting for OnUpdate's tick count to reach 500.
            RefreshTimeBanner();
            SetTopStatus(true);
            SetBottomStatus(true);
        }

        /// <summary>
        /// A PrivilegeBadgeId of zero or below hides the badge and returns before any sprite is
        /// touched. Otherwise the badge and its level overlay are both set from the same display
        /// data.
        /// </summary>
        private void RefreshPbIcon()
        {
            if (User.Me.MyPDData.PrivilegeBadgeId <= 0)
            {
                _pbIcon.gameObject.SetActive(false);
                return;
            }
            _pbIcon.gameObject.SetActive(true);
            _pbIcon.sprite = UIUtil.GetPbIconByDisplayData(User.Me.MyPDData);
            _pbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(User.Me.MyPDData);
        }

        /// <summary>
        /// Locks the adventure tab while the current stage id is below the unlock stage for
        /// ModuleUnlockType.冒险. Raycasts on the button are turned off so it ignores clicks, and the
        /// lock panel shows a localized text built from the unlock stage's name. With an unlock
        /// stage of 20, stage 19 is locked and stage 20 unlocks.
        /// </summary>
        private void SetAdvLockPanel()
        {
            int nextStageId = CommonConfig.Instance.GetUnlockStageByModuleId(ModuleUnlockType.冒险);
            if (User.Me.CurStageId < nextStageId)
            {
                _advButton.GetComponent<Image>().raycastTarget = false;
                _advLockPanel.gameObject.SetActive(true);
                _advLockPanel.RefreshUI(LocalizationHelper.FormatString("Local_CS_ZYY_28",StageManager.Instance.GetStageInfoById(nextStageId).LocalName));
                return;
            }
            _advButton.GetComponent<Image>().raycastTarget = true;
            _advLockPanel.gameObject.SetActive(false);
        }

        /// <summary>
        /// Binds the click handlers and hooks OnUIWindowOpen; Terminate removes that hook.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            // The three window tabs first ask CheckExchangeResult and stop if it reports the
            // blocking flag. Otherwise they open their window and highlight their own button.
            UIEventListener.Get(_castleButton.gameObject).OnClick = (go, eventData) =>
              {
                  if (CheckExchangeResult()) return;
                  DQWindowManager.Instance.OpenWindow<UICastleWindow>();
                  RefreshButtonBtnUI(_castleButton);
              };

            UIEventListener.Get(_heroInfoButton.gameObject).OnClick = (go, eventData) =>
            {
                if (CheckExchangeResult()) return;
                DQWindowManager.Instance.OpenWindow<UIHeroSelectWindow>();
                RefreshButtonBtnUI(_heroInfoButton);
            };

            UIEventListener.Get(_fightButton.gameObject).OnClick = (go, eventData) =>
            {
                if (CheckExchangeResult()) return;
                DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                RefreshButtonBtnUI(_fightButton);
            };

            // The adventure tab opens nothing directly and only sends a data request. Its
            // highlight comes later through the UI2UI CLICK_ADVENTURE_BTN message.
            UIEventListener.Get(_advButton.gameObject).OnClick = (go, eventData) =>
            {
                if (CheckExchangeResult()) return;
                CS2GSHandler.ReqAdventureMainData();
            };

            // The portrait and currency buttons skip CheckExchangeResult and are never blocked by
            // it.
            UIEventListener.Get(_userIcon.gameObject).OnClick = (go, eventData) => 
            {
                DQWindowManager.Instance.OpenWindow<UIUserInfoPopWindow>();
            };

            UIEventListener.Get(_coinAddButton.gameObject).OnClick = (go, eventData) => 
            {
                CS2GSHandler.ReqGetRedeemGoldPageData();
            };
            UIEventListener.Get(_diamondAddButton.gameObject).OnClick = (go, eventData) => 
            {
                CS2GSHandler.ReqGetBuyDiamondPageData();
            };

            DQWindowManager.Instance.OnUIWindowOpen += OnWindowOpen;
            // Stores the gold label's position on the UI canvas in the blackboard under
            // CoinEndPoint. It is computed once, after LoadContent has found _goldLabel.
            GS2CSHandler.BlackBoard.WriteVector3(CsToGsConstValue.CoinEndPoint, UIUtil.GetFixedCanvasPosition(DQWindowManager.Instance.UICanvas, _goldLabel.GetComponent<RectTransform>()));
        }

        /// <summary>
        /// Runs for each window that DQWindowManager opens. Opening UIFightWindow while the fight
        /// module is unavailable and AutoChallenge is on hides the top panel. Any other
        /// fight-window opening, any non-Interface window and the replay window leave the panels as
        /// they are. Every other Interface window shows both panels.
        /// </summary>
        private void OnWindowOpen(UIBaseWindow window)
        {
            if (window is UIFightWindow && !User.Me.IsFightModuleAvailable && User.Me.LocalConfig.AutoChallenge)
            {
                SetTopStatus(false);
                return;

            }
            if (window is UIFightWindow || window.WindowType != UIWindowType.Interface || window is UIReplayFightWindow)
            {
                return;
            }
            SetTopStatus(true);
            SetBottomStatus(true);


        }

        /// <summary>
        /// Removes the OnUIWindowOpen hook added in Init, so a terminated window gets no further
        /// open callbacks.
        /// </summary>
        public override void Terminate()
        {
            base.Terminate();
            DQWindowManager.Instance.OnUIWindowOpen -= OnWindowOpen;
        }

        /// <summary>
        /// Only UPDATE_NEW_GOLD is handled, and it redraws the gold dot from the current sign.
        /// </summary>
        private void HandleNewLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch (msgId)
            {
                case NewLogic2UIMessage.UPDATE_NEW_GOLD:
                    _newGoldGetHelper.SetNewDot(NewLogicManager.Instance.NewGoldGetSign);
                    break;
            }
        }

        /// <summary>
        /// Other windows report tab clicks here, which keeps the highlighted tab in step with them.
        /// Team messages recompute and show power; SET_TEAM does so only when the blackboard int
        /// SetTeamType is 1.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch (msgId)
            {
                case UI2UIMessage.CLICK_CASTLE_BTN:
                    RefreshButtonBtnUI(_castleButton);
                    break;
                case UI2UIMessage.CLICK_FIGHT_BTN:
                    RefreshButtonBtnUI(_fightButton);
                    break;
                case UI2UIMessage.CLICK_HEROINFO_BTN:
                    RefreshButtonBtnUI(_heroInfoButton);
                    break;
                case UI2UIMessage.CLICK_ADVENTURE_BTN:
                    RefreshButtonBtnUI(_advButton);
                    break;
                case UI2UIMessage.INVALIDATE_GOLD_BUTTON_SIGN:
                    _newGoldGetHelper.SetNewDot(false);
                    break;
                case UI2UIMessage.SET_TEAM_CHANGED:
                    User.Me.UpdateUserPower();
                    _powerShow.text = User.Me.UserPower.ToString();
                    break;
                case UI2UIMessage.SET_TEAM:
                    if (GS2CSHandler.BlackBoard.GetInt("SetTeamType") == 1)
                    {
                        User.Me.UpdateUserPower();
                        _powerShow.text = User.Me.UserPower.ToString();
                    }
                    break;

            }
        }

        private void HandleBattleUnblockMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch (msgId)
            {
                // A failure message that is not a FightFailMsg is ignored. A STAGE failure logs a
                // string containing the current stage id to DataLogManager. With AutoChallenge on,
                // it then casts CLOSE_AUTO_STAGE and shows a short message instead of the lose
                // popup. Failures in every other module open the popup directly.
                case BattleUnblockMsg.BattleFail:
                    FightFailMsg fightFailMsg = e as FightFailMsg;
                    if (fightFailMsg != null)
                    {
                        UIBattleLosePopupData uiBattleLosePopupData = new UIBattleLosePopupData();
                        uiBattleLosePopupData.IsFastFightMode = fightFailMsg.IsFastFightMode;
                        uiBattleLosePopupData.FailedModule = fightFailMsg.FailedModule;
                        if (fightFailMsg.FailedModule == FightModule.STAGE)
                        {
                            HUSingleton<DataLogManager>.Instance.FailStage($"普通关卡{User.Me.CurStageId}");
                            if (User.Me.LocalConfig.AutoChallenge)
                            {
                                HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.CLOSE_AUTO_STAGE,
                                    MessageTable.UI2Battle);
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_52"));
                                return;
                            }
                            DQWindowManager.Instance.OpenWindow<UIBattleLosePopup>(uiBattleLosePopupData);
                            return;
                        }
                        DQWindowManager.Instance.OpenWindow<UIBattleLosePopup>(uiBattleLosePopupData);
                        return;
                    }
                    break;
                // Turns auto-challenge off only when the last battle failed and fighting is
                // available again, then records the new availability. A message that is not
                // ChangeFightStatus changes nothing.
                case BattleUnblockMsg.ChangeFightStatus:
                    ChangeFightStatus status = e as ChangeFightStatus;
                    if (status != null && (status.IsLastBattleFail && status.IsFightAvailableNow))
                    {
                        User.Me.CloseAutoChallenge();
                    }
                    if (status != null) User.Me.SetFightModuleStatus(status.IsFightAvailableNow);
                    break;
                // Training results open the result popup with the win flag set from the message
                // id.
                case BattleUnblockMsg.TrainFightLose:
                    ShowTrainFightResult(false);
                    break;
                case BattleUnblockMsg.TrainFightWin:
                    ShowTrainFightResult(true);
                    break;
            }
        }

        private void HandleBattle2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch (msgId)
            {
                // On ENTER_OPEN, visibility depends on which window is open. With the fight
                // window, the top panel hides and the bottom shows only when AutoChallenge is on
                // and the next module is STAGE. With the replay window, both hide; otherwise both
                // show. LEAVE_OPEN always shows both panels.
                case Battle2UIMessage.Cloud_Status_Change:
                    CloudStatusArgs args = e as CloudStatusArgs;
                    if (args != null && args.Status == CloudStatus.ENTER_OPEN)
                    {
                        if (DQWindowManager.Instance.CheckIsOpen<UIFightWindow>())
                        {
                            SetTopStatus(false);
                            SetBottomStatus(User.Me.LocalConfig.AutoChallenge && args.NextModule == FightModule.STAGE);
                        }

                        else if (DQWindowManager.Instance.CheckIsOpen<UIReplayFightWindow>())
                        {
                            SetTopStatus(false);
                            SetBottomStatus(false);
                        }

                        else
                        {
                            SetTopStatus(true);
                            SetBottomStatus(true);
                        }
                    }
                    else if (args != null && args.Status == CloudStatus.LEAVE_OPEN)
                    {
                        SetTopStatus(true);
                        SetBottomStatus(true);
                    }

                    // The scene-switch step runs after the visibility step for every cloud status.
                    CheckRealCloudLogic(args);
                    break;
            }
        }

        /// <summary>
        /// Nothing happens when AutoChallenge is on and either side of the transition is STAGE.
        /// ENTER_CLOSE and LEAVE_CLOSE close SceneSwitch. Any other status opens it and casts the
        /// castle-button tutorial message on the Tutorial table.
        /// </summary>
        private void CheckRealCloudLogic(CloudStatusArgs args)
        {
            if (User.Me.LocalConfig.AutoChallenge && (args.FromModule == FightModule.STAGE || args.NextModule == FightModule.STAGE))
            {
                return;
            }
            if (args.Status == CloudStatus.ENTER_CLOSE || args.Status == CloudStatus.LEAVE_CLOSE)
            {
                DQWindowManager.Instance.SceneSwitch.Close();
            }
            else
            {
                DQWindowManager.Instance.SceneSwitch.Open();
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)Logic2UIMessage.TUTO_SHOW_CASTLEBTN_GUIDE, MessageTable.Tutorial);
            }
        }

        /// <summary>
        /// Shows the local time as zero-padded hours and minutes, so 9:05 becomes 09:05. Battery
        /// fill comes from SystemInfo.batteryLevel, which is 0 to 1, or -1 where the platform does
        /// not report it; Image.fillAmount clamps that to 0. The method returns early if either
        /// widget was not found.
        /// </summary>
        private void RefreshTimeBanner()
        {
            if (_timeLabel == null || _batteryFill == null) return;
            _timeLabel.text = DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00");
            _batteryFill.fillAmount = SystemInfo.batteryLevel;
        }

        /// <summary>
        /// Counts OnUpdate calls; the 500th call resets the count and refreshes the banner. The
        /// interval therefore depends on how often OnUpdate is driven, not on wall-clock time.
        /// </summary>
        private int _batteryTick;
        public override void OnUpdate()
        {
            _batteryTick++;
            if (_batteryTick >= 500)
            {
                _batteryTick = 0;
                RefreshTimeBanner();
            }
        }

        /// <summary>
        /// Marks one tab as selected. The matching button gets sprite 1_3_1_2 and the other three
        /// get 1_3_1_1; its icon animates up while the rest snap back. The match is by reference
        /// against the four fields, so any other Image changes nothing, and no selection state is
        /// stored.
        /// </summary>
        private void RefreshButtonBtnUI(Image btnSelected)
        {
            if (btnSelected == _castleButton)
            {
                _castleButton.sprite = UISpriteManager.Instance.GetSprite("Common","1_3_1_2");
                _heroInfoButton.sprite = UISpriteManager.Instance.GetSprite("Common","1_3_1_1");
                _fightButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_3_1_1");
                _advButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_3_1_1");
                SetIconState(_castleIcon, true);
                SetIconState(_heroInfoIcon, false);
                SetIconState(_fightIcon, false);
                SetIconState(_advIcon, false);
            }
            else if (btnSelected == _heroInfoButton)
            {
                _castleButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_3_1_1");
                _heroInfoButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_3_1_2");
                _fightButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_3_1_1");
                _advButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_3_1_1");
                SetIconState(_castleIcon, false);
                SetIconState(_heroInfoIcon, true);
                SetIconState(_fightIcon, false);
                SetIconState(_advIcon, false);
            }
            else if (btnSelected == _fightButton)
            {
                _castleButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_3_1_1");
                _heroInfoButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_3_1_1");
                _fightButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_3_1_2");
                _advButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_3_1_1");
                SetIconState(_castleIcon, false);
                SetIconState(_heroInfoIcon, false);
                SetIconState(_fightIcon, true);
                SetIconState(_advIcon, false);
            }
            else if (btnSelected == _advButton)
            {
                _castleButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_3_1_1");
                _heroInfoButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_3_1_1");
                _fightButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_3_1_1");
                _advButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_3_1_2");
                SetIconState(_castleIcon, false);
                SetIconState(_heroInfoIcon, false);
                SetIconState(_fightIcon, false);
                SetIconState(_advIcon, true);
            }
        }

        /// <summary>
        /// A selected icon tweens with DOTween over 0.2 seconds to 110 by 110 at anchored position
        /// (0, 24). An unselected icon is set at once, with no tween, to 100 by 100 at (0, 16).
        /// </summary>
        private void SetIconState(RectTransform icon,bool isSelected)
        {
            if (isSelected)
            {
                icon.DOSizeDelta(new Vector2(110, 110), 0.2f);
                icon.DOAnchorPos(new Vector2(0, 24), 0.2f);
            }
            else
            {
                icon.sizeDelta = new Vector2(100, 100);
                icon.anchoredPosition = new Vector2(0, 16);
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch (msgId)
            {
                case Logic2UIMessage.SET_USER_GOLD_VALUE:
                    _goldLabel.text = UIUtil.GetLargeNumDisplay(User.Me.Gold);
                    break;
                case Logic2UIMessage.SET_USER_DIAMOND_VALUE:
                    _diamondLabel.text = User.Me.Diamond.ToString();
                    break;
                // Level set and level increase share one branch. It re-checks the adventure lock,
                // but calls SetAdvLockPanel only when the stage has reached the unlock stage while
                // the lock panel is still visible, so this branch only ever unlocks.
                case Logic2UIMessage.SET_USER_LEVEL_VALUE:
                case Logic2UIMessage.INCREASE_USER_LEVEL:
                    _userLevel.text = User.Me.Level.ToString();
                    _expFill.fillAmount = (User.Me.Exp / CommonConfig.Instance.GetExpNeed(User.Me.Level)).ToFloat();
                    if (User.Me.CurStageId >= CommonConfig.Instance.GetUnlockStageByModuleId(ModuleUnlockType.冒险) && _advLockPanel.gameObject.activeSelf)
                    {
                        SetAdvLockPanel();
                    }
                    break;
                // With ArenaFastFight on, only CLOSE_ARENA_SELECT_ENEMY is cast and the handler
                // returns. Otherwise the select-enemy page closes, the fight window opens and the
                // fight tab is highlighted before INIT_ARENA_BATTLE is sent to the battle side.
                case Logic2UIMessage.TOWER_LIST_PAGE_BEGIN_BATTLE:
                    if (User.Me.LocalConfig.ArenaFastFight)
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.CLOSE_ARENA_SELECT_ENEMY, MessageTable.UI2Battle);
                        return;
                    }
                    DQWindowManager.Instance.CloseWindow<ArenaSelectEnemyPageUI>();
                    DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                    RefreshButtonBtnUI(_fightButton);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.INIT_ARENA_BATTLE, MessageTable.UI2Battle);
                    break;
                case Logic2UIMessage.WARRIOR_ARENA_GOTO_BATTLE:
                    DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                    RefreshButtonBtnUI(_fightButton);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(WarriorArenaGotoBattleMsgId, MessageTable.UI2Battle);
                    break;
                case Logic2UIMessage.GUILD_BATTLE_GOTO_BATTLE:
                    DQWindowManager.Instance.CloseWindow<UIGuildBattleFightWindow>();
                    DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                    RefreshButtonBtnUI(_fightButton);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.INIT_GUILD_BATTLE, MessageTable.UI2Battle);
                    break;
                // Fast fight casts CLOSE_WARRIOR_ARENA only. Otherwise one skill button is built
                // per actor from the ArenaActorInfo array stored under WarriorArenaMyHeroes, in
                // array order. Each button takes the actor's manual-cast skill and its user and
                // hero ids, and the list is passed into UIFightWindow.
                case Logic2UIMessage.WARRIOR_ARENA_BATTLE_BEGIN:
                    if (User.Me.LocalConfig.WarriorFastFight)
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.CLOSE_WARRIOR_ARENA, MessageTable.UI2Battle);
                    }
                    else
                    {
                        DQWindowManager.Instance.CloseWindow<UIWarriorArenaWindow>();
                        var fightData = new UIFightWindowData();
                        var actors = GS2CSHandler.BlackBoard.GetInfo<ArenaActorInfo[]>(CsToGsConstValue.WarriorArenaMyHeroes, null);
                        fightData.SkillDataList = new UISkillBtnData[actors.Length];
                        for (int i = 0; i < fightData.SkillDataList.Length && i < actors.Length; i++)
                        {
                            var actor = actors[i];
                            SkillInfoTemplate skillInfo = actor.ManualCastSkill;
                            fightData.SkillDataList[i] = new UISkillBtnData()
                            {
                                BelongedUserId = actor.OptionData.UserId,
                                UserHeroId = actor.OptionData.UserHeroId,
                                SkillId = skillInfo.SkillId,
                                OwnerHeroTemplate = actor.HeroTemplate,
                                SkillName = skillInfo.LocalName,
                                SkillCost = skillInfo.SkillCost,
                                IconPath = skillInfo.SkillIconName,
                            };
                        }
                        DQWindowManager.Instance.OpenWindow<UIFightWindow>(fightData);
                        RefreshButtonBtnUI(_fightButton);
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.INIT_WARRIOR_ARENA_BATTLE, MessageTable.UI2Battle);
                    }
                    break;
                // Replays go through JumpToReplayFightWindow, which defers opening the window
                // until the scene switch closes.
                case Logic2UIMessage.ARENA_REPLAY_BEGIN_REPLAY:
                    JumpToReplayFightWindow();
                    break;
                case Logic2UIMessage.FRIEND_GOTO_BATTLE:
                    DQWindowManager.Instance.CloseWindow<UIFriendWindow>();
                    DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                    RefreshButtonBtnUI(_fightButton);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.INIT_FRIEND_BATTLE, MessageTable.UI2Battle);
                    break;
                // Fast fight casts CLOSE_GUILD_BOSS. Otherwise the boss detail popup closes and
                // the usual open, highlight and init sequence follows.
                case Logic2UIMessage.GUILD_BOSS_GOTO_BATTLE:
                    if (User.Me.LocalConfig.GuildBossFastFight)
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.CLOSE_GUILD_BOSS, MessageTable.UI2Battle);
                    }
                    else
                    {
                        DQWindowManager.Instance.CloseWindow<UIGuildBossDetailPopup>();
                        DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                        RefreshButtonBtnUI(_fightButton);
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.INIT_GUILD_BOSS_BATTLE, MessageTable.UI2Battle);
                    }
                    break;
                // Portrait, frame and badge are redrawn together from MyPDData.
                case Logic2UIMessage.CHANGE_USER_ICON:
                    _userIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(HeroManager.Instance.GetUserIconPath(User.Me.MyPDData.HeadIconId));
                    frame.sprite = UIUtil.GetHeroHeadFrameSprite(User.Me.MyPDData.HeadFrameId);
                    RefreshPbIcon();
                    break;
                // Without fast fight, both the tower window and its result popup close before the
                // fight window opens.
                case Logic2UIMessage.TRAIN_TOWER_GOTO_BATTLE:
                    if (User.Me.LocalConfig.TowerFastFight)
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.CLOSE_TOWER, MessageTable.UI2Battle);
                    }
                    else
                    {
                        DQWindowManager.Instance.CloseWindow<UITrainTowerWindow>();
                        DQWindowManager.Instance.CloseWindow<UITowerResultPopup>();
                        DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                        RefreshButtonBtnUI(_fightButton);
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.INIT_TOWER_BATTLE, MessageTable.UI2Battle);
                    }
                    break;
                case Logic2UIMessage.INSTANCE_GOTO_BATTLE:
                    DQWindowManager.Instance.CloseWindow<UIInstanceWindow>();
                    DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                    RefreshButtonBtnUI(_fightButton);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.INIT_INSTANCE_BATTLE, MessageTable.UI2Battle);
                    break;
                // The new name is shown, and then the name-entry popup is closed.
                case Logic2UIMessage.CHANGE_USER_NAME:
                    _userName.text = User.Me.UserName;
                    DQWindowManager.Instance.CloseWindow<UISetUserNamePopup>();
                    break;
                // Fast fight casts CLOSE_TRAIN_FIELD and returns. Otherwise the team is copied
                // into a new list, so sorting with HeroSortBySkillPos and the TRAIN type leaves
                // MyTrainTeam in its own order. Skill buttons follow the sorted order, and each
                // belongs to the local user.
                case Logic2UIMessage.TRAIN_FIELD_BEGIN_BATTLE:
                {
                    if (User.Me.LocalTrainConfig.FastFight)
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.CLOSE_TRAIN_FIELD,
                            MessageTable.UI2Battle);
                        return;
                    }
                    var heroList = User.Me.LocalTrainConfig.MyTrainTeam;
                    List<ITeamPosHero> sortHeroList = new List<ITeamPosHero>();
                    for (int i = 0; i < heroList.Count; i++)
                    {
                        sortHeroList.Add(heroList[i]);
                    }
                    sortHeroList.Sort(new HeroSortBySkillPos() { Type = TeamPosType.TRAIN });
                    var fightData = new UIFightWindowData();
                    fightData.SkillDataList = new UISkillBtnData[sortHeroList.Count];
                    for (int i = 0; i < fightData.SkillDataList.Length && i < sortHeroList.Count; i++)
                    {
                        var hero = sortHeroList[i];
                        SkillInfoTemplate skillInfo = hero.ManualCastSkill;
                        fightData.SkillDataList[i] = new UISkillBtnData()
                        {
                            BelongedUserId = User.Me.UserId,
                            UserHeroId = hero.UserHeroId,
                            SkillId = skillInfo.SkillId,
                            OwnerHeroTemplate = hero.HeroTemplate,
                            SkillName = skillInfo.LocalName,
                            SkillCost = skillInfo.SkillCost,
                            IconPath = skillInfo.SkillIconName,
                        };
                    }
                    DQWindowManager.Instance.OpenWindow<UIFightWindow>(fightData);
                    RefreshButtonBtnUI(_fightButton);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.INIT_TRAIN_FIELD_BATTLE, MessageTable.UI2Battle);
                    break;
                }
                // Fast fight casts the raw id on Logic2UI and schedules
                // ReqGetSeniorArenaBattleResult through CoroutineManager with a delay argument of
                // 5f. Otherwise the blackboard's NextSeniorFightIndex picks the stored team: index
                // 2 reads the key SAMyHeroes followed by "2". This path highlights the tab before
                // opening the fight window, and it starts the fight with a StartSeniorArenaFight
                // event carrying the index instead of a UI2Battle init message.
                case Logic2UIMessage.SENIOR_ARENA_GOTO_BATTLE:
                {
                    if (User.Me.LocalConfig.SeniorArenaFastFight)
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(SeniorArenaFastFightMsgId, "Logic2UI");
                        MMSingleton<CoroutineManager>.Instance.Invoke(CS2GSHandler.ReqGetSeniorArenaBattleResult, 5f);
                    }
                    else
                    {
                        RefreshButtonBtnUI(_fightButton);
                        DQWindowManager.Instance.CloseWindow<SeniorArenaSelectEnemyPageUI>();
                        int fightIndex = GS2CSHandler.BlackBoard.GetInt(CsToGsConstValue.NextSeniorFightIndex);
                        var fightData = new UIFightWindowData();
                        var actors = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>(
                            CsToGsConstValue.SAMyHeroes + fightIndex.ToString(), null);
                        fightData.SkillDataList = new UISkillBtnData[actors.Length];
                        for (int i = 0; i < fightData.SkillDataList.Length && i < actors.Length; i++)
                        {
                            var actor = actors[i];
                            SkillInfoTemplate skillInfo = actor.ManualCastSkill;
                            fightData.SkillDataList[i] = new UISkillBtnData()
                            {
                                BelongedUserId = actor.OptionData.UserId,
                                UserHeroId = actor.OptionData.UserHeroId,
                                SkillId = skillInfo.SkillId,
                                OwnerHeroTemplate = actor.HeroTemplate,
                                SkillName = skillInfo.LocalName,
                                SkillCost = skillInfo.SkillCost,
                                IconPath = skillInfo.SkillIconName,
                            };
                        }
                        DQWindowManager.Instance.OpenWindow<UIFightWindow>(fightData);
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new StartSeniorArenaFight(fightIndex));
                    }
                    break;
                }
                // Closes the three mine-related popups before the fight window opens, then logs
                // and casts INIT_EMPLOYER_BATTLE.
                case Logic2UIMessage.EMPLOYER_GOTO_BATTLE:
                {
                    DQWindowManager.Instance.CloseWindow<UIEmployerDetailPopup>();
                    DQWindowManager.Instance.CloseWindow<UISelectMinerPopup>();
                    DQWindowManager.Instance.CloseWindow<UIMineDetailPopup>();
                    DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                    RefreshButtonBtnUI(_fightButton);
                    MMLogger.Log($"开始矿洞战斗测试");
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.INIT_EMPLOYER_BATTLE, MessageTable.UI2Battle);
                    break;
                }
            }
        }

        /// <summary>
        /// Builds replay data from the ArenaReplay stored in the blackboard. Each side's panel
        /// takes its user id and name from the first hero of its team, five skill slots filled by
        /// RefreshSkillData, valid halos from HaloManager and the team's pet. The replay type is
        /// the blackboard ReplayMode int cast to the enum.
        /// </summary>
        private void JumpToReplayFightWindow()
        {
            var replay = GS2CSHandler.BlackBoard.GetInfo<ArenaReplay>(CsToGsConstValue.ArenaReplayData, null);
            var teamA = replay.TeamAHeroes;
            var haloA = HaloManager.Instance.CheckValidHalos(teamA);
            var teamB = replay.TeamBHeroes;
            var haloB = HaloManager.Instance.CheckValidHalos(teamB);
            var fightData = new UIPvpFightWindowData();
            fightData.Type = (UIPvpFightWindowData.ReplayType) GS2CSHandler.BlackBoard.GetInt(CsToGsConstValue.ReplayMode);
            fightData.HostData = new ReplayUserPanelData()
            {
                UserId = teamA[0].OptionData.UserId,
                UserName = teamA[0].OptionData.UserName,
                SkillDatas = new UIReplaySkillData[5],
                HaloData = haloA,
                PetData = replay.TeamAPet
            };
            fightData.EnemyData = new ReplayUserPanelData()
            {
                UserId = teamB[0].OptionData.UserId,
                UserName = teamB[0].OptionData.UserName,
                SkillDatas = new UIReplaySkillData[5],
                HaloData = haloB,
                PetData = replay.TeamBPet
            };
            fightData.HostData.RefreshSkillData(teamA);
            fightData.EnemyData.RefreshSkillData(teamB);
            // The init message is cast at once, but switching windows waits for the SceneSwitch
            // close callback. That callback captures fightData, closes record and event windows,
            // and opens UIReplayFightWindow.
            HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.INIT_ARENA_REPLAY, MessageTable.UI2Battle);
            DQWindowManager.Instance.SceneSwitch.SetOnClose(() =>
            {
                RefreshButtonBtnUI(_fightButton);
                DQWindowManager.Instance.CloseWindow<ArenaFightRecordPageUI>();
                DQWindowManager.Instance.CloseWindow<UIGuildBattleReplayPopup>();
                DQWindowManager.Instance.CloseWindow<SeniorArenaFightRecordPageUI>();
                DQWindowManager.Instance.CloseWindow<UISeniorArenaFightRecordDetailPopup>();
                DQWindowManager.Instance.CloseWindow<UIEventListPopup>();
                DQWindowManager.Instance.OpenWindow<UIReplayFightWindow>(fightData);
            });
        }

        /// <summary>
        /// Hiding always tweens the panel out. Showing tweens it in when the fight window is open;
        /// otherwise it resets the tween position and activates the panel with no animation.
        /// </summary>
        private void SetTopStatus(bool isShow)
        {
            if (!isShow)
            {
                _topPanel.GetComponent<UITweenAnimation>().DoTween(false, null);
                return;
            }

            if (isShow && DQWindowManager.Instance.CheckIsOpen<UIFightWindow>())
            {
                _topPanel.GetComponent<UITweenAnimation>().DoTween(true, null);

            }
            else
            {
                _topPanel.GetComponent<UITweenAnimation>().ResetPosition();
                _topPanel.SetActive(isShow);
            }
        }
        /// <summary>
        /// The bottom panel has no tween and is simply activated or deactivated.
        /// </summary>
        private void SetBottomStatus(bool isShow)
        {
            _bottomPanel.SetActive(isShow);
        }

        /// <summary>
        /// Places each team member at the array index equal to its TRAIN team position minus one,
        /// so position 1 lands in slot 0. Both teams come from LocalTrainConfig.
        /// </summary>
        private void ShowTrainFightResult(bool isMeWin)
        {
            var resultData = new TrainFieldResultPopupData();

            var userTrainTeam = User.Me.LocalTrainConfig.MyTrainTeam;
            var enemyTrainTeam = User.Me.LocalTrainConfig.EnemyTrainTeam;

            for (int i = 0; i < userTrainTeam.Count; i++)
            {
                int index = userTrainTeam[i].GetTeamPosId(TeamPosType.TRAIN) - 1;
                resultData.MyTeamArray[index] = userTrainTeam[i];
            }

            for (int i = 0; i < enemyTrainTeam.Count; i++)
            {
                int index = enemyTrainTeam[i].GetTeamPosId(TeamPosType.TRAIN) - 1;
                resultData.EnemyTeamArray[index] = enemyTrainTeam[i];
            }

            resultData.isMeWin = isMeWin;

            DQWindowManager.Instance.OpenWindow<UITrainFieldResultPopup>(resultData);
        }

        /// <summary>
        /// Returns true and shows a localized short message when the blackboard int
        /// HeroChangeResultKeepStatus is 1. The three window tabs use it to refuse navigation while
        /// that flag is set.
        /// </summary>
        private bool CheckExchangeResult()
        {
            var isBackOpen = GS2CSHandler.BlackBoard.GetInt("HeroChangeResultKeepStatus") == 1;
            if (isBackOpen)
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_220"));
            return isBackOpen;
        }
    }
}
