/*
 * Runs a mine battle as a PVP gameplay tagged as Arena. A win where cheating is detected is
 * reported to MineManager as a loss. A plain win is reported as a win, and any failure is reported
 * as a loss, each from a StartBulletTime callback.
 */
using MMLib;

namespace BELVOLOR
{
    public class GameplayMiniFight : GameplayPVP
    {
        public override EFightTag FightTag
        {
            get
            {
                return EFightTag.Arena;
            }
        }

        public GameplayMiniFight()
        {
            GameplayType = EGameplayType.MiniFight;
        }

        public override FightModule CurFightModule
        {
            get { return FightModule.MINEBATTLE; }
        }
        protected override void SetupStates()
        {
            State = new GameplayPVP.States();

            State.Activate = InitGameplayState(new PVPStateActivate());
            // The enter-room step reads mine battle data and seeds the randomers from it.
            State.EnterRoom = InitGameplayState(new MiniFightStateEnterRoom());
            State.FightPre = InitGameplayState(new PVPStateFightPre());
            State.Fight = InitGameplayState(new PVPStateFight());
            State.FightSuccess = InitGameplayState(new GameplayStateSettlement());
            State.FightFailure = InitGameplayState(new GameplayStateSettlement());
            State.ReturnMain = InitGameplayState(new PVPStateReturnMain());
        }

        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();

            HUSingleton<ChronosManager>.Instance.StartBulletTime(() =>
            {
                // A cheat turns a win into MineBattleLose, so a flagged fight can never be
                // reported as won.
                if (HUSingleton<AntiCheatManager>.Instance.IsCheatInFight())
                {
                    HUSingleton<MineManager>.Instance.MineBattleLose();
                }
                else
                {
                    HUSingleton<MineManager>.Instance.MineBattleWin();
                }
            }, 1f, 0.05f);
        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();

            HUSingleton<ChronosManager>.Instance.StartBulletTime(() =>
            {
                HUSingleton<MineManager>.Instance.MineBattleLose();
            }, 1f, 0.05f);
        }

        public override string ToDescription()
        {
            // Throws if no state is current, since CurrentState is dereferenced directly.
            return "GameplayMiniFight: " + StateMachine.CurrentState.ToString();
        }
    }
}
