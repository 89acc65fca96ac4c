/*
 * Runs the guild boss fight as a dungeon-style gameplay with a guild-boss enter-room step. Win and
 * loss are handled the same way inside a StartBulletTime callback. The host team report is written
 * to the blackboard. If cheating is detected, the flow continues at once; otherwise the result is
 * uploaded.
 */
using FensaVel.AISystem.FSM;
using MMLib;

namespace BELVOLOR
{
    class GameplayGuildBoss : GameplayDungeon
    {
        public override EFightTag FightTag
        {
            get
            {
                return EFightTag.GuildBoss;
            }
        }

        public GameplayGuildBoss()
        {
            GameplayType = EGameplayType.GuildBoss;
        }

        public override FightModule CurFightModule
        {
            get { return FightModule.GUILD_BOSS; }
        }

        protected override void SetupStates()
        {
            State = new GameplayDungeon.States();

            State.Activate = InitGameplayState(new GameplayStateActivate());
            State.EnterRoom = InitGameplayState(new GuildBossStateEnterRoom());
            State.FightPre = InitGameplayState(new DungeonStateFightPre());
            State.Fight = InitGameplayState(new DungeonStateFight());
            State.FightSuccess = InitGameplayState(new GameplayStateSettlement());
            State.FightFailure = InitGameplayState(new GameplayStateSettlement());
            State.ReturnMain = InitGameplayState(new DungeonStateReturnMain());
        }
        protected override void NotifyFightingEnd()
        {
            base.NotifyFightingEnd();
        }

        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();

            // Success and failure share the same logic; the outcome itself is not passed to the
            // upload call here.
            HUSingleton<ChronosManager>.Instance.StartBulletTime(() =>
            {
                CS2GSHandler.BlackBoard.WriteInfo("TeamReport", GenHostTeamReport());
                // A cheat skips the upload and moves the flow on directly. The upload branch does
                // not fire TriggerContinueGameFlow in this method.
                if (HUSingleton<AntiCheatManager>.Instance.IsCheatInFight())
                {
                    StateMachine.Trigger<TriggerContinueGameFlow>();
                }
                else
                {
                    CS2GSHandler.ReqUploadGuildBossFightResult();
                }
            }, 1f, 0.05f);
        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();

            HUSingleton<ChronosManager>.Instance.StartBulletTime(() =>
            {
                CS2GSHandler.BlackBoard.WriteInfo("TeamReport", GenHostTeamReport());
                if (HUSingleton<AntiCheatManager>.Instance.IsCheatInFight())
                {
                    StateMachine.Trigger<TriggerContinueGameFlow>();
                }
                else
                {
                    CS2GSHandler.ReqUploadGuildBossFightResult();
                }
            }, 1f, 0.05f);
        }

    }
}
