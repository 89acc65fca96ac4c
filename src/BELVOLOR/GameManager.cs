/*
 * Runs the battle client's lifetime. Initialize seeds two random generators, installs the data
 * provider and starts a set of singleton managers; OnUpdate and OnLateUpdate drive them each
 * frame; Terminate shuts them down, and all three are guarded by m_bIsInitialized. Frame-sync
 * simulation and the camera are resumed when a fight or replay-fight window opens and paused when
 * one closes. When WorldManager says the frame cannot pause yet, m_bTriggerPauseFrameNext defers
 * the pause to a later OnUpdate. Mode switches between Normal and FastPass; FastPass blocks the
 * "Battle2UI" message group, flags resource loading as ignorable and suppresses the black-screen
 * effects.
 */
using System;
using UnityEngine;
using MMLib;
using TrueSync;


namespace BELVOLOR
{
	public class GameManager : HUSingleton<GameManager>
	{
		// "UI2Battle" id cast when the base UI is open: battle sound back on.
		static class MsgID { public enum EventID { TransitionFinish = CS_UI2Battle.MsgId.ENABLE_BATTLE_SOUND } }

		/// <summary>
		/// Raised by InitBattlefiled at the end of CreatePlayer, except in Sandbox mode; Terminate
		/// and Terminate_ServerMode drop all subscribers.
		/// </summary>
		public Action OnLoadingFinishEvent;
		/// <summary>
		/// Guards OnUpdate, OnLateUpdate and Terminate, so each does nothing until Initialize or
		/// Initialize_ServerMode has run.
		/// </summary>
		protected bool m_bIsInitialized = false;  //是否初始化状态

        #region 游戏信息
        //模式信息
        protected GameMode m_GameMode = GameMode.Normal;
        public GameMode Mode
        {
            get { return m_GameMode; }
            set { m_GameMode = value; }
        }

        #region 暂停信息
        //暂停信息
        protected bool m_bPause = false;
        public bool Pause
        {
            get { return m_bPause; }
            set { m_bPause = value; }
        }
        /// <summary>
        /// Set by EnableGameLogic(false) when the pause cannot happen yet. It is cleared when logic
        /// is enabled, when the deferred pause fires, and on Terminate.
        /// </summary>
        protected bool m_bTriggerPauseFrameNext = false;  //非正常战斗界面下，等到切换回之后，再在下一帧暂停
        #endregion


        private float _counter;       // 计时器
        private float _counterIdle;   // 挂机计时器
        #endregion

        public bool IsInitialized
        {
            get { return m_bIsInitialized; }
        }

        #region 战斗数据源 ActorData
        /// <summary>
        /// Read by CreatePlayer for hero and pet data; Initialize replaces it with a new
        /// GameDataProvider each time it runs.
        /// </summary>
        public IGameDataProvider GameDataProvider { get; private set; }
		public void SetActorDataProvider(IGameDataProvider provider)
		{
			GameDataProvider = provider;
		}
        #endregion


        #region 管理器生命周期

        /// <summary>
        /// Managers are initialized in the listed order. Normal mode is entered before the
        /// initialized flag is set and before the window events are subscribed.
        /// </summary>
        public void Initialize()
		{
			// Both seeds come from Unity's non-deterministic generator in [0, int.MaxValue),
			// because the int overload excludes its maximum, so each session starts the frame and
			// renderer randomizers from a fresh state.
			RandomMaker.FrameRandomer.InitState(UnityEngine.Random.Range(0, int.MaxValue));
			RandomMaker.RendererRandomer.InitState(UnityEngine.Random.Range(0, int.MaxValue));

			SetActorDataProvider(new GameDataProvider());

			HUSingleton<CloseupManager>.Instance.Initialize();
			HUSingleton<ChronosManager>.Instance.Initialize();
			HUSingleton<FrameSync.FrameSyncManager>.Instance.Initialize();
			HUSingleton<ReplayManager>.Instance.Initialize();
			HUSingleton<HashManager>.Instance.Initialize();
			HUSingleton<GameOperation>.Instance.Initialize();
			HUSingleton<UIManager>.Instance.Initialize();
			HUSingleton<MapManager>.Instance.Initialize();
			HUSingleton<CameraManager>.Instance.Initialize();
			HUSingleton<NewLogicManager>.Instance.Initialize();
			HUSingleton<TutoManager>.Instance.Initialize();
            HUSingleton<VoiceChatManager>.Instance.Init();

            EnableNormalMode();

			m_bIsInitialized = true;

			#region 游戏流程控制
			// Window events drive pausing from here on: opening a fight window resumes logic and
			// closing one requests a pause. The handlers are removed in Terminate.
			DQWindowManager.Instance.OnUIWindowOpen += OnUIWindowOpen;
			DQWindowManager.Instance.OnUIWindowClose += OnUIWindowClose;

			// EnableNormalMode has already derived the pause state from the open windows; this
			// call forces logic on regardless and cancels any deferred pause.
			EnableGameLogic(true);
			m_bTriggerPauseFrameNext = false;
			#endregion
		}

		/// <summary>
		/// Ticks the per-frame managers and the periodic server requests, then retries any deferred
		/// pause. The pause is applied only once WorldManager.CanPauseFrame returns true, so it can
		/// wait several frames.
		/// </summary>
		public void OnUpdate()
		{
			if (!m_bIsInitialized)
				return;

			HUSingleton<ChronosManager>.Instance.OnUpdate();
			HUSingleton<FrameSync.FrameSyncManager>.Instance.OnUpdate();
			HUSingleton<DecalManager>.Instance.OnUpdate();
			HUSingleton<UIManager>.Instance.OnUpdate();
			HUSingleton<RoomManager>.Instance.OnUpdate();
			HUSingleton<CameraManager>.Instance.OnUpdate();
			HUSingleton<ReplayManager>.Instance.OnUpdate();
			HUSingleton<ClientRecordDataManager>.Instance.OnUpdate();
            HUSingleton<VoiceChatManager>.Instance.OnUpdate();

            UpdateOnlineRequest();

            // 非正常战斗界面的情况下，等到切换回之后，再在下一帧暂停
            if (m_bTriggerPauseFrameNext && HUSingleton<WorldManager>.Instance.CanPauseFrame())
            {
                PauseGameLogicInternal();
                // Clearing the flag makes the deferred pause fire only once.
                m_bTriggerPauseFrameNext = false;
            }
        }

		public void OnLateUpdate()
		{
			if (m_bIsInitialized)
			{
				HUSingleton<CameraManager>.Instance.OnLateUpdate();
			}
		}

		/// <summary>
		/// Does nothing unless initialized. The window handlers are unsubscribed before UIManager
		/// is terminated, and both the initialized flag and any pending deferred pause are reset at
		/// the end.
		/// </summary>
		public void Terminate()
		{
			if (!m_bIsInitialized)
				return;

			HUSingleton<FrameSync.FrameSyncManager>.Instance.Terminate();
			HUSingleton<CloseupManager>.Instance.Terminate();
			HUSingleton<ChronosManager>.Instance.Terminate();
			HUSingleton<NewLogicManager>.Instance.Terminate();
			HUSingleton<TutoManager>.Instance.Terminate();
            HUSingleton<VoiceChatManager>.Instance.Terminate();
            HUSingleton<ClientRecordDataManager>.Instance.Terminate();
            HUSingleton<ReplayManager>.Instance.Terminate();


            User.Me.Terminate();

			#region 游戏流程控制
			DQWindowManager.Instance.OnUIWindowOpen -= OnUIWindowOpen;
			DQWindowManager.Instance.OnUIWindowClose -= OnUIWindowClose;
			#endregion

			HUSingleton<UIManager>.Instance.Terminate();
			HUSingleton<RoomManager>.Instance.Terminate();
            HUSingleton<TutorialHelper>.Instance.Terminate();
            OnLoadingFinishEvent = null;
			m_bIsInitialized = false;
			m_bTriggerPauseFrameNext = false;
		}
        #endregion

        /// <summary>
        /// Besides the Sandbox check, nothing happens when no handler is subscribed.
        /// </summary>
        public void InitBattlefiled()
        {
            if (Mode == GameMode.Sandbox)
                return;

            if (OnLoadingFinishEvent != null)
                OnLoadingFinishEvent();
        }

        #region 暂停/恢复游戏流程
        /// <summary>
        /// Only UIFightWindow and UIReplayFightWindow matter; any other window, or null, leaves the
        /// logic state unchanged.
        /// </summary>
        protected void OnUIWindowOpen(MMLib.UI.UIBaseWindow window)
        {
            if (window != null && (window is UIFightWindow || window is UIReplayFightWindow))
            {
                EnableGameLogic(true);
                return;
            }
        }
        /// <summary>
        /// Closing either fight window requests a pause, which EnableGameLogic may defer.
        /// </summary>
        protected void OnUIWindowClose(MMLib.UI.UIBaseWindow window)
        {
            if (window != null && (window is UIFightWindow || window is UIReplayFightWindow))
            {
                EnableGameLogic(false);
                return;
            }
        }

        /// <summary>
        /// Freezes frame-sync and turns the camera off; callers reset m_bTriggerPauseFrameNext
        /// themselves.
        /// </summary>
        protected void PauseGameLogicInternal()
        {
            HUSingleton<FrameSync.FrameSyncManager>.Instance.IsPaused = true;
            HUSingleton<CameraManager>.Instance.EnableCamera(false);
        }
        /// <summary>
        /// Enabling resumes at once and cancels a deferred pause. Disabling pauses now if
        /// CanPauseFrame allows it, else it sets the flag. Example: the fight window closes while
        /// CanPauseFrame is false, so the flag is set; on the first OnUpdate where it turns true,
        /// PauseGameLogicInternal runs and the flag clears.
        /// </summary>
        public void EnableGameLogic(bool bEnable)
        {
            if (bEnable)
            {
                HUSingleton<FrameSync.FrameSyncManager>.Instance.IsPaused = false;
                HUSingleton<CameraManager>.Instance.EnableCamera(true);
                m_bTriggerPauseFrameNext = false;
            }
            else
            {
                if (HUSingleton<WorldManager>.Instance.CanPauseFrame())
                {
                    PauseGameLogicInternal();
                    m_bTriggerPauseFrameNext = false;
                }
                else
                {
                    m_bTriggerPauseFrameNext = true;
                }
            }
        }
        /// <summary>
        /// Derives the state from the open windows: logic runs only while a fight or replay-fight
        /// window is open.
        /// </summary>
        public void EnableGameLogicByManual()
        {
            bool bOpenFightWindow = IsOpenFightWindow();
            EnableGameLogic(bOpenFightWindow);
        }
        public bool IsOpenFightWindow()
        {
            // Windows are looked up by their type's full-name string.
            bool bOpenFightWindow = DQWindowManager.Instance.CheckIsOpen(typeof(UIFightWindow).ToString()) ||
                                    DQWindowManager.Instance.CheckIsOpen(typeof(UIReplayFightWindow).ToString());
            return bOpenFightWindow;
        }

        #endregion

        #region 游戏流程
        /// <summary>
        /// Places the host team at the exit of the passage RoomManager forecasts for the next room,
        /// using the data provider's heroes and pet, then raises the loading-finished event.
        /// </summary>
        public void CreatePlayer()
        {
            Room currentRoom = HUSingleton<RoomManager>.Instance.CurrentRoom;
            PassageData passageData = HUSingleton<RoomManager>.Instance.ForecastNextRoom();
            TSVector3 pos = passageData.GetExitPosition();
            // Only y is replaced, so the team stands on the terrain at the exit's x and z.
            pos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(pos);
            // Rotation is a yaw about Y only, built in TrueSync fixed-point FP values.
            TSQuaternion rotation = TSQuaternion.Euler(FP.Zero, (FP)passageData.ExitAngleY, FP.Zero);

            IStageFightData data = HUSingleton<GameManager>.Instance.GameDataProvider.GetStageFightData();
            IActorInfo[] actorDatas = data.GetMyHeroes();
            IPetInfo petInfo = data.GetMyPet();

            var hostTeam = HUSingleton<TeamManager>.Instance.CreateHostTeam(actorDatas, currentRoom, ECampType.Blue, pos, rotation
                , true, null, petInfo, true);

            if (hostTeam != null)
            {
                // Members are walked by index and null entries are skipped; effect 21002 starts
                // with each actor as both source and target.
                int gridCount = hostTeam.Members.Count;
                for (int i = 0; i < gridCount; ++i)
                {
                    Actor actor = hostTeam.Members[i];
                    if (actor != null)
                    { 
                        HUSingleton<EffectManager>.Instance.StartEffect(actor, actor, 21002);
                    }
                }
            }

            InitBattlefiled();
        }

        /// <summary>
        /// Closes the login window and picks the entry UI. A user with an empty name gets dialog
        /// sequence 1, then the first set-name popup over the kanban background. Otherwise the menu
        /// opens together with the castle window while tutorial group 24 is unfinished, or with the
        /// fight window once it is finished.
        /// </summary>
        public void OpenBaseUI()
        {
            DQWindowManager.Instance.CloseWindow<UILoginWindow>();

            if (User.Me.UserName == string.Empty)
            {
                UIDialogData data = new UIDialogData();
                data.DialogSequence = HUSingleton<TutoManager>.Instance.GetDialogSequence(1);

                // Runs when the dialog ends, so the name popup appears only after the sequence is
                // over.
                data.OnDialogOver = () =>
                {
                    DQWindowManager.Instance.OpenWindow<UIFirstSetNamePopup>();
                };

                DQWindowManager.Instance.OpenWindow<UIDialogPopup>(data);

                DQWindowManager.Instance.KanbanBg.SetActive(true);
            }
            else
            {
                DQWindowManager.Instance.OpenWindow<UIMenuWindow>();
                if (!User.Me.FinishedTutoGroups.Contains(24))
                    DQWindowManager.Instance.OpenWindow<UICastleWindow>();
                else
                    DQWindowManager.Instance.OpenWindow<UIFightWindow>();

                User.Me.CloseAutoChallenge();
            }

            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MsgID.EventID.TransitionFinish, "UI2Battle");

            // Must follow the window openings, because it checks whether a fight window is now
            // open: the castle branch leads to a pause request, and the fight branch runs logic.
            EnableGameLogicByManual();
        }
        #endregion

        /// <summary>
        /// Adds frame time to two counters. Every 10 s it requests the basic idle reward; every 30
        /// s it refreshes the recent chat-line tag and sends a heartbeat. Counters reset to 0
        /// instead of subtracting the interval, so overshoot is dropped: a frame reaching 10.3 s
        /// resets to 0, and the next request comes about 10 s later, not 9.7 s.
        /// </summary>
        private void UpdateOnlineRequest()
        {
            _counter += Time.deltaTime;
            _counterIdle += Time.deltaTime;

            if (_counterIdle >= 10f)
            {
                CS2GSHandler.ReqBasicIdleReward();
                _counterIdle = 0;
            }

            if (_counter >= 30f)
            {
                CS2GSHandler.ReqRefreshChatlineRecentTag();
                CS2GSHandler.HeartBeat();
                _counter = 0;
            }
        }
        #region 加载表现

        /// <summary>
        /// True means resource loading may be skipped; SetLoadResStatus stores the inverse of its
        /// argument, so FastPass sets it and Normal clears it.
        /// </summary>
        protected bool m_bIgnoreLoadRes = false;
		public void SetLoadResStatus(bool bLoaded)
		{
			m_bIgnoreLoadRes = !bLoaded;
		}
		public bool ShouldIgnoreLoadRes()
		{
			return m_bIgnoreLoadRes;
		}
		#endregion

		#region FastPass通关
		public bool IsFastPassMode()
		{
			return HUSingleton<GameManager>.Instance.Mode == GameMode.FastPass;
		}
		/// <summary>
		/// Enters FastPass: state Play, the Battle2UI group blocked, loading flagged as ignorable.
		/// Unlike EnableNormalMode it leaves the pause state as it is.
		/// </summary>
		public void EnableFastPassMode()
		{
			HUSingleton<GameManager>.Instance.Mode = GameMode.FastPass;
			HUSingleton<GameManager>.Instance.FastPassState = EFastPassState.Play;
            HUSingleton<MMMessageSystem>.Instance.AddBlockGroup("Battle2UI");

            SetLoadResStatus(false);
		}
		/// <summary>
		/// Play while in FastPass, Stop after EnableNormalMode.
		/// </summary>
		public EFastPassState FastPassState { get; set; }

		/// <summary>
		/// Restores Normal mode: stops FastPass, unblocks Battle2UI, clears the ignore-load flag
		/// and re-derives the pause state from the open fight windows.
		/// </summary>
		public void EnableNormalMode()
		{
			HUSingleton<GameManager>.Instance.Mode = GameMode.Normal;
			HUSingleton<GameManager>.Instance.FastPassState = EFastPassState.Stop;
            HUSingleton<MMMessageSystem>.Instance.RemoveBlockGroup("Battle2UI");

            SetLoadResStatus(true);
			EnableGameLogicByManual();

        }
        #endregion

        #region UI表现和效果
        /// <summary>
        /// Each black-screen method returns at once in FastPass mode; otherwise it pairs a camera
        /// fade with hiding (fade in) or showing (fade out) the fight UI.
        /// </summary>
        public void FadeInBlackScreen(int nDuration)
		{
			if (HUSingleton<GameManager>.Instance.IsFastPassMode())
				return;

			HUSingleton<CameraManager>.Instance.FadeInBlackScreen(nDuration);
			HUSingleton<UIManager>.Instance.ShowFightUI(false);
		}
		public void FadeOutBlackScreen(int nDuration)
		{
			if (HUSingleton<GameManager>.Instance.IsFastPassMode())
				return;

			HUSingleton<CameraManager>.Instance.FadeOutBlackScreen(nDuration);
			HUSingleton<UIManager>.Instance.ShowFightUI(true);
		}
		/// <summary>
		/// The instant variant: true shows the black screen and hides the fight UI, and false does
		/// the reverse.
		/// </summary>
		public void EnableBlackScreenImmediately(bool bEnable)
		{
			if (HUSingleton<GameManager>.Instance.IsFastPassMode())
				return;

			if (bEnable)
			{
				HUSingleton<CameraManager>.Instance.EnableBlackScreenImmediately();
				HUSingleton<UIManager>.Instance.ShowFightUI(false);
			}
			else
			{
				HUSingleton<CameraManager>.Instance.DisableBlackScreenImediately();
				HUSingleton<UIManager>.Instance.ShowFightUI(true);
			}
		}
		#endregion

		#region 服务器代码
		/// <summary>
		/// Server setup starts only the map and frame-sync managers and enters FastPass, skipping
		/// the data provider, window subscriptions and other managers that Initialize sets up.
		/// </summary>
		public void Initialize_ServerMode()
		{
			HUSingleton<MapManager>.Instance.Initialize();
			HUSingleton<FrameSync.FrameSyncManager>.Instance.Initialize();

			EnableFastPassMode();
			m_bIsInitialized = true;
		}
		/// <summary>
		/// Terminates frame-sync and RoomManager and re-enters FastPass rather than Normal. Unlike
		/// Terminate, it runs even when not initialized.
		/// </summary>
		public void Terminate_ServerMode()
		{
			HUSingleton<FrameSync.FrameSyncManager>.Instance.Terminate();
			HUSingleton<RoomManager>.Instance.Terminate();

			EnableFastPassMode();
			m_bIsInitialized = false;
			OnLoadingFinishEvent = null;
		}

		#endregion
	}
}
