/*
 * Replay playback built on the PVP flow: it reuses the PVP activate and fight-prep states, with
 * replay-specific enter-room, fight and return states and a settlement state for either result.
 * When a result state is entered, bullet time starts, and its completion fires the continue
 * trigger, so playback moves to ReturnMain without waiting for the UI. An exit-replay UI message
 * jumps straight to ReturnMain from any state, and leaving the Fight state puts the game mode back
 * to Normal.
 */
using UnityEngine;
using FensaVel.AISystem.FSM;
using MMLib;

namespace BELVOLOR
{
    // 录像回放
    public class GameplayReplay : GameplayPVP
    {
        public GameplayReplay()
        {
            // Set in the constructor so the type is known before Initialize runs.
            GameplayType = EGameplayType.Replay;
        }

        public override EFightTag FightTag
        {
            get { return EFightTag.Replay; }
        }

        public override FightModule CurFightModule
        {
            get { return FightModule.REPLAY; }
        }

        /// <summary>
        /// FightSuccess and FightFailure get separate GameplayStateSettlement instances, so each
        /// has its own finish and event state.
        /// </summary>
        protected override void SetupStates()
        {
            State = new States();
            State.Activate = InitGameplayState(new PVPStateActivate());
            State.EnterRoom = InitGameplayState(new ReplayStateEnterRoom());
            State.FightPre = InitGameplayState(new PVPStateFightPre());
            State.Fight = InitGameplayState(new ReplayStateFight());
            State.FightSuccess = InitGameplayState(new GameplayStateSettlement());
            State.ReturnMain = InitGameplayState(new ReplayStateReturnMain());
            State.FightFailure = InitGameplayState(new GameplayStateSettlement());
        }

        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();
            // The callback fires TriggerContinueGameFlow, which takes FightSuccess to ReturnMain
            // as configured in GameplayPVP.
            HUSingleton<ChronosManager>.Instance.StartBulletTime(() =>
            {
                StateMachine.Trigger<TriggerContinueGameFlow>();
            }, 1.0f, 0.05f);
        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();
            HUSingleton<ChronosManager>.Instance.StartBulletTime(() =>
            {
                StateMachine.Trigger<TriggerContinueGameFlow>();
            }, 1.0f, 0.05f);
        }

        public override void HandleMessageUI2Battle(object sender, MMMessageEventArgs e)
        {
            // The base call still handles CONTINUE_GAME_FLOW before the replay-only exit message
            // is checked.
            base.HandleMessageUI2Battle(sender, e);

            var msg_id = e.MsgId;

            if (msg_id == (int)CS_UI2Battle.MsgId.EXIT_REPLAY)
            {
                HandleExitReplay();
            }
        }

        private void HandleExitReplay()
        {
            // ChangeState bypasses the configured transitions, so exiting works from any phase,
            // including mid-fight.
            StateMachine.ChangeState(State.ReturnMain);
        }

        protected override void NotifyFightingEnd()
        {
            base.NotifyFightingEnd();
            // Runs on exit from the Fight state through the event hook set up in GameplayPVP.
            HUSingleton<GameManager>.Instance.Mode = GameMode.Normal;
        }

        public override string ToDescription()
        {
            // Relies on CurrentState being set, which holds once OnActivate has changed to the
            // Activate state.
            return "GameplayReplay: " + StateMachine.CurrentState.ToString();
        }
    }
}
