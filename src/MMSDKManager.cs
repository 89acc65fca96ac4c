/*
 * Wraps several platform login and payment SDKs behind one singleton, choosing each branch by
 * CurrentSDKType. Initialize must run first: on Android and iOS it routes the QuickSDK listener's
 * callbacks to the private handlers, sets up the chosen SDK and channel id, and configures
 * BuglyAgent; elsewhere it forces None and counts the player as logged in. Login and logout are
 * deferred through flags and countdowns that OnUpdate, called every frame, runs down. Role events
 * and Pay convert the current player's data into each SDK's format, and the last order is kept for
 * the pay callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using MMLib;
using LitJson;
using BELVOLOR;

public class MMSDKManager : MMLib.HUSingleton<MMSDKManager>
{
    /// <summary>
    /// Selects the branch every switch below takes; the field defaults to AXESDK and Initialize
    /// replaces it with None off mobile.
    /// </summary>
    public enum SDKType
    {
        None = 0,
        QuickSDK,
        AXESDK,
        DHSDK,
        IQIYI,
        Normal,
    }

    /// <summary>
    /// 请求延迟
    /// </summary>
    float logoutCountdown = 3;
    /// <summary>
    /// Seconds left before OnUpdate runs LoginAction; Login sets it back to 0.3 each time it arms a
    /// request.
    /// </summary>
    float loginCountDown = 0.3f;

    /// <summary>
    /// 当前SDK用户的唯一Id
    /// </summary>
    private string _sdkUserId;
    /// <summary>
    /// Empty until a login or bind callback stores the uid; the delayed logout in OnUpdate clears
    /// it, and LoginAction treats any non-empty value as an existing login.
    /// </summary>
    public string SDKUserID
    {
        get
        {
            return _sdkUserId;
        }
    }

    private string _sdkUserToken;
    public string SDKUserToken
    {
        get
        {
            return _sdkUserToken;
        }
    }

    private string _sdkUserName;

    /// <summary>
    /// 用户是否登录成功
    /// </summary>
    private bool _isSdkLoginSuccess = false;
    /// <summary>
    /// Set by the login and bind callbacks, or at once by Initialize off mobile; only the delayed
    /// logout in OnUpdate clears it.
    /// </summary>
    public bool IsSDKLoginSuccess
    {
        get
        {
            return _isSdkLoginSuccess;
        }
    }

    /// <summary>
    /// 渠道编号
    /// </summary>
    private string _channelId = "10000";
    public string ChannelID
    {
        get
        {
            return _channelId;
        }
    }

    /// <summary>
    /// Parses the channel string and falls back to 10000 when it is not an integer; "999" gives
    /// 999, while "abc" gives 10000.
    /// </summary>
    public int ChannelID_INT
    {
        get
        {
            int n = 10000;
            if (!int.TryParse(_channelId, out n))
            {
                n = 10000;
            }
            return n;
        }
    }

    /// <summary>
    /// SDK登录成功回调
    /// </summary>
    public Action<string> OnLoginSuccess;

    public Action<string> OnBindSuccess;

    /// <summary>
    /// SDK注销成功回调
    /// </summary>
    public Action OnLogoutSuccess;

    public string CurrencyCode = "￥";

    /// <summary>
    /// Must be chosen before Initialize, which reads it to pick the SDK setup; on non-mobile
    /// platforms Initialize overwrites it with None.
    /// </summary>
    public SDKType CurrentSDKType = SDKType.AXESDK;

    /// <summary>
    /// Filled from the errMsg field of the user info at login or bind, then logged; it stays empty
    /// before that.
    /// </summary>
    public string DHLoginInfo = "";

    /// <summary>
    /// One reused payload that SetGameRoleInfo refills before each QuickSDK role call.
    /// </summary>
    quicksdk.GameRoleInfo gameRoleInfo = new quicksdk.GameRoleInfo();

    // Particular SDK member and function encapsulation

    public void Initialize()
    {
        // Only mobile players get SDK wiring; the editor and desktop go straight to a logged-in
        // None state.
        if (UnityEngine.Application.platform == RuntimePlatform.Android ||
           UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer )
        {
            // Turns off Unity's default logger on device, so Debug output, including the login
            // step messages below, is dropped there.
            Debug.logger.logEnabled = false;

            // The listener must already be a component on the GameMainUnity object; if it is
            // missing Initialize returns here, leaving the SDK unset, OnLogoutSuccess unassigned
            // and crash reporting unconfigured.
            quicksdk.QuickSDKListener sdkListener = BELVOLOR.GameMainUnity.Instance.gameObject.GetComponent<quicksdk.QuickSDKListener>();
            if (sdkListener == null)
            {
                Debug.LogError("没有找到QuickSDK Listener");
                return;
            }

            // Every SDK type gets these handlers, but only the QuickSDK branch passes the listener
            // to an SDK.
            sdkListener.OnInitSuccess = onInitSuccess;
            sdkListener.OnInitFailed = onInitFailed;
            sdkListener.OnLoginSuccess = onLoginSuccess;
            sdkListener.OnSwitchAccountSuccess = onSwitchAccountSuccess;
            sdkListener.OnLoginFailed = onLoginFailed;
            sdkListener.OnLogoutSuccess = onLogoutSuccess;
            sdkListener.OnPaySuccess = onPaySuccess;
            sdkListener.OnPayFailed = onPayFailed;
            sdkListener.OnPayCancel = onPayCancel;
            sdkListener.OnExitSuccess = onExitSuccess;

            switch (CurrentSDKType)
            {
                case SDKType.QuickSDK:
                    quicksdk.QuickSDK.getInstance().setListener(sdkListener);
                    break;

                case SDKType.DHSDK:

                    DHSDKBrige.Initialize();
                    // DHSDK uses a fixed channel id and AXESDK asks its bridge; the other types
                    // keep the default 10000.
                    _channelId = "999";
                    break;

                case SDKType.AXESDK:
                    _channelId = AXESDKBrige.GetChannel();
                    break;
                case SDKType.IQIYI:
                    
                    break;

                default:
                    break;
            }

            // On both paths a finished logout resets the game through GameMainUnity; OnUpdate
            // invokes this once the logout delay ends.
            OnLogoutSuccess = () =>
            {
                GameMainUnity.Instance.ResetGame(false);
            };

            // Runs after the switch so crash reports carry the channel id just chosen, the update
            // manager's current version and the device id.
            BuglyAgent.ConfigDefault(_channelId, MMLib.MMSingleton<UpdateManager>.Instance.CurVersion, SystemInfo.deviceUniqueIdentifier, 0);
            BuglyAgent.ConfigAutoQuitApplication(false);
            BuglyAgent.InitWithAppId("YOUR_BUGLY_APP_ID");
            BuglyAgent.EnableExceptionHandler();
        }
        else
        {
            CurrentSDKType = SDKType.None;

            // With no SDK the player counts as logged in while SDKUserID stays empty.
            _isSdkLoginSuccess = true;

            OnLogoutSuccess = () =>
            {
                GameMainUnity.Instance.ResetGame(false);
            };
        }
    }

    /// <summary>
    /// Drives the deferred logout and login; the countdowns advance only here, by Time.deltaTime,
    /// so nothing completes unless this is called each frame.
    /// </summary>
    public void OnUpdate()
    {
        if (logoutSuccess)
        {
            // The callbacks set this to 0.5 s, so at 60 frames per second about 30 frames pass
            // before the reset below runs.
            if (logoutCountdown > 0)
            {
                logoutCountdown -= Time.deltaTime;
            }
            else
            {
                // The uid is cleared before the handler runs so a later Login asks the SDK for an
                // account instead of replaying the old uid.
                _sdkUserId = string.Empty;
                if (OnLogoutSuccess != null)
                {
                    OnLogoutSuccess();
                }

                _isSdkLoginSuccess = false;

                // Clearing logoutSuccess lets the next logout or switch-account callback arm the
                // delay again.
                checkLogout = false;

                logoutSuccess = false;
            }
        }

        // Login arms this flag and a 0.3 s countdown; the flag is cleared before LoginAction runs
        // so a failure callback can arm a new attempt.
        if (loginFlag == true)
        {
            if (loginCountDown > 0f)
            {
                loginCountDown -= Time.deltaTime;
            }
            else
            {
                loginFlag = false;
                LoginAction();
            }
        }
    }

    /// <summary>
    /// With a cached uid it replays OnLoginSuccess instead of calling the SDK; otherwise it asks
    /// the chosen SDK to log in, and the result returns through onLoginSuccess or onLoginFailed.
    /// </summary>
    void LoginAction()
    {
        Debug.LogError("Login Step 2");
        // 分渠道的登录方式
        if (!String.IsNullOrEmpty(_sdkUserId))
        {
            if (OnLoginSuccess != null)
            {
                OnLoginSuccess(_sdkUserId);
            }

            return;
        }

        switch (CurrentSDKType)
        {
            case SDKType.QuickSDK:
                quicksdk.QuickSDK.getInstance().login();
                break;
            case SDKType.AXESDK:
                AXESDKBrige.Login();
                break;
            case SDKType.DHSDK:
                Debug.LogError("Login Step 3");
                DHSDKBrige.Login();
                break;
            case SDKType.None:
                break;
            case SDKType.IQIYI:
                
                break;
        }
    }

    bool loginFlag = false;
	/// <summary>
	/// A call while a login is already pending returns early, so repeated taps neither queue extra
	/// attempts nor restart the 0.3 s delay.
	/// </summary>
	public void Login()
	{
		Debug.LogError("Login Step 1");
        if (loginFlag)
        {
            return;
        }

        loginCountDown = 0.3f;
        loginFlag = true;
	}

    bool checkLogout = false;
    bool logoutSuccess = false;
    /// <summary>
    /// Only asks the SDK to log out; local state is cleared later, when the SDK reports back
    /// through onLogoutSuccess or onSwitchAccountSuccess and OnUpdate's delay ends. With None
    /// nothing happens.
    /// </summary>
    public void Logout()
    {
        checkLogout = true;

        // 分渠道的注销方式
        switch (CurrentSDKType)
        {
            case SDKType.QuickSDK:
                quicksdk.QuickSDK.getInstance().logout();
                break;
            case SDKType.AXESDK:
                AXESDKBrige.Logout();
                break;
            case SDKType.DHSDK:
                DHSDKBrige.Logout();
                break;
            case SDKType.IQIYI:
                
                break;

        }
    }

    /// <summary>
    /// 是否guest账号登陆
    /// </summary>
    /// <returns></returns>
    public bool IsGuest()
    {
        switch (CurrentSDKType)
        {
            case SDKType.DHSDK:
                return DHSDKBrige.IsGuest;

            default:
                return false;
        }
    }

    /// <summary>
    /// Only DHSDK has a bind step; for other types this does nothing.
    /// </summary>
    public void Bind()
    {
         switch (CurrentSDKType)
         {
            case SDKType.DHSDK:
                DHSDKBrige.Bind();
                break;
         }
    }

    /// <summary>
    /// Uses the SDK's own exit dialog when it offers one; otherwise a confirm box quits on OK, but
    /// only once the tutorial step passed to CheckIsFinished is done, so before that step Exit
    /// shows nothing.
    /// </summary>
    public void Exit()
    {
        switch (CurrentSDKType)
        {
            case SDKType.QuickSDK:
                if (quicksdk.QuickSDK.getInstance().isChannelHasExitDialog())
                {
                    quicksdk.QuickSDK.getInstance().exit();
                }
                else
                {
					if (MMLib.HUSingleton<BELVOLOR.TutoManager>.Instance.CheckIsFinished (BELVOLOR.TutoId.主城获得通行证)) 
					{
                    	BELVOLOR.MessageBoxPopupData messageData = new BELVOLOR.MessageBoxPopupData();
                    	messageData.MessageType = BELVOLOR.MessageBoxType.白框双选适配高度;
                    	messageData.Content = LocalizationHelper.FormatString("Local_Static_UI_470");
                    	messageData.OnConfirm = () =>
                    	{
                        	// Under QuickSDK the confirm asks the SDK to exit, and its
                        	// onExitSuccess callback then calls exitGame.
                        	quicksdk.QuickSDK.getInstance().exit();
                    	};

                    	BELVOLOR.DQWindowManager.Instance.OpenWindow<BELVOLOR.UIMessageBoxPopup>(messageData);
					}
                }
                break;
            case SDKType.AXESDK:
                if (AXESDKBrige.IsSupportExit())
                {
                    AXESDKBrige.ExitApp();
                }
                else
                {
					if (MMLib.HUSingleton<BELVOLOR.TutoManager>.Instance.CheckIsFinished (BELVOLOR.TutoId.主城获得通行证)) 
					{
                    	BELVOLOR.MessageBoxPopupData messageData = new BELVOLOR.MessageBoxPopupData();
                    	messageData.MessageType = BELVOLOR.MessageBoxType.白框双选适配高度;
                    	messageData.Content = LocalizationHelper.FormatString("Local_Static_UI_470");
                    	messageData.OnConfirm = () =>
                    	{
                        	Application.Quit();
                    	};
                    	BELVOLOR.DQWindowManager.Instance.OpenWindow<BELVOLOR.UIMessageBoxPopup>(messageData);
					}
                }
                break;
            case SDKType.IQIYI:
                if (MMLib.HUSingleton<BELVOLOR.TutoManager>.Instance.CheckIsFinished (BELVOLOR.TutoId.主城获得通行证)) 
                {
                    BELVOLOR.MessageBoxPopupData messageData = new BELVOLOR.MessageBoxPopupData();
                    messageData.MessageType = BELVOLOR.MessageBoxType.白框双选适配高度;
                    messageData.Content = LocalizationHelper.FormatString("Local_Static_UI_470");
                    messageData.OnConfirm = () =>
                    {
                        Application.Quit();
                    };
                    BELVOLOR.DQWindowManager.Instance.OpenWindow<BELVOLOR.UIMessageBoxPopup>(messageData);
                }
                break;
            case SDKType.None:
                if (MMLib.HUSingleton<BELVOLOR.TutoManager>.Instance.CheckIsFinished (BELVOLOR.TutoId.主城获得通行证)) 
                {
                    BELVOLOR.MessageBoxPopupData messageData = new BELVOLOR.MessageBoxPopupData();
                    messageData.MessageType = BELVOLOR.MessageBoxType.白框双选适配高度;
                    messageData.Content = LocalizationHelper.FormatString("Local_Static_UI_470");
                    messageData.OnConfirm = () =>
                    {
                        Application.Quit();
                    };
                    BELVOLOR.DQWindowManager.Instance.OpenWindow<BELVOLOR.UIMessageBoxPopup>(messageData);
                }
                break;
            default:
				if (MMLib.HUSingleton<BELVOLOR.TutoManager>.Instance.CheckIsFinished (BELVOLOR.TutoId.主城获得通行证)) 
				{
                	BELVOLOR.MessageBoxPopupData messageData = new BELVOLOR.MessageBoxPopupData();
                	messageData.MessageType = BELVOLOR.MessageBoxType.白框双选适配高度;
                	messageData.Content = LocalizationHelper.FormatString("Local_Static_UI_470");
                	messageData.OnConfirm = () =>
                	{
                    	Application.Quit();
                	};
                	BELVOLOR.DQWindowManager.Instance.OpenWindow<BELVOLOR.UIMessageBoxPopup>(messageData);
				}
                break;
        }
    }

    /// <summary>
    /// Holds the order given to Pay so the later, asynchronous pay callbacks can report it; a
    /// second Pay before the callback replaces it.
    /// </summary>
    SDKOrderInfoStruct lastOrderInfo;
    /// <summary>
    /// 支付操作
    /// </summary>
    /// <param name="stru"></param>
    public void Pay(SDKOrderInfoStruct stru)
    {
        // Each branch maps the order onto the field names its SDK expects, localizing the product
        // name first; AXESDK gets the price as given, while the DHSDK and IQIYI branches round it
        // to a whole number.
        switch (CurrentSDKType)
        {
            case SDKType.AXESDK:
                JsonData orderJsonAxe = new JsonData();
                orderJsonAxe["price"] = stru.price;
                orderJsonAxe["level"] = stru.level;
                orderJsonAxe["productId"] = stru.productId;
                orderJsonAxe["productName"] = LocalizationHelper.FormatString(stru.productName);
                orderJsonAxe["channelId"] = stru.channelId;
                orderJsonAxe["serverId"] = stru.serverId;
                orderJsonAxe["userId"] = stru.userId;
                orderJsonAxe["roleId"] = stru.roleId;
                orderJsonAxe["roleName"] = stru.roleName;
                orderJsonAxe["cpUserInfo"] = stru.cpUserInfo;
                Debug.Log("SDK Pay Start: " + orderJsonAxe.ToJson());
                AXESDKBrige.Pay(orderJsonAxe.ToJson());
                break;

            case SDKType.DHSDK:
                DHSDKHelper.DHSDKPayInfo dhpayInfo = new DHSDKHelper.DHSDKPayInfo();
                dhpayInfo.Uid = stru.userId;
                dhpayInfo.RoleId = stru.roleId;
                dhpayInfo.ProId = stru.productId;
                // Quantity is fixed at one, and the rounded price is sent as a string.
                dhpayInfo.ProNum = "1";
                dhpayInfo.Price = MathUtility.RoundToInt(stru.price).ToString();
                dhpayInfo.Currency = "USD";
                dhpayInfo.AreaId = stru.serverId.ToString();
                dhpayInfo.Uname = stru.roleName;
                dhpayInfo.ProName = LocalizationHelper.FormatString(stru.productName);
                dhpayInfo.Memo = stru.cpUserInfo;
                break;

            case SDKType.IQIYI:
                JsonData orderJson = new JsonData();
                orderJson["price"] = MathUtility.RoundToInt(stru.price);
                orderJson["level"] = stru.level;
                orderJson["productId"] = stru.productId;
                orderJson["productName"] = LocalizationHelper.FormatString(stru.productName);
                orderJson["channelId"] = stru.channelId;
                orderJson["serverId"] = stru.serverId;
                orderJson["userId"] = stru.userId;
                orderJson["roleId"] = stru.roleId;
                orderJson["roleName"] = stru.roleName;
                orderJson["cpUserInfo"] = stru.cpUserInfo;
                Debug.Log("SDK Pay Start: " + orderJson.ToJson());
                break;
        }

        // Stored for every SDK type, including those with no branch above.
        lastOrderInfo = stru;
    }

    /// <summary>
    /// Builds the role JSON used by the AXESDK and tracking calls from the current user and the
    /// district info on the blackboard; DistrictInfo must already be stored, since its DistrictID
    /// is read without a check.
    /// </summary>
    string getRoleInfo()
    {
        global::Login.ResLoginDistrict info = BELVOLOR.LS2CSHandler.BlackBoard.GetInfo<global::Login.ResLoginDistrict>("DistrictInfo", null);
		return new JsonData()
		{
		    ["roleName"] = BELVOLOR.User.Me.UserName,
		    ["level"] = BELVOLOR.User.Me.Level.ToString(),
		    ["roleId"] = BELVOLOR.User.Me.UserId,
		    ["serverId"] = info.DistrictID.ToString(),
            ["roleCTime"] = BELVOLOR.User.Me.UserCreateTime.ToString()
		}.ToJson();
    }
    
    /// <summary>
    /// Only QuickSDK fills the payload; balance, id, level, name and power come from the current
    /// user and every other field is a fixed string.
    /// </summary>
    private void SetGameRoleInfo()
    {
        if (CurrentSDKType == SDKType.QuickSDK)
        {
            gameRoleInfo.gameRoleBalance = BELVOLOR.User.Me.Diamond.ToString();                        /* 游戏角色余额，必须传入字符串 */
            gameRoleInfo.gameRoleID = BELVOLOR.User.Me.UserId;                                     /* 游戏角色ID，必须传入字符串 */
            gameRoleInfo.gameRoleLevel = BELVOLOR.User.Me.Level.ToString();                                      /* 游戏角色等级，必须传入字符串 */
            gameRoleInfo.gameRoleName = BELVOLOR.User.Me.UserName;                                          /* 游戏角色名字，必须传入字符串 */
            gameRoleInfo.partyName = "无";                                        /* 游戏角色所在帮派名字，必须传入字符串 */
            gameRoleInfo.serverID = "1";                                          /* 游戏的服务器ID，必须传入字符串 */
            gameRoleInfo.serverName = "服务器1";                                    /* 游戏的服务器名字，必须传入字符串 */
            gameRoleInfo.vipLevel = "0";                                          /* 游戏角色VIP等级，必须传入字符串 */
            gameRoleInfo.roleCreateTime = "roleCreateTime";                                 /* 游戏角色创建时间，必须传入字符串 */
            gameRoleInfo.gameRoleGender = "男";                                        /* 游戏角色性别，必须传入字符串 */
            gameRoleInfo.gameRolePower = BELVOLOR.User.Me.UserPower.ToString();                                     /* 游戏角色战力，必须传入字符串 */
            gameRoleInfo.partyId = "1100";                                        /* 游戏角色所在帮派ID，必须传入字符串 */
            gameRoleInfo.professionId = "11";                                     /* 游戏角色职业ID，必须传入字符串 */
            gameRoleInfo.profession = "法师";                                   /* 游戏角色职业名称，必须传入字符串 */
            gameRoleInfo.partyRoleId = "1";                                       /* 游戏角色在帮派中的ID，必须传入字符串 */
            gameRoleInfo.partyRoleName = "帮主";                                   /* 游戏角色在帮派中的名称，必须传入字符串 */
            gameRoleInfo.friendlist = "无";
        }
    }

    /// <summary>
    /// Sends the role event to the active SDK, then always to the data log and the tracking helper,
    /// whatever the SDK type.
    /// </summary>
    public void CreateRole()
    {
        if (CurrentSDKType == SDKType.QuickSDK)
        {
            SetGameRoleInfo();
            quicksdk.QuickSDK.getInstance().createRole(gameRoleInfo);
        }
        else if (CurrentSDKType == SDKType.AXESDK)
        {
            AXESDKBrige.CreateRole(getRoleInfo());
        }
        else if (CurrentSDKType == SDKType.IQIYI)
        {
            string info = getRoleInfo();
        }

        DataLogMain.OnCreateRole();

        MMLib.HUSingleton<TrackingSDKHelper>.Instance.CreateRole(getRoleInfo());
    }

    public void EnterGame()
    {
        if (CurrentSDKType == SDKType.QuickSDK)
        {
            SetGameRoleInfo();
            quicksdk.QuickSDK.getInstance().enterGame(gameRoleInfo);
        }
        else if (CurrentSDKType == SDKType.AXESDK)
        {
            AXESDKBrige.EnterGame(getRoleInfo());
        }
        else if (CurrentSDKType == SDKType.IQIYI)
        {
            string info = getRoleInfo();
        }
		// Tags later crash reports with the player's id from the moment they enter the game.
		BuglyAgent.SetUserId (BELVOLOR.User.Me.UserId);
        MMLib.HUSingleton<TrackingSDKHelper>.Instance.EnterGame(getRoleInfo());
    }

    public void UpdateRole()
    {
        if (CurrentSDKType == SDKType.QuickSDK)
        {
            SetGameRoleInfo();
            quicksdk.QuickSDK.getInstance().updateRole(gameRoleInfo);
        }
        else if (CurrentSDKType == SDKType.AXESDK)
        {
            AXESDKBrige.UpgradeRole(getRoleInfo());
        }
        else if (CurrentSDKType == SDKType.IQIYI)
        {
            string info = getRoleInfo();
        }

        MMLib.HUSingleton<TrackingSDKHelper>.Instance.UpgradeRole(getRoleInfo());
    }

    /// <summary>
    /// Only DHSDK has a FAQ page; it receives the nickname, level and role id.
    /// </summary>
    public void ShowFAQS()
    {
        if (CurrentSDKType == SDKType.DHSDK)
        {
            Dictionary<string, string> roleInfo = new Dictionary<string, string>();
            roleInfo.Add("nick", BELVOLOR.User.Me.UserName);
            roleInfo.Add("level", BELVOLOR.User.Me.Level.ToString());
            roleInfo.Add("role_id", BELVOLOR.User.Me.UserId);
            DHSDKBrige.ShowFAQS(roleInfo);
        }
    }

    private void onInitSuccess()
    {

    }

    private void onInitFailed(quicksdk.ErrorMsg errMsg)
    {

    }

    /// <summary>
    /// Caches uid, name, token and the errMsg text before notifying listeners, so OnLoginSuccess
    /// handlers can already read SDKUserID and SDKUserToken; the success flag is set only after
    /// they return.
    /// </summary>
    private void onLoginSuccess(quicksdk.UserInfo userInfo)
    {
        _sdkUserId = userInfo.uid;
        _sdkUserName = userInfo.userName;
        DHLoginInfo = userInfo.errMsg;
        _sdkUserToken = userInfo.token;

        Debug.LogError("DHLoginInfo : "+DHLoginInfo);

        if (OnLoginSuccess != null)
        {
            OnLoginSuccess(userInfo.uid);
        }

        _isSdkLoginSuccess = true;
    }

    void onBindSuccess(quicksdk.UserInfo userInfo)
    {
        _sdkUserId = userInfo.uid;
        _sdkUserName = userInfo.userName;
        _sdkUserToken = userInfo.token;
        DHLoginInfo = userInfo.errMsg;

        if (OnBindSuccess != null)
        {
            OnBindSuccess(userInfo.uid);
        }

        _isSdkLoginSuccess = true;
    }

    /// <summary>
    /// Each failure goes back through Login, so another attempt starts 0.3 s later, and this
    /// repeats for as long as the SDK keeps failing.
    /// </summary>
    private void onLoginFailed(quicksdk.ErrorMsg errMsg)
    {
        Login();
    }

    /// <summary>
    /// An account switch is handled as a logout: it arms the 0.5 s delay, after which OnUpdate
    /// clears the uid and resets the game. A callback that arrives while one is pending is ignored.
    /// </summary>
    private void onSwitchAccountSuccess(quicksdk.UserInfo userInfo)
    {
        if (logoutSuccess)
        {
            return;
        }

        logoutCountdown = 0.5f;

        logoutSuccess = true;
    }

    private void onLogoutSuccess()
    {
        if (logoutSuccess)
        {
            return;
        }

        logoutCountdown = 0.5f;

        logoutSuccess = true;

        // The tracking helper's logout receives an empty JSON object.
        JsonData roleInfo = new JsonData();

        
        MMLib.HUSingleton<TrackingSDKHelper>.Instance.Logout(roleInfo.ToJson());
    }

    /// <summary>
    /// Reports the order stored by the last Pay call rather than data from payResult, first to the
    /// data log and then to tracking.
    /// </summary>
    private void onPaySuccess(quicksdk.PayResult payResult)
    {
        Debug.LogError(string.Format("MMSDK Msg: Pay Success"));
        
        JsonData moneyInfo;

        SDKType sdk = CurrentSDKType;



        // DataLog
        MMLib.HUSingleton<DataLogManager>.Instance.PurchaseSuccess(lastOrderInfo);

        moneyInfo = new JsonData();
        moneyInfo["RoleId"] = lastOrderInfo.roleId;
        // Appends the current timestamp to the role id as text, so role "123" with stamp 1000
        // gives "1231000".
        moneyInfo["OrderId"] = lastOrderInfo.roleId + TimeHelper.DateTimeToTimeStamp(DateTime.Now);
        moneyInfo["ProductId"] = lastOrderInfo.productId;
        moneyInfo["ProductName"] = lastOrderInfo.productName;
        moneyInfo["PaymentChannel"] = "axe";
        moneyInfo["CurrencyType"] = "CNY";
        // The stored price is divided by 100, so a price of 600 is reported as 6.
        moneyInfo["CurrencyAmount"] = lastOrderInfo.price/100f;

        MMLib.HUSingleton<TrackingSDKHelper>.Instance.IAP(moneyInfo.ToJson());
    }

    private void onPayCancel(quicksdk.PayResult payResult)
    {
        MMLib.HUSingleton<DataLogManager>.Instance.PurchaseCancel();
    }

    private void onPayFailed(quicksdk.PayResult payResult)
    {

    }

    /// <summary>
    /// Only QuickSDK's exit callback closes the game from here.
    /// </summary>
    private void onExitSuccess()
    {
        if (CurrentSDKType == SDKType.QuickSDK)
        {
            quicksdk.QuickSDK.getInstance().exitGame();
        }
    }

    public const string APPID_TAPTAP = "YOUR_TAPTAP_APP_ID";
    public void OpenTapTapForum()
    {

    }
}
