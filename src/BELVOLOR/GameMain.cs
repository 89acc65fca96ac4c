/*
 * Static entry points that drive the game's lifetime. StartGame sets up the managers and network
 * handlers and connects to the login server; Update and LateUpdate pump the managers each frame.
 * ResetGame drops the session back to the login window, and Terminate shuts the managers down.
 * Network callbacks are plain delegates on NetworkManager, so each assignment replaces the earlier
 * handler. AppConfigData is shared static state, read during startup and kept in player prefs
 * under the key "AppConfig".
 */
using System;
using MMLib;
using MMLib.UI;
using UnityEngine;

namespace BELVOLOR
{
    public class GameMain
    {
        /// <summary>
        /// Loaded in StartGame and null until then; changes persist only when SaveAppConfigData is
        /// called.
        /// </summary>
        public static AppConfig AppConfigData;

        /// <summary>
        /// Set by ResetGame; when true, the reset reconnects straight to the cached game server.
        /// </summary>
        public static bool AutoReconnect;

        public static void StartGame()
        {
            Debug.Log("HU Game Start");
            HUSingleton<ResourceValidator>.Instance.Intialize();
            // Must run before the frame-rate choice below, which reads
            // AppConfigData.IsPowerSaveModeOn.
            LoadAppConfigData();
            HUSingleton<AudioManager>.Instance.Initialize();
            HUSingleton<PopupListener>.Instance.Initialize();
            HUSingleton<LoadSceneManager>.Instance.Initialize();
            HUSingleton<MMSDKManager>.Instance.Initialize();
            // The window manager is set up before the config check so the failure popup can open.
            DQWindowManager.Instance.Initialize();
            //资源版本号判断无效，则终止游戏启动，直接显示该信息
            if (!HUSingleton<ConfigManager>.Instance.Initialize())
            {
                // Startup stops here: no network handlers are set and no connection is made. The
                // popup's confirm quits the application.
                CheckResVersionFail();
                return;
            }
            // Handlers are assigned before connecting, so the connect and message callbacks are in
            // place when the login server answers.
            InitNetworkManager();
            MMSingleton<NetworkManager>.Instance.ConnectToLoginServer();
            HUSingleton<AudioManager>.Instance.PlayBGM(1001);
            MMFPS.Create();
            if (AppConfigData.IsPowerSaveModeOn)
            {
                Application.targetFrameRate = 30;
            }
            else
            {
                // In Unity, -1 lets the platform use its default frame rate; power save mode caps
                // it at 30.
                Application.targetFrameRate = -1;
            }
            // One shared handler serves all UI clicks. It plays a sound only when the clicked
            // object has a UISound component and that ID maps to a sound template; otherwise the
            // click is silent.
            UIEventListener.SharedClickSoundDelegate = (GameObject sender, UnityEngine.EventSystems.PointerEventData e) =>
            {
                var uiSound = sender.GetComponent<UISound>();
                if (uiSound == null)
                {
                    return;
                }
                var soundInfo = HUSingleton<UISoundDataProvider>.Instance.GetInfoTemplate(uiSound.ID);
                if (soundInfo != null)
                {
                    HUSingleton<AudioManager>.Instance.PlayUISound(soundInfo.SoundPath);
                }
            };
        }

        public static void StartGameOnVerifyMode()
        {
            // Verify-server callbacks are set before ConnectToVerifyServer, so the connect event
            // can start VerifyManager.
            MMSingleton<NetworkManager>.Instance.OnVSMessageReceived = (msgId, msgData) =>
            {
                VS2CSHandler.HandleMsgFromVS2CS(msgId, msgData);
            };
            MMSingleton<NetworkManager>.Instance.OnVSConnected = () =>
            {
                MMLogger.Log("成功连接到验证服务器");
                HUSingleton<VerifyManager>.Instance.Initialize();
            };
            MMSingleton<NetworkManager>.Instance.OnVSDisConnected = (args) =>
            {
                MMLogger.Log("从验证服务器断开");
            };
            MMSingleton<NetworkManager>.Instance.ConnectToVerifyServer();
            HUSingleton<ResourceValidator>.Instance.Intialize();
            HUSingleton<ConfigManager>.Instance.Initialize();
            HUSingleton<ServerModeManager>.Instance.Initialize();
        }

        public static void Exit()
        {
            HUSingleton<MMSDKManager>.Instance.Exit();
        }

        /// <summary>
        /// Called once per frame. The managers update in this fixed order, with the network manager
        /// pumped last.
        /// </summary>
        public static void Update()
        {
            HUSingleton<AudioManager>.Instance.OnUpdate();
            HUSingleton<LoadSceneManager>.Instance.OnUpdate();
            HUSingleton<GameManager>.Instance.OnUpdate();
            DQWindowManager.Instance.OnUpdate();
            HUSingleton<ScheduleManager>.Instance.OnUpdate();
            HUSingleton<MMSDKManager>.Instance.OnUpdate();
            MMSingleton<NetworkManager>.Instance.Update();
        }

        public static void ResetGame(bool autoReconnect)
        {
            MMSingleton<NetworkManager>.Instance.Close();
            AutoReconnect = autoReconnect;
            HUSingleton<GameManager>.Instance.Terminate();
            // Only the game-server blackboard is cleared. The login-server blackboard is kept,
            // because ConnectToCacheGS reads DistrictInfo from it below.
            GS2CSHandler.BlackBoard.Clear();
            HUSingleton<AudioManager>.Instance.PlayLoginBGMImmediate("Assets/Contents/Audio/BGM/music_login.mp3");
            // After this, a later login-server disconnect shows no retry popup, and a login-server
            // connect does not open a second login window. The game-server handlers stay set.
            InitNetworkOnReconnet();
            DQWindowManager.Instance.CloseAllActiveWindow();
            DQWindowManager.Instance.GuiderWindow.HideTuto();
            DQWindowManager.Instance.OpenWindow<UILoginWindow>(null);
            // Connects straight to the game server address saved from the last district login,
            // with the login window already open.
            if (AutoReconnect)
            {
                ConnectToCacheGS();
            }
        }

        public static void ReloadLoginScene()
        {
            HUSingleton<LoadSceneManager>.Instance.ReloadLoginScene();
        }

        public static void LateUpdate()
        {
            HUSingleton<GameManager>.Instance.OnLateUpdate();
        }

        public static void Terminate()
        {
            HUSingleton<AudioManager>.Instance.Terminate();
            HUSingleton<GameManager>.Instance.Terminate();
            HUSingleton<PopupListener>.Instance.Terminate();
            DQWindowManager.Instance.Terminate();
            HUSingleton<LoadSceneManager>.Instance.Terminate();
            HUSingleton<ScheduleManager>.Instance.Terminate();
            HUSingleton<ResourceValidator>.Instance.Terminate();
            MMSingleton<NetworkManager>.Instance.Close();
        }

        /// <summary>
        /// Clears only the two login-server handlers; InitNetworkManager must run again to restore
        /// them.
        /// </summary>
        private static void InitNetworkOnReconnet()
        {
            MMSingleton<NetworkManager>.Instance.OnLSConnected = null;
            MMSingleton<NetworkManager>.Instance.OnLSDisConnected = null;
        }

        private static void InitNetworkManager()
        {
            // The login window opens only once the login server is reachable.
            MMSingleton<NetworkManager>.Instance.OnLSConnected = () =>
            {
                DQWindowManager.Instance.OpenWindow<UILoginWindow>(null);
            };
            // On a login-server drop, the popup's confirm retries the login-server connection.
            MMSingleton<NetworkManager>.Instance.OnLSDisConnected = (args) =>
            {
                var data = new MessageBoxPopupData();
                data.MessageType = MessageBoxType.白框单确认适配高度;
                data.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_44");
                data.OnConfirm = () =>
                {
                    MMSingleton<NetworkManager>.Instance.ConnectToLoginServer();
                };
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
            };
            // A game-server drop asks the user, then resets the game with automatic reconnect. The
            // disconnect is reported to UpsLogManager in two calls.
            MMSingleton<NetworkManager>.Instance.OnGSDisConnected = (args) =>
            {
                var data = new MessageBoxPopupData();
                data.MessageType = MessageBoxType.白框单确认适配高度;
                data.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_45");
                data.OnConfirm = () =>
                {
                    GameMainUnity.Instance.ResetGame(true);
                };
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
                HUSingleton<UpsLogManager>.Instance.OnGSDisconnect();
                HUSingleton<UpsLogManager>.Instance.OnUserDisconnect(false);
            };    
            MMSingleton<NetworkManager>.Instance.OnLSMessageReceived = (msgId, msgData) =>
            {
                LS2CSHandler.HandleMsgFromLS2CS(msgId, msgData);
            };
            MMSingleton<NetworkManager>.Instance.OnGSMessageReceived = (msgId, msgData) =>
            {
                GS2CSHandler.HandleMsgFromGS2CS(msgId, msgData);
            };
            // As soon as the game server connection is made, the client sends its login request.
            MMSingleton<NetworkManager>.Instance.OnGSConnected = () =>
            {
                CS2GSHandler.RequestLogin();
            };
            // These three callbacks drive one global UI mask. It is shown with the second flag
            // true when a forced message is sent and with it false while waiting, and it is hidden
            // when the reply arrives.
            MMSingleton<NetworkManager>.Instance.OnForceMsgSend = () =>
            {
                DQWindowManager.Instance.SetGlobalMask(true, true);
            };
            MMSingleton<NetworkManager>.Instance.OnWaitingForceMsg = () =>
            {
                DQWindowManager.Instance.SetGlobalMask(true, false);
            };
            MMSingleton<NetworkManager>.Instance.OnWaitingMsgReceived = () =>
            {
                DQWindowManager.Instance.SetGlobalMask(false, false);
            };
        }

        private static void LoadAppConfigData()
        {
            // A stored value replaces the defaults entirely.
            if (PlayerPrefsX.HasKey("AppConfig"))
            {
                AppConfigData = MMJsonHelper.Deserialize<AppConfig>(PlayerPrefsX.GetString("AppConfig"));
            }
            else
            {
                // Defaults: full master and music volume, power save off, and screen vibration not
                // disabled.
                AppConfigData = new AppConfig()
                {
                    AllVolumn = 1,
                    BgmVolumn = 1,
                    IsPowerSaveModeOn = false,
                    DisableScreenVib = false,
                };
            }
        }

        public static void SaveAppConfigData()
        {
            PlayerPrefsX.SetString("AppConfig", MMJsonHelper.Serialize(AppConfigData));
        }

        public static void ConnectToCacheGS()
        {
            // DistrictInfo is kept from the login-server exchange; without it there is no address,
            // so the call only logs and returns.
            var districtInfo = LS2CSHandler.BlackBoard.GetInfo<Login.ResLoginDistrict>("DistrictInfo", null);
            if (districtInfo == null)
            {
                Debug.Log("DistrictInfo 数据为空");
                return;
            }
            // MyCurUrl is read as "host:port": the first colon-separated part is the host, and the
            // second is parsed as the port number.
            var ipAndPort = districtInfo.MyCurUrl.Split(':');
            var ip = ipAndPort[0];
            var port = ipAndPort[1].ToInt();
            MMSingleton<NetworkManager>.Instance.ConnectToGameServer(ip, port);
        }

        /// <summary>
        /// Shown when the resource version check fails during StartGame; confirming quits the app.
        /// </summary>
        private static void CheckResVersionFail()
        {
            var data = new MessageBoxPopupData();
            data.Content = "Invalid Data Version";
            data.Title = "Error";
            data.MessageType = MessageBoxType.白框单确认适配高度;
            data.OnConfirm = () =>
            {
                Application.Quit();
            };
            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
        }
    }
}
