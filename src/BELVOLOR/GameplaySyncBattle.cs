/*
 * Runs a synchronised battle as a PVP gameplay with its own enter-room, fight-prep and fight
 * states. On success or failure it sends the finished request straight away, continues the game
 * flow, and sets the game mode back to Normal. OnDeactivate sets Normal again, so the mode is
 * restored even if the gameplay is left before a result.
 */
using FensaVel.AISystem.FSM;
using MMLib;

namespace BELVOLOR
{
    public class GameplaySyncBattle : GameplayPVP
    {
        public override EFightTag FightTag
        {
            get
            {
                return EFightTag.SyncBattle;
            }
        }

        public GameplaySyncBattle()
        {
            GameplayType = EGameplayType.SyncBattle;
        }

        public override FightModule CurFightModule
        {
            get { return FightModule.SYNCBATTLE; }
        }

        public override void OnActivate()
        {
            base.OnActivate();
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            // Restores the mode on every exit, including fights left mid-way.
            HUSingleton<GameManager>.Instance.Mode = GameMode.Normal;
        }

        protected override void SetupStates()
        {
            State = new GameplayPVP.States();

            State.Activate = InitGameplayState(new PVPStateActivate());
            State.EnterRoom = InitGameplayState(new SyncBattleStateEnterRoom());
            State.FightPre = InitGameplayState(new SyncBattleStateFightPre());
            State.Fight = InitGameplayState(new SyncBattleStateFight());
            State.FightSuccess = InitGameplayState(new GameplayStateSettlement());
            State.FightFailure = InitGameplayState(new GameplayStateSettlement());
            State.ReturnMain = InitGameplayState(new PVPStateReturnMain());
        }

        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();
            // Sent straight away, with no bullet time and no anti-cheat check, and the same for
            // both outcomes.
            CS2GSHandler_SyncBattle.ReqSyncBattleFinished();
            StateMachine.Trigger<TriggerContinueGameFlow>();
            // The mode is reset after the flow is triggered; OnDeactivate will set it again later.
            HUSingleton<GameManager>.Instance.Mode = GameMode.Normal;
        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();
            CS2GSHandler_SyncBattle.ReqSyncBattleFinished();
            StateMachine.Trigger<TriggerContinueGameFlow>();
            HUSingleton<GameManager>.Instance.Mode = GameMode.Normal;
        }

        public override string ToDescription()
        {
            return "GameplaySyncBattle: " + StateMachine.CurrentState.ToString();
        }
    }
}
