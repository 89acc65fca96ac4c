/*
 * Runs a regular fortress monster fight as a dungeon-style gameplay that enters its room through
 * FortressMonsterFightStateEnterRoom. On success and failure, it starts bullet time through
 * ChronosManager and reports to the server inside the callback. On a win, the host team report is
 * stored first. A cheat detection then raises a fight failure message; otherwise the monster win
 * request is sent with FortressFightHelper's HP data. On a loss, only the lose request with that
 * HP data is sent.
 */
using Gamelogic;
using UnityEngine;

namespace BELVOLOR
{
    public class GameplayFortressMonsterFight : GameplayDungeon
    {
        public override EFightTag FightTag
        {
            get { return EFightTag.FortressMonster; }
        }

        public GameplayFortressMonsterFight()
            : base()
        {
            this.GameplayType = EGameplayType.FortressMonster;
        }

        public override FightModule CurFightModule
        {
            get { return FightModule.FORTRESS; }
        }

        protected override void SetupStates()
        {
            this.State = new States();
            this.State.Activate = this.InitGameplayState(new GameplayStateActivate());
            this.State.EnterRoom = this.InitGameplayState(new FortressMonsterFightStateEnterRoom());
            this.State.FightPre = this.InitGameplayState(new DungeonStateFightPre());
            this.State.Fight = this.InitGameplayState(new DungeonStateFight());
            this.State.FightSuccess = this.InitGameplayState(new GameplayStateSettlement());
            this.State.ReturnMain = this.InitGameplayState(new DungeonStateReturnMain());
            this.State.FightFailure = this.InitGameplayState(new GameplayStateSettlement());
        }

        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();

            MMLib.HUSingleton<ChronosManager>.Instance.StartBulletTime(delegate
            {
                // Stored before the cheat check, so the report is present on both branches.
                CS2GSHandler.BlackBoard.WriteInfo("TeamReport", GenHostTeamReport());
                // A positive cheat check replaces the win request with a FORTRESS fight failure
                // message.
                if (MMLib.HUSingleton<AntiCheatManager>.Instance.IsCheatInFight())
                {
                    FightFailMsg.SharedInstance.FailedModule = CurFightModule;
                    FightFailMsg.SharedInstance.Cast();
                    return;
                }

                CS2GSHandler_Fortress.ReqFortressMonsterWin(HUThreadSingleton<FortressFightHelper>.Instance.CalculateFortressHeroHpData());
            }, 1, 0.05f);
        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();

            MMLib.HUSingleton<ChronosManager>.Instance.StartBulletTime(delegate
            {
                // No team report or cheat check happens on the loss path, only the lose request.
                CS2GSHandler_Fortress.ReqFortressFightLose(HUThreadSingleton<FortressFightHelper>.Instance.CalculateFortressHeroHpData());
            }, 1, 0.05f);
        }
    }
}
