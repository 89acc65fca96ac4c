/*
 * Base for PVP-style gameplay that drives a match through a state machine: Activate, EnterRoom,
 * FightPre, Fight, then FightSuccess or FightFailure, then ReturnMain. Initialize builds the
 * machine, with subclasses supplying the concrete state objects through SetupStates, and
 * OnActivate starts it at Activate. Each key frame ticks the machine and then evaluates the cached
 * key-frame transitions, which move a state on once its IsFinish is set. Fight ends through
 * time-over, aced or enemy-clean triggers, and the result states leave on a UI continue message
 * or, in fast-pass mode, once they finish.
 */
using UnityEngine;
using FensaVel.AISystem.FSM;
using MMLib;

namespace BELVOLOR
{
    public abstract class GameplayPVP : BaseGameplay
    {
        /// <summary>
        /// Holds one state object per match phase; SetupStates must fill every field, because
        /// InitStateMachine dereferences all seven.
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
        /// Transition set for TriggerOnKeyFrame, fetched at the end of InitStateMachine and
        /// evaluated by OnKeyFrame on every key frame.
        /// </summary>
        protected Transition m_TransitionOnKeyFrame = null;

        public override ECloseupTeamFliter CloseupTeamFliter
        {
            get { return ECloseupTeamFliter.AllTeam; }
        }

        /// <summary>
        /// The machine is built here, so Initialize must run before OnActivate, which changes state
        /// on it.
        /// </summary>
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

        /// <summary>
        /// Puts the game manager back into normal mode when this gameplay is deactivated.
        /// </summary>
        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<GameManager>.Instance.EnableNormalMode();
        }

        protected void InitStateMachine()
        {
            StateMachine = new StateMachine();
            // WorldInfo goes on the blackboard before the states are created, so states can read
            // it, for example to set its gameplay State field.
            StateMachine.BlackBoard.WriteInfo("WorldInfo", HUSingleton<WorldManager>.Instance.CurrentWorldInfo);
            // Must come before the Configure calls below, which read the State fields it assigns.
            SetupStates();

            // Each setup phase advances on the key-frame trigger as soon as its own IsFinish
            // becomes true.
            StateMachine.Configure(State.Activate)
                .AddTransition<TriggerOnKeyFrame>(State.EnterRoom, () => State.Activate.IsFinish);

            StateMachine.Configure(State.EnterRoom)
                .AddTransition<TriggerOnKeyFrame>(State.FightPre, () => State.EnterRoom.IsFinish);

            StateMachine.Configure(State.FightPre)
                .AddTransition<TriggerOnKeyFrame>(State.Fight, () => State.FightPre.IsFinish);

            // Two failure triggers and one success trigger leave Fight; the third argument gives
            // the Notify method that plays the result music and puts team AI into Pending.
            StateMachine.Configure(State.Fight)
                .AddTransition<TriggerTimeOver>(State.FightFailure, null, NotifyPVPFailureWhenTimeOver)
                .AddTransition<TriggerAced>(State.FightFailure, null, NotifyPVPFailureWhenAced)
                .AddTransition<TriggerEnemyClean>(State.FightSuccess, null, NotifyPVPSuccess);
            // Fight entry and exit are reported through these virtual methods, so overrides such
            // as the replay's NotifyFightingEnd run on exit.
            State.Fight.OnEnterStateEvent += NotifyFightingBegin;
            State.Fight.OnExitStateEvent += NotifyFightingEnd;

            State.FightFailure.OnEnterStateEvent += OnEnterFightFailure;
            State.FightSuccess.OnEnterStateEvent += OnEnterFightSuccess;

            // Result states have two exits: the continue trigger sent by HandleMessageUI2Battle,
            // and the key-frame edge below.
            StateMachine.Configure(State.FightSuccess)
                .AddTransition<TriggerContinueGameFlow>(State.ReturnMain);

            StateMachine.Configure(State.FightFailure)
                .AddTransition<TriggerContinueGameFlow>(State.ReturnMain);

            // Without fast-pass mode a finished result state waits for the continue trigger
            // instead of leaving on its own.
            StateMachine.Configure(State.FightSuccess)
                .AddTransition<TriggerOnKeyFrame>(State.ReturnMain, () => State.FightSuccess.IsFinish && HUSingleton<GameManager>.Instance.IsFastPassMode());

            StateMachine.Configure(State.FightFailure)
                .AddTransition<TriggerOnKeyFrame>(State.ReturnMain, () => State.FightFailure.IsFinish && HUSingleton<GameManager>.Instance.IsFastPassMode());

            // If this lookup returns null, OnKeyFrame ticks the machine but evaluates no key-frame
            // edges.
            m_TransitionOnKeyFrame = StateMachine.GetTransition<TriggerOnKeyFrame>(); // 缓存一些热点函数   
        }

        /// <summary>
        /// Ticks the current state first, so an IsFinish set during this tick is seen by the
        /// key-frame transitions in the same frame.
        /// </summary>
        public override void OnKeyFrame(int nFrameDelta)
        {
            StateMachine.OnKeyFrame(nFrameDelta);

            if (m_TransitionOnKeyFrame != null)
            {
                m_TransitionOnKeyFrame.Process(StateMachine);
            }
        }

        protected override void NotifyFightingEnd()
        {
            base.NotifyFightingEnd();
        }

        /// <summary>
        /// Runs when TriggerEnemyClean moves Fight to FightSuccess.
        /// </summary>
        protected virtual void NotifyPVPSuccess()
        {
            HUSingleton<AudioManager>.Instance.PlayBGM((int)EAudioID.BGM_VICTORY);
            HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.Pending);
        }

        protected virtual void NotifyPVPFailureWhenAced()
        {
            HUSingleton<AudioManager>.Instance.PlayBGM((int)EAudioID.BGM_FAILED);
            HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.Pending);
        }

        protected virtual void NotifyPVPFailureWhenTimeOver()
        {
            HUSingleton<AudioManager>.Instance.PlayBGM((int)EAudioID.BGM_FAILED);
            HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.Pending);
        }

        /// <summary>
        /// Sets the load-resource status after the base failure handling; the success path below
        /// does the same.
        /// </summary>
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

        /// <summary>
        /// Only the continue-game-flow message is handled; it fires TriggerContinueGameFlow, which
        /// has edges only from FightSuccess and FightFailure.
        /// </summary>
        public override void HandleMessageUI2Battle(object sender, MMMessageEventArgs e)
        {
            var msg_id = e.MsgId;
            if (msg_id == (int)CS_UI2Battle.MsgId.CONTINUE_GAME_FLOW)
            {
                StateMachine.Trigger<TriggerContinueGameFlow>();
            }
        }

        /// <summary>
        /// Refuses fight-mode switching for every PVP gameplay.
        /// </summary>
        public override bool PreconditionSwitchFightMode()
        {
            return false;
        }

        /// <summary>
        /// Must create State and assign all seven states through InitGameplayState.
        /// </summary>
        protected abstract void SetupStates();
    }
}
