/*
 * Runs the senior arena as a PVP gameplay tagged Arena. Rooms and teams come from the senior-arena
 * enter step, and the fight from ArenaStateFight. The result goes to BattleLogicBridge from
 * StartBulletTime callbacks. A win counts only when the anti-cheat check finds nothing, and a loss
 * always reports false.
 */
using FensaVel.AISystem.FSM;
using MMLib;
using FensaVel.AISystem;

namespace BELVOLOR
{
    class GameplaySeniorArena : GameplayPVP
    {
        public override EFightTag FightTag
        {
            get
            {
                return EFightTag.Arena;
            }
        }

        public GameplaySeniorArena()
        {
            // The enum member is spelled SeniorArean as declared.
            GameplayType = EGameplayType.SeniorArean;
        }

        public override FightModule CurFightModule
        {
            get { return FightModule.SENIORARENA; }
        }
        protected override void SetupStates()
        {
            State = new GameplayPVP.States();

            State.Activate = InitGameplayState(new PVPStateActivate());
            State.EnterRoom = InitGameplayState(new SeniorArenaStateEnterPVPRoom());
            State.FightPre = InitGameplayState(new PVPStateFightPre());
            State.Fight = InitGameplayState(new ArenaStateFight());
            State.FightSuccess = InitGameplayState(new GameplayStateSettlement());
            State.FightFailure = InitGameplayState(new GameplayStateSettlement());
            State.ReturnMain = InitGameplayState(new PVPStateReturnMain());
        }

        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();

            HUSingleton<ChronosManager>.Instance.StartBulletTime(() =>
            {
                // True only for a win with no detected cheat; a flagged win is reported exactly
                // like a loss.
                BattleLogicBridge.NotifySeniorFightFinish(!HUSingleton<AntiCheatManager>.Instance.IsCheatInFight());
            }, 1f, 0.05f);
        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();

            HUSingleton<ChronosManager>.Instance.StartBulletTime(() =>
            {
                BattleLogicBridge.NotifySeniorFightFinish(false);
            }, 1f, 0.05f);
        }

        public override string ToDescription()
        {
            return "GameplaySeniorArena: " + StateMachine.CurrentState.ToString();
        }
    }
}
