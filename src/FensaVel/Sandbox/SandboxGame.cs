/*
 * Drives the sandbox through static entry points named after Unity's lifecycle steps. Awake
 * initialises the managers and the sandbox window and starts a map load, then loads the game
 * configs. Start logs in a user built in place, switches the game mode to Sandbox and requests a
 * gameplay change. Update and LateUpdate tick the managers each frame. BlackBoard and
 * SandboxPVPData are shared static state, and the room-entry state reads the latter when it
 * creates the teams.
 */
using BELVOLOR;
using Gamelogic;
using MMLib;
using UnityEngine;

namespace FensaVel.Sandbox
{
    public class SandboxGame
    {
        public static MMBlackBoard BlackBoard = new MMBlackBoard();

        public static SandboxPVPDataProvider SandboxPVPData = new SandboxPVPDataProvider();

        protected static bool m_bAddCommonFightSceneScript;

        public static void Awake()
        {
            Initialize();
            GameConfig.LoadConfigs();
        }

        public static void Start()
        {
            // 登录游戏
            ResLogin resLogin = new ResLogin();
            // The login data is filled in here with stage 1, level 1, zero experience and an empty
            // money record, then passed to User.Me.HandleLogin.
            resLogin.UserGameData = new UserGameData();
            resLogin.UserGameData.StageId = 1;
            resLogin.UserId = "11";
            resLogin.UserGameData.UserName = "user";
            resLogin.UserGameData.MoneyData = new UserMoneyData();
            resLogin.UserGameData.Curlevel = 1;
            resLogin.UserGameData.Exp = 0;
            resLogin.HomeData = new UserHomeData() { ZooLevel = 1 };

            User.Me.HandleLogin(resLogin);

            HUSingleton<GameManager>.Instance.Mode = GameMode.Sandbox;

            HUSingleton<WorldManager>.Instance.ChangeGameplayAsync(EGameplayType.None);
        }

        public static void Update()
        {
            // The managers are ticked in this fixed order every frame, input first and the sandbox
            // window last. Reordering the calls changes which manager sees another's updates
            // within the same frame.
            HUSingleton<InputManager>.Instance.OnUpdate();
            HUSingleton<AudioManager>.Instance.OnUpdate();
            HUSingleton<ChronosManager>.Instance.OnUpdate();
            HUSingleton<FrameSync.FrameSyncManager>.Instance.OnUpdate();
            
            HUSingleton<DecalManager>.Instance.OnUpdate();
            HUSingleton<UIManager>.Instance.OnUpdate();
            HUSingleton<RoomManager>.Instance.OnUpdate();
            HUSingleton<CameraManager>.Instance.OnUpdate();

            HUSingleton<ReplayManager>.Instance.OnUpdate();

            HUSingleton<SandboxWnd>.Instance.OnUpdate();
        }

        /// <summary>
        /// Builds a level 1 hero record from the two ids without further checks.
        /// </summary>
        public static UserHeroInfo CreateUserHeroInfo(int UserHeroID, int HeroBaseID)
        {
            UserHeroInfo userHeroInfo = new UserHeroInfo();
            userHeroInfo.Level = 1;
            userHeroInfo.UserHeroID = UserHeroID;
            userHeroInfo.HeroBaseID = HeroBaseID;
            return userHeroInfo;
        }

        public static void LateUpdate()
        {
            HUSingleton<GameManager>.Instance.OnLateUpdate();
        }

        private static void OnApplicationQuit()
        {
            HUSingleton<GameManager>.Instance.Terminate();
        }

        private static void Initialize()
        {
            // The scene name, resource validator and app config are set before the input, audio
            // and other managers. PlayBGM runs only after both AudioManager and ConfigManager are
            // initialised, and the map with id 10001 is requested last.
            HUSingleton<LoadSceneManager>.Instance.CurrentSceneName = "Sandbox";
            HUSingleton<ResourceValidator>.Instance.Intialize();
            LoadAppConfigData();
            HUSingleton<InputManager>.Instance.Initialize();

            // 游戏操作监听注册
            HUSingleton<GameOperation>.Instance.RegisterInputs();
            HUSingleton<AudioManager>.Instance.Initialize();
            HUSingleton<ConfigManager>.Instance.Initialize();

            HUSingleton<AudioManager>.Instance.PlayBGM(1001);

            HUSingleton<GameManager>.Instance.Initialize();

            HUSingleton<SandboxWnd>.Instance.Initialize();
            HUSingleton<MapManager>.Instance.LoadAsync(HUSingleton<MapManager>.Instance.GetMapByID(10001));
        }

        private static void LoadAppConfigData()
        {
            // Replaces GameMain.AppConfigData with fixed values: full master volume, background
            // music at 0.4 and power saving off.
            GameMain.AppConfigData = new AppConfig();
            GameMain.AppConfigData.AllVolumn = 1.0f;
            GameMain.AppConfigData.BgmVolumn = 0.4f;
            GameMain.AppConfigData.IsPowerSaveModeOn = false;
        }
    }
    
}
