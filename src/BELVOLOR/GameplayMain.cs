/*
 * Runs the main stage loop as a state machine that cycles through monster fights and boss fights.
 * GPMainBlackboard holds flags shared between this class and its states. UI messages set these
 * flags and force a return to FightPre, where CheckNextIsBossFight decides whether the next phase
 * is a monster or a boss fight. Team-aced callbacks fire the triggers that end a fight. Guarded
 * key-frame transitions advance finished states once OnKeyFrame ticks the machine. Initialize must
 * run before OnActivate, because it creates the blackboard and the states.
 */
using System;
using MMLib;
using FensaVel.AISystem.FSM;
using TrueSync;

namespace BELVOLOR
{
	/// <summary>
	/// Flags shared with the states through the state machine blackboard under KEY. The UI handlers
	/// and ProcessBeginPhasePre write them, and IsBossFightPhase reads them.
	/// </summary>
	public class GPMainBlackboard
	{
		public const string KEY = "GPMainBlackboard";
		public bool IsBossFightReady;
		public bool IsBossFighting;

		public bool bTriggerUIChallengeBoss;
		public bool bTriggerChangeTeamPos;
		public bool bFlagUIStageBoss;
		public bool bFlagSpawnInCurrentRoom;
		public bool bFlagSpawnMonster;
	}

	public class GameplayMain : GameplayPVE
	{
		/// <summary>
		/// One slot per state; SetupStates fills every slot before any transition is configured.
		/// </summary>
		public class States
		{
			public GameplayState Activate;
			public GameplayState FightPre;
			public GameplayState BossFightPre;
			public GameplayState BossFight;
			public GameplayState BossFightSuccess;
			public GameplayState BossFightFailure;
			public GameplayState MonsterFightPre;
			public GameplayState MonsterFight;
			public GameplayState MonsterFightFailure;
			public GameplayState MonsterFightSucess;
			public GameplayState BossTeleport;
			public GameplayState MonsterTeleport;
			public GameplayState TeachStage;
		}

		public override EFightTag FightTag
		{
			get { return EFightTag.Stage; }
		}

		public override FightModule CurFightModule
		{
			get { return FightModule.STAGE; }
		}

		public States State { get; protected set; }
		/// <summary>
		/// Cached TriggerOnKeyFrame transition; evaluating it each key frame is what moves finished
		/// states along their guarded edges.
		/// </summary>
		protected Transition m_TransitionOnKeyFrame;
		protected GPMainBlackboard m_MainBlackboard;

		public Action<int> OnStartCoolDownEvent;
		public Action OnFightFinishEvent;
		
		public GameplayMain ()
		{
			GameplayType = EGameplayType.Main;
		}

		public override void Initialize()
		{
			InitStateMachine();
		}

		/// <summary>
		/// The UI request flags are cleared so that a request left from an earlier session cannot
		/// carry into this one.
		/// </summary>
		public override void OnActivate()
		{
			base.OnActivate();
			m_MainBlackboard.bTriggerChangeTeamPos = false;
			m_MainBlackboard.bTriggerUIChallengeBoss = false;
			StateMachine.ChangeState(State.Activate);
		}

		public override void OnDeactivate()
		{
			base.OnDeactivate();
		}
		
		public override void HandleMessageUI2Battle(object sender, MMLib.MMMessageEventArgs e)
		{
			switch (e.MsgId)
			{
				case (int)CS_UI2Battle.MsgId.CHALLENGE_STAGE_BOSS: // 挑战BOSS
                    DoChallengeStateBoss();
					break;
				case (int)CS_UI2Battle.MsgId.CHANGE_TEAM_POS: // 修改英雄出场顺序
					DoChangeTeamPos();
					break;
				// Both messages fire the same trigger, which is the only way out of
				// BossFightSuccess and BossFightFailure. Message IDs not listed here are ignored.
				case (int)CS_UI2Battle.MsgId.PASS_STAGE:
				case (int)CS_UI2Battle.MsgId.CONTINUE_GAME_FLOW:
					StateMachine.Trigger<TriggerContinueGameFlow>();
					break;
			}
		}

		protected void DoChallengeStateBoss()
		{
			// Must be set before the change to FightPre: that state's enter event runs
			// CheckNextIsBossFight, which reads this flag to make the next phase a boss fight.
			m_MainBlackboard.bTriggerUIChallengeBoss = true;
			
			HUSingleton<WorldManager>.Instance.CurrentWorldInfo.State = EGameplayState.Main_FightBossPre;
			m_MainBlackboard.bFlagUIStageBoss = true;

            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.EnemyTeam, ETeamMemberCategory.All);
			StateMachine.ChangeState(State.FightPre);

			// Paths are cleared and AI set to pending so the heroes stop acting on the removed
			// enemies.
			for (int i = 0, count = HUSingleton<TeamManager>.Instance.HostTeam.Members.Count; i < count; ++i)
			{
				Actor actor = HUSingleton<TeamManager>.Instance.HostTeam.Members[i];
				if (actor != null)
				{
					actor.Nav.ResetNavPath();
				}
			}

			HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.Pending);
		}
		
		protected void DoChangeTeamPos()
		{
			// Read before the state change, because entering FightPre runs ResetStatus, which
			// clears bFlagSpawnMonster. The value is written back below as
			// bFlagSpawnInCurrentRoom.
			bool bMonsterFightCache = StateMachine.CurrentState == State.MonsterFightPre && m_MainBlackboard.bFlagSpawnMonster;
			
			HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.EnemyTeam, ETeamMemberCategory.All);
			StateMachine.ChangeState(State.FightPre);
			HUSingleton<CameraManager>.Instance.ChangeState(ECameraState.FixedView);
			TSVector3 teamPos = TSVector3.zero;
			TSQuaternion teamRotation = TSQuaternion.identity;
            // With heroes present, the team goes to the camera's look point turned to the camera's
            // rotation. With an empty team it goes to the exit of the room forecast as next,
            // facing its exit angle. Either way the height snaps to the terrain.
            if (HUSingleton<TeamManager>.Instance.HostTeam.HasMember())
            {
                TSVector3 centerPos = HUSingleton<CameraManager>.Instance.LookPosition.ToTSVector();
                teamRotation = HUSingleton<CameraManager>.Instance.LookRotation.ToTSQuaternion();
                teamPos = HUSingleton<TeamManager>.Instance.ConvertCenterToTop(centerPos, teamRotation);
				teamPos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(teamPos);
            }
            else
            {
                PassageData newPassageData = HUSingleton<RoomManager>.Instance.ForecastNextRoom();
                teamPos = newPassageData.GetExitPosition();
				teamPos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(teamPos);
                teamRotation = TSQuaternion.Euler(FP.Zero, newPassageData.ExitAngleY, FP.Zero);
            }

            IStageFightData stageFightData = HUSingleton<GameManager>.Instance.GameDataProvider.GetStageFightData();
            IActorInfo[] actorInfos = stageFightData.GetMyHeroes();   // 英雄角色信息数组
			IPetInfo petInfo = stageFightData.GetMyPet();               // 宠物角色信息

            HUSingleton<TeamManager>.Instance.ChangeHostTeamMember(HUSingleton<TeamManager>.Instance.HostTeam, actorInfos, petInfo, HUSingleton<RoomManager>.Instance.CurrentRoom, teamPos, teamRotation);
			HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.Pending);
			for (int i = 0, count = HUSingleton<TeamManager>.Instance.HostTeam.Members.Count; i < count; ++i)
			{
				Actor actor = HUSingleton<TeamManager>.Instance.HostTeam.Members[i];
				if (actor != null)
				{
					actor.Nav.ResetNavPath();
				}
			}
			m_MainBlackboard.bFlagSpawnInCurrentRoom = bMonsterFightCache;
			m_MainBlackboard.bTriggerChangeTeamPos = true;
		}

		protected void SetupStates()
		{
			// The four settlement slots are separate instances, so each result state has its own
			// IsFinish and its own enter events.
			State = new States();
			State.Activate = InitGameplayState(new GameplayStateActivate());
			State.FightPre = InitGameplayState(new MainStateFightPre());
			State.MonsterFightPre = InitGameplayState(new MainStateMonsterFightPre());
			State.MonsterFight = InitGameplayState(new MainStateMonsterFight());
			State.MonsterFightFailure = InitGameplayState(new GameplayStateSettlement());
			State.MonsterFightSucess = InitGameplayState(new GameplayStateSettlement());
			State.BossFightPre = InitGameplayState(new MainStateBossFightPre());
			State.BossFight = InitGameplayState(new MainStateBossFight());
			State.BossFightSuccess = InitGameplayState(new GameplayStateSettlement());
			State.BossFightFailure = InitGameplayState(new GameplayStateSettlement());
			State.BossTeleport = InitGameplayState(new MainStateBossFightReturn());
			State.MonsterTeleport = InitGameplayState(new MainStateMonsterFightReturn());
			State.TeachStage = InitGameplayState(new MainStateTeachStage());
		}

		protected void InitStateMachine()
		{
			StateMachine = new StateMachine();
			m_MainBlackboard = new GPMainBlackboard();
			// Both entries are written before any state is created, so every state can read them
			// from the blackboard.
			StateMachine.BlackBoard.WriteInfo("WorldInfo", HUSingleton<WorldManager>.Instance.CurrentWorldInfo);
			StateMachine.BlackBoard.WriteInfo(GPMainBlackboard.KEY, m_MainBlackboard);

			SetupStates();

			// Activate
			StateMachine.Configure(State.Activate)
				.AddTransition<TriggerOnKeyFrame>(
				State.TeachStage,
				()=> State.Activate.IsFinish && HUSingleton<TutorialHelper>.Instance.IsTeachStage());
			StateMachine.Configure(State.Activate)
				.AddTransition<TriggerOnKeyFrame>(
				State.FightPre,
				()=> State.Activate.IsFinish && !HUSingleton<TutorialHelper>.Instance.IsTeachStage());
			// Leaving the tutorial also needs a host team with at least one member.
			StateMachine.Configure(State.TeachStage).AddTransition<TriggerOnKeyFrame>(State.FightPre, ()=>State.TeachStage.IsFinish && HUSingleton<TeamManager>.Instance.HostTeam.HasMember());
			// FightPre
			State.FightPre.OnEnterStateEvent += ProcessBeginPhasePre;
			// IsBossFightReady, set on entering FightPre, picks the branch.
			// OnPrepareBossFightPhase runs only on the boss edge.
			StateMachine.Configure(State.FightPre).AddTransition<TriggerOnKeyFrame>(
				State.MonsterFightPre, () => State.FightPre.IsFinish && !m_MainBlackboard.IsBossFightReady)
				.AddTransition<TriggerOnKeyFrame>(State.BossFightPre, () => State.FightPre.IsFinish && m_MainBlackboard.IsBossFightReady, OnPrepareBossFightPhase)
				;

			// MonsterFightPre
			StateMachine.Configure(State.MonsterFightPre).AddTransition<TriggerEnterFightArea>(State.MonsterFight);

			// BossFightPre
			StateMachine.Configure(State.BossFightPre).AddTransition<TriggerOnKeyFrame>(State.BossFight, () => State.BossFightPre.IsFinish);

			//  MonsterFight
			StateMachine.Configure(State.MonsterFight)
				.AddTransition<TriggerEnemyClean>(State.MonsterFightSucess)
				.AddTransition<TriggerAced>(State.MonsterFightFailure);
			State.MonsterFight.OnEnterStateEvent += NotifyFightingBegin;
			State.MonsterFight.OnExitStateEvent += NotifyFightingEnd;

			// Result
			StateMachine.Configure(State.MonsterFightSucess).AddTransition<TriggerOnKeyFrame>(State.FightPre, () => State.MonsterFightSucess.IsFinish);
			// A lost monster fight leads through MonsterTeleport back to FightPre, while a won one
			// returns to FightPre directly.
			StateMachine.Configure(State.MonsterFightFailure).AddTransition<TriggerOnKeyFrame>(State.MonsterTeleport, () => State.MonsterFightFailure.IsFinish);
			//  BossFight
			StateMachine.Configure(State.BossFight)
				.AddTransition<TriggerBossClean>(State.BossFightSuccess)
				.AddTransition<TriggerAced>(State.BossFightFailure)
				.AddTransition<TriggerTimeOver>(State.BossFightFailure);
			State.BossFight.OnEnterStateEvent += NotifyBossFightingBegin;
			State.BossFight.OnExitStateEvent += NotifyFightingEnd;

			State.BossFightFailure.OnEnterStateEvent += OnEnterBossFightFailure;
			State.BossFightSuccess.OnEnterStateEvent += OnEnterBossFightSuccess;
			// Boss results wait for TriggerContinueGameFlow from the UI rather than a finished
			// flag.
			StateMachine.Configure(State.BossFightSuccess).AddTransition<TriggerContinueGameFlow>(State.BossTeleport);
			StateMachine.Configure(State.BossFightFailure).AddTransition<TriggerContinueGameFlow>(State.BossTeleport);
			//  BossTeleport & MonsterTeleport
			StateMachine.Configure(State.BossTeleport).AddTransition<TriggerOnKeyFrame>(State.FightPre, ()=> State.BossTeleport.IsFinish, OnPostBossFightPhase);
			StateMachine.Configure(State.MonsterTeleport).AddTransition<TriggerOnKeyFrame>(State.FightPre, () => State.MonsterTeleport.IsFinish);
			// Fetched after every edge is configured.
			m_TransitionOnKeyFrame = StateMachine.GetTransition<TriggerOnKeyFrame>();
		}

		public void ProcessBeginPhasePre()
		{
			ResetStatus();
			CheckNextIsBossFight();
		}

		protected void ResetStatus()
		{
			m_MainBlackboard.bTriggerChangeTeamPos = false;
			m_MainBlackboard.bFlagSpawnInCurrentRoom = false;
			m_MainBlackboard.bFlagSpawnMonster = false;
		}
		
		/// <summary>
		/// The UI flag is consumed once. Without it, a last boss result of Failure clears the ready
		/// flag; otherwise the previous value stays. Example: a boss loss records Failure, the next
		/// FightPre finds no UI flag, so ready becomes false and the world state goes back to
		/// Main_Normal.
		/// </summary>
		protected void CheckNextIsBossFight()
		{
			if (m_MainBlackboard.bTriggerUIChallengeBoss)
			{
				m_MainBlackboard.IsBossFightReady = true;
				m_MainBlackboard.bTriggerUIChallengeBoss = false;
			}
			else if (HUSingleton<WorldManager>.Instance.CurrentWorldInfo.LastChallengeBossState == EChallengeBossState.Failure)
			{
				m_MainBlackboard.IsBossFightReady = false;
			}
			if (!m_MainBlackboard.IsBossFightReady && HUSingleton<WorldManager>.Instance.CurrentWorldInfo.State != EGameplayState.Main_Normal)
			{
				HUSingleton<WorldManager>.Instance.CurrentWorldInfo.State = EGameplayState.Main_Normal;
			}
		}

		protected bool IsBossFightPhase()
		{
			return m_MainBlackboard.IsBossFightReady || m_MainBlackboard.IsBossFighting;
		}

		/// <summary>
		/// Tells listeners that fights are unavailable while the boss phase is being prepared.
		/// </summary>
		private void OnPrepareBossFightPhase()
		{
			ChangeFightStatus.SharedInstance.IsFightAvailableNow = false;
			ChangeFightStatus.SharedInstance.Cast(null);
		}

		private void OnPostBossFightPhase()
		{
			// Listeners learn whether the boss fight just ended in a loss, from the state recorded
			// by OnHostTeamAced.
			ChangeFightStatus.SharedInstance.IsFightAvailableNow = true;
			ChangeFightStatus.SharedInstance.IsLastBattleFail = HUSingleton<WorldManager>.Instance.CurrentWorldInfo.LastChallengeBossState == EChallengeBossState.Failure;
			ChangeFightStatus.SharedInstance.Cast(null);
		}

		private void NotifyBossFightingBegin()
		{
			NotifyFightingBegin();
		}

		protected virtual void OnEnterBossFightFailure()
		{
			HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.Pending);
			HUSingleton<AudioManager>.Instance.PlayBGM(1104);
			HUSingleton<ChronosManager>.Instance.StartBulletTime(delegate 
			{
				FightFailMsg.SharedInstance.FailedModule = FightModule.STAGE;
				FightFailMsg.SharedInstance.Cast(null);
			}, 1f, 0.05f);
		}

		protected virtual void OnEnterBossFightSuccess()
		{
			// The kill counter and the last boss state are reset before the callback runs. A teach
			// stage only reports the pass. Otherwise the team report is written to the handler's
			// blackboard first, and a flagged win is turned into a stage failure message instead
			// of a pass request.
			HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.Pending);
			HUSingleton<AudioManager>.Instance.PlayBGM(1103);
			HUSingleton<WorldManager>.Instance.ResetKillEnemyCounter();
			HUSingleton<WorldManager>.Instance.CurrentWorldInfo.LastChallengeBossState = EChallengeBossState.None;
			HUSingleton<ChronosManager>.Instance.StartBulletTime(delegate 
			{
				if (HUSingleton<TutorialHelper>.Instance.IsTeachStage())
				{
					CS2GSHandler.ReqTeachPassStage();
				}
				else
				{
					CS2GSHandler.BlackBoard.WriteInfo("TeamReport", GenHostTeamReport());
					if (!HUSingleton<AntiCheatManager>.Instance.IsCheatInFight())
					{
						CS2GSHandler.ReqPassStage();
					}
					else
					{
						FightFailMsg.SharedInstance.FailedModule = FightModule.STAGE;
						FightFailMsg.SharedInstance.Cast(null);
					}
				}
			}, 1f, 0.05f);
		}

		/// <summary>
		/// The machine is ticked before the transition is checked, so a state that finishes on this
		/// frame can leave on the same frame.
		/// </summary>
		public override void OnKeyFrame(int nFrameDelta)
		{
			StateMachine.OnKeyFrame(nFrameDelta);
			if (m_TransitionOnKeyFrame != null)
			{
				m_TransitionOnKeyFrame.Process(StateMachine);
			}
		}
		
		public override void OnUpdate()
		{
		}

		/// <summary>
		/// Deaths during a boss phase are not counted. Only monsters count, and the counter stops
		/// at 20: at 19 it rises to 20, and at 20 it stays at 20.
		/// </summary>
		protected override void ProcressActorDeath(Actor actor)
		{
			if (IsBossFightPhase()) return;

			if (actor is Monster)
			{
				if (HUSingleton<WorldManager>.Instance.CurrentWorldInfo.KillEnemyCounter < 20)
				{
					HUSingleton<WorldManager>.Instance.CurrentWorldInfo.KillEnemyCounter++;
				}
			}
		}

		/// <summary>
		/// TriggerAced fires in both phases. It leads MonsterFight to MonsterFightFailure and
		/// BossFight to BossFightFailure, but the boss result is recorded only in a boss phase.
		/// </summary>
		protected override void OnHostTeamAced()
		{
			if (IsBossFightPhase())
			{
				HUSingleton<WorldManager>.Instance.CurrentWorldInfo.LastChallengeBossState = EChallengeBossState.Failure;
			}
			StateMachine.Trigger<TriggerAced>();
		}

		/// <summary>
		/// The same event ends either fight, and the phase chooses between the boss trigger, which
		/// also records success, and the ordinary enemy-clean trigger.
		/// </summary>
		protected override void OnEnemyTeamAced()
		{
			if (IsBossFightPhase())
			{
				HUSingleton<WorldManager>.Instance.CurrentWorldInfo.LastChallengeBossState = EChallengeBossState.Success;
				StateMachine.Trigger<TriggerBossClean>();
			}
			else 
			{
				StateMachine.Trigger<TriggerEnemyClean>();
			}
		}

		public override string ToDescription()
		{
			return "GameplayMain: " + StateMachine.CurrentState.ToString();
		}
	}
}
