/*
 * Runs a fortress elite monster fight as a dungeon-style gameplay whose teams are set up by
 * FortressEliteMonsterFightStateEnterRoom. Success and failure both start bullet time through
 * ChronosManager, and the results are reported from its callback. A win stores the host team
 * report and then either casts a fight failure message when the anti-cheat check fires or sends
 * the elite monster win request. A loss sends only the shared fortress lose request. Both requests
 * carry the per-hero HP data from FortressFightHelper.
 */
using Gamelogic;
using UnityEngine;

namespace BELVOLOR
{
    public class GameplayFortressEliteMonsterFight : GameplayDungeon
    {
        public override EFightTag FightTag
        {
            get { return EFightTag.FortressEliteMonster; }
        }

        public GameplayFortressEliteMonsterFight()
            : base()
        {
            this.GameplayType = EGameplayType.FortressEliteMonster;
        }

        public override FightModule CurFightModule
        {
            get { return FightModule.FORTRESS; }
        }

        protected override void SetupStates()
        {
            this.State = new States();
            this.State.Activate = this.InitGameplayState(new GameplayStateActivate());
            this.State.EnterRoom = this.InitGameplayState(new FortressEliteMonsterFightStateEnterRoom());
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
                // Writing the report first means it is on the blackboard whether or not the cheat
                // check passes.
                CS2GSHandler.BlackBoard.WriteInfo("TeamReport", GenHostTeamReport());
                // When cheating is detected, the callback casts a FORTRESS fight failure and
                // returns before the win request.
                if (MMLib.HUSingleton<AntiCheatManager>.Instance.IsCheatInFight())
                {
                    FightFailMsg.SharedInstance.FailedModule = CurFightModule;
                    FightFailMsg.SharedInstance.Cast();
                    return;
                }

                CS2GSHandler_Fortress.ReqFortressEliteMonsterWin(HUThreadSingleton<FortressFightHelper>.Instance.CalculateFortressHeroHpData());
            }, 1, 0.05f);
        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();

            MMLib.HUSingleton<ChronosManager>.Instance.StartBulletTime(delegate
            {
                // The loss path skips the team report and the cheat check and sends the same lose
                // request as the other fortress fights.
                CS2GSHandler_Fortress.ReqFortressFightLose(HUThreadSingleton<FortressFightHelper>.Instance.CalculateFortressHeroHpData());
            }, 1, 0.05f);
        }
    }
}
