/*
 * Dungeon gameplay mode. Initialize builds a state machine that runs Activate, EnterRoom, FightPre
 * and Fight in order, and each moves on during a key frame once the current state reports
 * IsFinish. From Fight, a host-team ace or time-over leads to FightFailure and an enemy clear
 * leads to FightSuccess. Both settlement states go on to ReturnMain when a UI continue message
 * arrives, or by themselves in fast-pass mode once finished. Every activation restarts the machine
 * at Activate.
 */
using System;
using MMLib;
using FensaVel.AISystem.FSM;
using Route = System.Tuple<FensaVel.AISystem.FSM.ITrigger, FensaVel.AISystem.FSM.IAction, FensaVel.AISystem.FSM.ICondition, FensaVel.AISystem.FSM.IState>;


namespace BELVOLOR
{
    public class GameplayDungeon : GameplayPVE
    {
        /// <summary>
        /// One slot per phase. SetupStates fills them and InitStateMachine wires transitions
        /// between them, so an override must fill every slot.
        /// </summary>
        public class States
        {
            public GameplayState Activate;
            public GameplayState EnterRoom;
            public GameplayState FightPre;
            public GameplayState Fight;
            public GameplayState FightSuccess;
            public GameplayState FightFailure;
            public GameplayState ReturnMain;
        }

        public States State { get; protected set; }

        /// <summary>
        /// Cached once all transitions are added, and processed on each key frame.
        /// </summary>
        protected Transition m_TransitionOnKeyFrame;
        protected bool m_bCurrentIsBossFight;

        #region override BaseWorldState

        public override void Initialize()
        {
            base.Initialize();
            InitStateMachine();
        }

        public override void OnActivate()
        {
            base.OnActivate();
            StateMachine.ChangeState(State.Activate);
        }
        public override void OnDeactivate()
        {
			base.OnDeactivate();
			HUSingleton<GameManager>.Instance.EnableNormalMode();
        }

        /// <summary>
        /// The machine's own key-frame step runs before the key-frame transitions are tested, so
        /// each IsFinish check reads state as left by that step.
        /// </summary>
        public override void OnKeyFrame(int nFrameDelta)
        {
            StateMachine.OnKeyFrame(nFrameDelta);
            if (m_TransitionOnKeyFrame != null)
            {
                m_TransitionOnKeyFrame.Process(StateMachine);
            }
        }

        public override void HandleMessageUI2Battle(object sender, MMLib.MMMessageEventArgs e)
        {
            int id = e.MsgId;
            switch (id)
            {
                // Only this message id is handled. It fires TriggerContinueGameFlow, which in this
                // machine moves only FightSuccess or FightFailure on to ReturnMain.
                case 27:
                    {
                        StateMachine.Trigger<TriggerContinueGameFlow>();
                    }
                    break;
            }
        }
        #endregion

        protected virtual void SetupStates()
        {
            State = new States();
            State.Activate = InitGameplayState(new GameplayStateActivate());
            State.EnterRoom = InitGameplayState(new DungeonStateEnterRoom());
            State.FightPre = InitGameplayState(new DungeonStateFightPre());
            State.Fight = InitGameplayState(new DungeonStateFight());
            State.FightSuccess = InitGameplayState(new GameplayStateSettlement());
            State.ReturnMain = InitGameplayState(new DungeonStateReturnMain());
            State.FightFailure = InitGameplayState(new GameplayStateSettlement());
        }

        protected void InitStateMachine()
        {
            StateMachine = new StateMachine();
            // World info is written to the blackboard before the states are created and wired.
            StateMachine.BlackBoard.WriteInfo("WorldInfo", HUSingleton<WorldManager>.Instance.CurrentWorldInfo);
            SetupStates();
            StateMachine.Configure(State.Activate)
                .AddTransition<TriggerOnKeyFrame>(State.EnterRoom, () => State.Activate.IsFinish);
            StateMachine.Configure(State.EnterRoom)
                .AddTransition<TriggerOnKeyFrame>(State.FightPre, () => State.EnterRoom.IsFinish);
            StateMachine.Configure(State.FightPre)
                .AddTransition<TriggerOnKeyFrame>(State.Fight, () => State.FightPre.IsFinish);
            StateMachine.Configure(State.Fight)
                .AddTransition<TriggerAced>(State.FightFailure, null, NotifyChallengeFailure)
                .AddTransition<TriggerTimeOver>(State.FightFailure, null, NotifyChallengeFailure)
                .AddTransition<TriggerEnemyClean>(State.FightSuccess, null, NotifyChallengeSuccess);
            //Fight
            State.Fight.OnEnterStateEvent += NotifyFightingBegin;
            State.Fight.OnExitStateEvent += NotifyFightingEnd;

            State.FightSuccess.OnEnterStateEvent += OnEnterFightSuccess;
            State.FightFailure.OnEnterStateEvent += OnEnterFightFailure;

            StateMachine.Configure(State.FightSuccess)
                .AddTransition<TriggerContinueGameFlow>(State.ReturnMain);
            StateMachine.Configure(State.FightFailure)
                .AddTransition<TriggerContinueGameFlow>(State.ReturnMain);

            // Example: in fast-pass mode, a finished FightSuccess leaves on the next key frame
            // with no UI message. Outside fast-pass mode, it waits for TriggerContinueGameFlow.
            StateMachine.Configure(State.FightSuccess)
                .AddTransition<TriggerOnKeyFrame>(State.ReturnMain, () => State.FightSuccess.IsFinish && HUSingleton<GameManager>.Instance.IsFastPassMode());
            StateMachine.Configure(State.FightFailure)
                .AddTransition<TriggerOnKeyFrame>(State.ReturnMain, () => State.FightFailure.IsFinish && HUSingleton<GameManager>.Instance.IsFastPassMode());
            // Fetched after the key-frame transitions above are configured.
            m_TransitionOnKeyFrame = StateMachine.GetTransition<TriggerOnKeyFrame>();
        }

        protected virtual void NotifyChallengeFailure()
        {
            HUSingleton<AudioManager>.Instance.PlayBGM(1104);
            // Both outcomes play a result BGM and put the teams' AI into Pending.
            HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.Pending);
        }

        protected virtual void NotifyChallengeSuccess()
        {
            HUSingleton<AudioManager>.Instance.PlayBGM(1103);
            HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.Pending);
        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();
            HUSingleton<GameManager>.Instance.SetLoadResStatus(true);
        }

        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();
            HUSingleton<GameManager>.Instance.SetLoadResStatus(true);
        }
    }
}
