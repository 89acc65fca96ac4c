/*
 * Runs a server-side replay battle as a PVP gameplay with Replay tags. Activation goes straight to
 * the Activate state. The flow then runs through the custom enter-room and fight states, then
 * settlement. The return state clears everything and switches gameplay to None. That switch
 * triggers OnDeactivate, which always sends the finish notice, after any win or loss notice sent
 * earlier.
 */
using BELVOLOR.BattleServer;
using FensaVel.AISystem.FSM;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class GameplayBattleServer : GameplayPVP
    {
        public override EFightTag FightTag
        {
            get
            {
                return EFightTag.Replay;
            }
        }

        public GameplayBattleServer() : base()
        {
            GameplayType = EGameplayType.BattleServer;
        }

        public override FightModule CurFightModule
        {
            get
            {
                return FightModule.REPLAY;
            }
        }

        /// <summary>
        /// No team filter applies to close-up camera shots in this mode.
        /// </summary>
        public override ECloseupTeamFliter CloseupTeamFliter
        {
            get
            {
                return ECloseupTeamFliter.None;
            }
        }

        public override void OnActivate()
        {
            base.OnActivate();            
            
            // The state machine starts at Activate; SetupStates must have filled State first.
            StateMachine.ChangeState(State.Activate);
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            // 无论战斗成败，战斗中断与否，只要玩法切换掉，就立刻通知战斗完成
            HUSingleton<ServerModeManager>.Instance.NotifyGameplayFinish_BattleServer();
        }

        protected override void SetupStates()
        {
            // The ReturnMain slot holds BattleServerStateReturnNull, so the flow ends by leaving
            // gameplay rather than loading a main scene.
            State = new GameplayPVP.States();

            State.Activate = InitGameplayState(new PVPStateActivate());
            State.EnterRoom = InitGameplayState(new BattleServerStateEnterRoom());
            State.FightPre = InitGameplayState(new PVPStateFightPre());
            State.Fight = InitGameplayState(new BattleServerStateFight());
            State.FightSuccess = InitGameplayState(new GameplayStateSettlement());
            State.ReturnMain = InitGameplayState(new BattleServerStateReturnNull());

            // Success and failure both use the default settlement state; only the notices sent on
            // entry differ.
            State.FightFailure = InitGameplayState(new GameplayStateSettlement());
        }

        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();

            // 通知战斗结束: 玩家胜利
            HUSingleton<ServerModeManager>.Instance.NotifyFightSuccess_BattleServer();
            UnityEngine.Debug.Log("OnEnterFightSuccess");
        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();

            // Reports a loss to ServerModeManager. The finish notice still follows later from
            // OnDeactivate.
            HUSingleton<ServerModeManager>.Instance.NotifyFightFailure_BattleServer();
            UnityEngine.Debug.Log("OnEnterFightFailure");
        }
    }
}
