/*
 * Arena gameplay mode that tags fights as Arena and uses the ARENA module. It fills the PVP state
 * slots with the arena entry and fight states plus shared settlement and return states. On
 * reaching either settlement state, it starts a bullet-time effect whose callback reports the
 * fight result with the current map id and the fast-pass flag.
 */
using System;
using FensaVel.AISystem.FSM;
using MMLib;
using Route = System.Tuple<FensaVel.AISystem.FSM.ITrigger, FensaVel.AISystem.FSM.IAction, FensaVel.AISystem.FSM.ICondition, FensaVel.AISystem.FSM.IState>;

namespace BELVOLOR
{
    public class GameplayArena : GameplayPVP
    {
        public override EFightTag FightTag { get { return EFightTag.Arena; } }
        public GameplayArena()
        {
            GameplayType = EGameplayType.Arena;
        }

        public override FightModule CurFightModule { get { return FightModule.ARENA; } }
        protected override void SetupStates()
        {
            State = new States();
            State.Activate = InitGameplayState(new PVPStateActivate());
            State.EnterRoom = InitGameplayState(new ArenaStateEnterPVPRoom());
            State.FightPre = InitGameplayState(new PVPStateFightPre());
            State.Fight = InitGameplayState(new ArenaStateFight());
            State.FightSuccess = InitGameplayState(new GameplayStateSettlement());
            State.FightFailure = InitGameplayState(new GameplayStateSettlement());
            State.ReturnMain = InitGameplayState(new PVPStateReturnMain());
        }

        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();
            // A win is reported as a success only when the anti-cheat manager found no cheating in
            // this fight.
            HUSingleton<ChronosManager>.Instance.StartBulletTime(() =>{
                CS2GSHandler.ReqUpdateABattleResult(!HUSingleton<AntiCheatManager>.Instance.IsCheatInFight(), HUSingleton<MapManager>.Instance.GetCurrentMapID(), HUSingleton<GameManager>.Instance.IsFastPassMode());
            }, 1.0f, 0.05f);

        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();
            HUSingleton<ChronosManager>.Instance.StartBulletTime(() =>{
                // A loss always reports false.
                CS2GSHandler.ReqUpdateABattleResult(false, HUSingleton<MapManager>.Instance.GetCurrentMapID(), HUSingleton<GameManager>.Instance.IsFastPassMode());
            }, 1.0f, 0.05f);
        }

        public override string ToDescription()
        {
            // The current state's text is appended, so StateMachine needs a current state here.
            return "GameplayArena: " + StateMachine.CurrentState.ToString();
        }

    }
}
