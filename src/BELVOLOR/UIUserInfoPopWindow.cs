/*
 * Runs the user info popup: it shows the user's icon, frame, name, id, level, experience, server
 * and badge plus several toggles, and hosts sub-panels for name edit, icon change, frame change
 * and redeem code. LoadContent finds every child by path, Init hides the sub-panels and wires each
 * button, and Open shows the main info panel and calls RefreshUI to fill it from User.Me and
 * configuration. Opening the name, icon or frame sub-panel hides UserInfoPanel. Messages 51 and 52
 * on "Logic2UI" refresh the view and show a message box, and 52 also returns to the main panel.
 * Toggles write to GameMain.AppConfigData or User.Me.LocalConfig and save at once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;
using MMLib.Network;

namespace BELVOLOR
{
    /// <summary>
    /// Ties the class to the UserInfoPopup prefab path and marks it as a popup window.
    /// </summary>
    [UIWindow("UserInfoPopup/UserInfoPopup", UIWindowType.Popup, 0, false)]
    public class UIUserInfoPopWindow : UIBaseWindow
    {
        private GameObject _userInfoPanel;
        private RectTransform _userInfoPanelRect;
        private RectTransform _userInfoContentRect;

        private UIUserNameEditPanel _userNameEditPanel;
        private UIUserIconChangePanel _userIconChangePanel;
        private UIUserIconFrameChangePanel _userIconFrameChangePanel;
        private RedeemCodePanel _redeemCodePanel;

        private Image _pbIcon;
        private Image _pbIconLevel;
        private Transform _btnPanel;
        private GameObject _closeBtn;
        private GameObject _soundBtn;
        private GameObject _logBtn;
        private GameObject _languageBtn;
        private Button _bindUserButton;
        private GameObject _redeemCodeBtn;
        /// <summary>
        /// Number of Button components under the button panel, recomputed in RefreshUI to choose
        /// the panel height.
        /// </summary>
        private int _btnShowNum;

        private Image _userIcon;
        private Image frame;
        private Text _userName;
        private GameObject _userIconChangeButton;
        private GameObject _userNameEditBtn;

        //账户配置信息
        private Text _userId;
        //账户等级信息
        private Text _userLevel;
        private Slider _userExpSlider;
        private Text _userExpProgress;
        //当前服务器信息
        private Text _userServer;
        private GameObject _serverChangeBtn;
        private GameObject _frameChangeBtn;

        //其他信息
        private GameObject _saveModeTick;
        /// <summary>
        /// Kept as an Image, but it serves as the click target of the power save toggle.
        /// </summary>
        private Image _saveModeSelectBar;
        private GameObject _screenVibTick;
        private GameObject _screenVibBar;
        private GameObject _redDotOpenTick;
        private GameObject _redDotOpenBar;
        /// <summary>
        /// Relies on LoadContent having filled every field; each sub-panel starts hidden, and
        /// UserInfoPanel stays hidden until Open shows it.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            _userInfoPanel.SetActive(false);
            _userNameEditPanel.gameObject.SetActive(false);
            _userIconChangePanel.gameObject.SetActive(false);
            _userIconFrameChangePanel.gameObject.SetActive(false);
            _redeemCodePanel.gameObject.SetActive(false);

            UIEventListener.Get(_closeBtn).OnClick = delegate
            {
                DQWindowManager.Instance.CloseWindow<UIUserInfoPopWindow>();
            };

            UIEventListener.Get(_userNameEditBtn).OnClick = delegate
            {
                _userInfoPanel.SetActive(false);
                _userNameEditPanel.gameObject.SetActive(true);
                // Passes the current name and 200 to the name edit panel before it shows.
                _userNameEditPanel.RefreshNameEditUI(User.Me.UserName, 200);
            };

            UIEventListener.Get(_userIconChangeButton.gameObject).OnClick = delegate
            {
                _userInfoPanel.SetActive(false);
                _userIconChangePanel.gameObject.SetActive(true);
                _userIconChangePanel.RefreshIconChangeUI();
            };

            UIEventListener.Get(_frameChangeBtn.gameObject).OnClick = delegate
            {
                _userInfoPanel.SetActive(false);
                _userIconFrameChangePanel.gameObject.SetActive(true);
                // The frame panel is activated first; its first RefreshUI call also runs its
                // one-time Init.
                _userIconFrameChangePanel.RefreshUI();
            };

            UIEventListener.Get(_serverChangeBtn).OnClick = delegate
            {
                // Without a login server connection, handlers are set first so the server list is
                // requested on connect and the reference is cleared on disconnect; with a
                // connection, the list is requested directly.
                if (MMSingleton<NetworkManager>.Instance.LoginServerNetwork == null)
                {
                    MMSingleton<NetworkManager>.Instance.OnLSDisConnected = delegate(DisconnectEventArgs c)
                    {
                        MMSingleton<NetworkManager>.Instance.LoginServerNetwork = null;
                    };
                    MMSingleton<NetworkManager>.Instance.OnLSConnected = CS2LSHandler.RequestServerList;
                    MMSingleton<NetworkManager>.Instance.ConnectToLoginServer();
                }
                else
                {
                    CS2LSHandler.RequestServerList();
                }
            };

            UIEventListener.Get(_soundBtn).OnClick = delegate
            {
                // This popup closes before UISoundControlPopup opens, while the language list
                // below opens on top of it.
                DQWindowManager.Instance.CloseWindow<UIUserInfoPopWindow>();
                DQWindowManager.Instance.OpenWindow<UISoundControlPopup>(null);
            };

            UIEventListener.Get(_languageBtn).OnClick = delegate
            {
                DQWindowManager.Instance.OpenWindow<UILanguageListPopup>(null);
            };

            UIEventListener.Get(_logBtn).OnClick = delegate
            {
                HUSingleton<MMSDKManager>.Instance.Logout();
            };

            UIEventListener.Get(_bindUserButton.gameObject).OnClick = delegate
            {
                // Binding is only started for guest accounts.
                if (HUSingleton<MMSDKManager>.Instance.IsGuest())
                {
                    HUSingleton<MMSDKManager>.Instance.Bind();
                }
            };

            UIEventListener.Get(_saveModeSelectBar.gameObject).OnClick = delegate
            {
                // Power save caps the frame rate: on sets targetFrameRate to 30, off sets -1 (the
                // platform default), then the config is saved and RefreshUI updates the tick.
                if (GameMain.AppConfigData.IsPowerSaveModeOn)
                {
                    GameMain.AppConfigData.IsPowerSaveModeOn = false;
                    Application.targetFrameRate = -1;
                    GameMain.SaveAppConfigData();
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_138"));
                }
                else
                {
                    GameMain.AppConfigData.IsPowerSaveModeOn = true;
                    Application.targetFrameRate = 30;
                    GameMain.SaveAppConfigData();
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_137"));
                }
                RefreshUI();
            };

            UIEventListener.Get(_screenVibBar).OnClick = delegate
            {
                // The flag is inverted relative to its tick: DisableScreenVib true hides the tick
                // in RefreshScreenVibUI.
                if (GameMain.AppConfigData.DisableScreenVib)
                {
                    GameMain.AppConfigData.DisableScreenVib = false;
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_63"));
                }
                else
                {
                    GameMain.AppConfigData.DisableScreenVib = true;
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_64"));
                }
                GameMain.SaveAppConfigData();
                RefreshScreenVibUI();
            };
            UIEventListener.Get(_redeemCodeBtn).OnClick = delegate
            {
                // The redeem panel opens over the info panel, which stays active.
                _redeemCodePanel.gameObject.SetActive(true);
                _redeemCodePanel.RefreshUI();
            };
            UIEventListener.Get(_redDotOpenBar).OnClick = delegate
            {
                // Flips the flag, saves it, updates the tick and casts message 12 on the
                // "NewLogic2UI" channel.
                User.Me.LocalConfig.DisableActivityRedDot = !User.Me.LocalConfig.DisableActivityRedDot;
                User.Me.SaveConfig();
                _redDotOpenTick.SetActive(User.Me.LocalConfig.DisableActivityRedDot);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(12, "NewLogic2UI");
            };
        }

        protected override void LoadContent()
        {
            // UserInfoPanel is fetched twice, as a GameObject for showing and hiding and as a
            // RectTransform for resizing in RefreshUI.
            _userInfoPanel = UIUtil.FindComponent<Transform>(transform, "UserInfoPanel").gameObject;
            _userInfoPanelRect = UIUtil.FindComponent<RectTransform>(transform, "UserInfoPanel");
            _userInfoContentRect = UIUtil.FindComponent<RectTransform>(_userInfoPanel.transform, "content");
            _closeBtn = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "closeButton").gameObject;
            _userIcon = UIUtil.FindComponent<Image>(_userInfoPanel.transform, "content/userIcon/iconMask/icon");
            frame = UIUtil.FindComponent<Image>(_userInfoPanel.transform, "content/userIcon/frame");
            _userName = UIUtil.FindComponent<Text>(_userInfoPanel.transform, "content/userNameEditBg/userName");
            _userIconChangeButton = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "content/changeIconButton").gameObject;
            _userNameEditBtn = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "content/userNameEditButton").gameObject;
            _userId = UIUtil.FindComponent<Text>(_userInfoPanel.transform, "content/userId");
            _userLevel = UIUtil.FindComponent<Text>(_userInfoPanel.transform, "content/userLevel/userLevelValue");
            _userExpSlider = UIUtil.FindComponent<Slider>(_userInfoPanel.transform, "content/userLevel/userExpSlider");
            _userExpProgress = UIUtil.FindComponent<Text>(_userInfoPanel.transform, "content/userLevel/userExpProgressValue");
            _userServer = UIUtil.FindComponent<Text>(_userInfoPanel.transform, "content/userServer/userServerName");
            _serverChangeBtn = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "content/userServer/changeServerButton").gameObject;
            _frameChangeBtn = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "content/changeFrameButton").gameObject;

            _bindUserButton = UIUtil.FindComponent<Button>(_userInfoPanel.transform, "content/btnPanel/bindUserButton");
            _redeemCodeBtn = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "content/btnPanel/redeemCodeButton").gameObject;
            _pbIcon = UIUtil.FindComponent<Image>(_userInfoPanel.transform, "content/userIcon/pbIcon");
            _pbIconLevel = UIUtil.FindComponent<Image>(_userInfoPanel.transform, "content/userIcon/pbIcon/iconLevel");
            _btnPanel = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "content/btnPanel");
            _soundBtn = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "content/btnPanel/soundButton").gameObject;
            _logBtn = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "content/btnPanel/logButton").gameObject;
            _languageBtn = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "content/btnPanel/languageButton").gameObject;

            _userNameEditPanel = UIUtil.SetComponent<UIUserNameEditPanel>(transform, "UserNameEditPanel");
            _userIconChangePanel = UIUtil.SetComponent<UIUserIconChangePanel>(transform, "UserIconChangePanel");
            // The frame panel's child is named UserFrameChangePanel, and that panel finds
            // UserInfoPanel under this same transform as its parent.
            _userIconFrameChangePanel = UIUtil.SetComponent<UIUserIconFrameChangePanel>(transform, "UserFrameChangePanel");
            _redeemCodePanel = UIUtil.SetComponent<RedeemCodePanel>(transform, "RedeemCoodPanel");

            _saveModeSelectBar = UIUtil.FindComponent<Image>(_userInfoPanel.transform, "content/elecSaveMode/saveModeSelectBar");
            _saveModeTick = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "content/elecSaveMode/saveModeSelectBar/tick").gameObject;

            _screenVibBar = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "content/screenVib/screenVibSelectBar").gameObject;
            _screenVibTick = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "content/screenVib/screenVibSelectBar/tick").gameObject;

            _redDotOpenBar = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "content/redDotOpen/selectBar").gameObject;
            _redDotOpenTick = UIUtil.FindComponent<Transform>(_userInfoPanel.transform, "content/redDotOpen/selectBar/tick").gameObject;
        }

        /// <summary>
        /// Assigning OnBindSuccess replaces any earlier handler; RemoveEventListener sets it back
        /// to null.
        /// </summary>
        protected override void InitEventListener()
        {
            MMMessageSystem messageSys = HUSingleton<MMMessageSystem>.Instance;
            //监听
            messageSys.AddListener(HandleLogic2UIMessage, "Logic2UI");

            //绑定账号成功
            HUSingleton<MMSDKManager>.Instance.OnBindSuccess = OnBindSuccess;
        }

        protected override void RemoveEventListener()
        {
            _userIconChangePanel.RemoveEventListener();
            //去除监听

            MMMessageSystem messageSys = HUSingleton<MMMessageSystem>.Instance;
            messageSys.RemoveListener(HandleLogic2UIMessage, "Logic2UI");

            HUSingleton<MMSDKManager>.Instance.OnBindSuccess = null;
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int actionID = eventArgs.MsgId;
            switch (actionID)
            {
                // Message 51 refreshes and shows a short message box; any open sub-panel stays as
                // it is.
                case 51:
                    {
                        RefreshUI();
                        MessageBoxPopupData data = new MessageBoxPopupData();
                        data.MessageType = MessageBoxType.青灰短提示;
                        data.Content = LocalizationHelper.FormatString("Local_CS_ZYY_8");
                        DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
                        break;
                    }
                // Message 52 also hides the icon and frame panels and shows the info panel again
                // after the refresh.
                case 52:
                    {
                        RefreshUI();
                        {
                            MessageBoxPopupData data = new MessageBoxPopupData();
                            data.MessageType = MessageBoxType.青灰短提示;
                            data.Content = LocalizationHelper.FormatString("Local_CS_ZYY_9");
                            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
                        }

                        _userIconChangePanel.gameObject.SetActive(false);
                        _userIconFrameChangePanel.gameObject.SetActive(false);
                        _userInfoPanel.SetActive(true);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Init hides UserInfoPanel, so Open must show it before RefreshUI fills it.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _userInfoPanel.SetActive(true);
            RefreshUI();
        }

        private void RefreshUI()
        {
            User userData = User.Me;
            // The bind button is visible only for guest accounts; OnBindSuccess checks this again.
            _bindUserButton.gameObject.SetActive(HUSingleton<MMSDKManager>.Instance.IsGuest());

            _userIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HUSingleton<HeroManager>.Instance.GetUserIconPath(userData.MyPDData.HeadIconId));

            frame.sprite = UIUtil.GetHeroHeadFrameSprite(userData.MyPDData.HeadFrameId);
            _userName.text = userData.UserName;

            _userId.text = "ID " + userData.UserId;

            _userLevel.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", userData.Level);
            // The needed experience at the current level is the denominator: Exp 150 with 600
            // needed shows "150/600 " and a slider value of 0.25, divided as double before the
            // float cast.
            double needExp = HUSingleton<CommonConfig>.Instance.GetExpNeed(userData.Level);
            _userExpProgress.text = string.Format("{0}/{1} ", userData.Exp, needExp);
            _userExpSlider.value = (float)(userData.Exp / needExp);
            // Reads DistrictName from the ResLoginDistrict stored under DistrictInfo, with null
            // passed as the fallback.
            _userServer.text = LS2CSHandler.BlackBoard.GetInfo<Login.ResLoginDistrict>("DistrictInfo", null).DistrictName;

            _saveModeTick.SetActive(GameMain.AppConfigData.IsPowerSaveModeOn);
            _redDotOpenTick.SetActive(User.Me.LocalConfig.DisableActivityRedDot);
            // The redeem button is hidden exactly when ShowChargeStatus equals 10000.
            _redeemCodeBtn.SetActive(GS2CSHandler.BlackBoard.GetInt("ShowChargeStatus") != 10000);

            // GetComponentsInChildren without arguments skips inactive objects, so the hidden bind
            // or redeem buttons lower the count; it must run after their visibility is set above.
            _btnShowNum = _btnPanel.GetComponentsInChildren<Button>().Length;

            // A badge id of zero or less hides the badge; otherwise both the badge and level
            // sprites come from the display data.
            if (userData.MyPDData.PrivilegeBadgeId <= 0)
            {
                _pbIcon.gameObject.SetActive(false);
            }
            else
            {
                _pbIcon.gameObject.SetActive(true);
                _pbIcon.sprite = UIUtil.GetPbIconByDisplayData(userData.MyPDData);
                _pbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(userData.MyPDData);
            }
            // More than four visible buttons choose the taller layout, panel 1154 and content 996;
            // four or fewer give 1011 and 858, so five buttons give 1154.
            if (_btnShowNum>4)
            {
                _userInfoPanelRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 1154);
                _userInfoContentRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 996);
            }
            else
            {
                _userInfoPanelRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 1011);
                _userInfoContentRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 858);
            }
            RefreshScreenVibUI();
        }
        private void RefreshScreenVibUI()
        {
            // The tick shows when screen vibration is not disabled.
            _screenVibTick.SetActive(!GameMain.AppConfigData.DisableScreenVib);
        }

        private void OnBindSuccess(string userID)
        {
            // Sends the bind achievement request and checks the bind button again, hiding it once
            // the account is no longer a guest.
            CS2GSHandler.ReqUserBindAchievementFinish();

            _bindUserButton.gameObject.SetActive(HUSingleton<MMSDKManager>.Instance.IsGuest());
        }
    }
}
