/*
 * Fast-pass gameplay mode that reuses the arena's PVP states, fight state and ARENA module, with
 * its own entry state and an Unknow fight tag. Activation switches the game manager into fast-pass
 * mode with its fast-pass state set to Play. Entering either settlement state puts it back to
 * Normal mode with the fast-pass state set to Stop.
 */
using System;
using MMLib;
using FensaVel.AISystem.FSM;
using Route = System.Tuple<FensaVel.AISystem.FSM.ITrigger, FensaVel.AISystem.FSM.IAction, FensaVel.AISystem.FSM.ICondition, FensaVel.AISystem.FSM.IState>;

namespace BELVOLOR
{
    public class GameplayFastPass : GameplayPVP
    {
        public override EFightTag FightTag { get { return EFightTag.Unknow; } }
        public GameplayFastPass()
        {
            GameplayType = EGameplayType.FastPass;
        }
        public override FightModule CurFightModule { get { return FightModule.ARENA; } }

        public override void OnActivate()
        {
            // The mode is switched after the base activation, so anything done in base.OnActivate
            // still sees the previous mode.
            base.OnActivate();
            HUSingleton<GameManager>.Instance.Mode = GameMode.FastPass;
            HUSingleton<GameManager>.Instance.FastPassState = EFastPassState.Play;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
        }

        protected override void SetupStates()
        {
            State = new States();
            State.Activate = InitGameplayState(new PVPStateActivate());
            // Only this entry state differs from GameplayArena's set.
            State.EnterRoom = InitGameplayState(new FastPassStateEnterPVPRoom());
            State.FightPre = InitGameplayState(new PVPStateFightPre());
            State.Fight = InitGameplayState(new ArenaStateFight());
            State.FightSuccess = InitGameplayState(new GameplayStateSettlement());
            State.FightFailure = InitGameplayState(new GameplayStateSettlement());
            State.ReturnMain = InitGameplayState(new PVPStateReturnMain());
        }

        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();
            // Win or lose, normal mode is restored as the settlement state is entered, before the
            // move to ReturnMain.
            HUSingleton<GameManager>.Instance.Mode = GameMode.Normal;
            HUSingleton<GameManager>.Instance.FastPassState = EFastPassState.Stop;
            UnityEngine.Debug.Log("Success");
        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();
            HUSingleton<GameManager>.Instance.Mode = GameMode.Normal;
            HUSingleton<GameManager>.Instance.FastPassState = EFastPassState.Stop;
            UnityEngine.Debug.Log("Failure");
        }

        public override string ToDescription()
        {
            // The current state's text is appended, so StateMachine needs a current state here.
            return "GameplayFastPass: " + StateMachine.CurrentState.ToString();
        }

    }
}
