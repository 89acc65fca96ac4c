/*
 * Runs the tower challenge as a dungeon gameplay with its own room-entry step, and on either
 * outcome hands a callback to the bullet-time effect. On success the callback stores the host team
 * report and requests tower win data, unless anti-cheat flagged the fight. A flagged win is
 * reported through the same fail message used on defeat.
 */
using MMLib;

namespace BELVOLOR
{
    public class GameplayTowerFight : GameplayDungeon
    {
        public override EFightTag FightTag { get { return EFightTag.TowerChallenge; } }

        public GameplayTowerFight()
        {
            GameplayType = EGameplayType.TownerFight;
        }

        public override FightModule CurFightModule
        {
            get { return FightModule.TOWER; }
        }

        protected override void SetupStates()
        {
            State = new States();
            State.Activate = InitGameplayState<GameplayStateActivate>(new GameplayStateActivate());
            // Only EnterRoom is tower-specific. The other steps are dungeon or shared states, with
            // separate settlement instances for success and failure.
            State.EnterRoom = InitGameplayState<TownerFightStateEnterRoom>(new TownerFightStateEnterRoom());
            State.FightPre = InitGameplayState<DungeonStateFightPre>(new DungeonStateFightPre());
            State.Fight = InitGameplayState<DungeonStateFight>(new DungeonStateFight());
            State.FightSuccess = InitGameplayState<GameplayStateSettlement>(new GameplayStateSettlement());
            State.ReturnMain = InitGameplayState<DungeonStateReturnMain>(new DungeonStateReturnMain());
            State.FightFailure = InitGameplayState<GameplayStateSettlement>(new GameplayStateSettlement());
        }

        protected override void NotifyFightingEnd()
        {
            base.NotifyFightingEnd();
        }

        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();
            HUSingleton<ChronosManager>.Instance.StartBulletTime(
                () =>
                {
                    // The report is written before the cheat check, so it is stored whether the
                    // win is requested or turned into a failure.
                    CS2GSHandler.BlackBoard.WriteInfo("TeamReport", GenHostTeamReport());
                    if (!HUSingleton<AntiCheatManager>.Instance.IsCheatInFight())
                    {
                        CS2GSHandler.ReqTowerBattleWinData();
                    }
                    else
                    {
                        // A flagged win is sent like a defeat: TOWER as the failed module, plus
                        // whether fast-pass mode is on.
                        FightFailMsg.SharedInstance.FailedModule = FightModule.TOWER;
                        FightFailMsg.SharedInstance.IsFastFightMode = HUSingleton<GameManager>.Instance.IsFastPassMode();
                        FightFailMsg.SharedInstance.Cast(null);
                    }
                }
                , 1, 0.05f
                );
        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();
            HUSingleton<ChronosManager>.Instance.StartBulletTime(
                () =>
                {
                    FightFailMsg.SharedInstance.FailedModule = FightModule.TOWER;
                    FightFailMsg.SharedInstance.IsFastFightMode = HUSingleton<GameManager>.Instance.IsFastPassMode();
                    FightFailMsg.SharedInstance.Cast(null);
                }
                , 1, 0.05f
                );

        }
    }
}
