/*
 * Runs a fortress boss fight as a dungeon-style gameplay whose teams are set up by
 * FortressEliteBossFightStateEnterRoom. On both success and failure, it starts bullet time through
 * ChronosManager and does its server reporting inside the callback. A win first stores the host
 * team report on the CS2GSHandler blackboard. It then either raises a fight failure message when
 * the anti-cheat check fires or sends the win request with FortressFightHelper's HP data. A loss
 * sends only the lose request with the same HP data.
 */
using Gamelogic;
using UnityEngine;

namespace BELVOLOR
{
    public class GameplayFortressBossFight : GameplayDungeon
    {
        public override EFightTag FightTag
        {
            get { return EFightTag.FortressBoss; }
        }

        public GameplayFortressBossFight()
            : base()
        {
            this.GameplayType = EGameplayType.FortressBoss;
        }

        public override FightModule CurFightModule
        {
            get { return FightModule.FORTRESS; }
        }

        protected override void SetupStates()
        {
            this.State = new States();
            this.State.Activate = this.InitGameplayState(new GameplayStateActivate());
            this.State.EnterRoom = this.InitGameplayState(new FortressEliteBossFightStateEnterRoom());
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
                // The team report is written before the cheat check, so it is stored on either
                // branch.
                CS2GSHandler.BlackBoard.WriteInfo("TeamReport", GenHostTeamReport());
                // A detected cheat ends the callback with a FORTRESS fight failure message, and no
                // win request is sent.
                if (MMLib.HUSingleton<AntiCheatManager>.Instance.IsCheatInFight())
                {
                    FightFailMsg.SharedInstance.FailedModule = CurFightModule;
                    FightFailMsg.SharedInstance.Cast();
                    return;
                }
                CS2GSHandler_Fortress.ReqFortressBossWin(HUThreadSingleton<FortressFightHelper>.Instance.CalculateFortressHeroHpData());
            }, 1, 0.05f);
        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();

            MMLib.HUSingleton<ChronosManager>.Instance.StartBulletTime(delegate
            {
                // Unlike the win path, the loss path writes no team report and runs no cheat
                // check.
                CS2GSHandler_Fortress.ReqFortressFightLose(HUThreadSingleton<FortressFightHelper>.Instance.CalculateFortressHeroHpData());
            }, 1, 0.05f);
        }
    }
}
