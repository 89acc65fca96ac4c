/*
 * Runs a friend fight as a dungeon-style gameplay. States are built in SetupStates with a
 * friend-fight enter-room step. On success or failure, the report and result work is handed to
 * ChronosManager.StartBulletTime as a callback, and that callback moves the flow on with
 * TriggerContinueGameFlow. A win writes the host team report to the CS2GSHandler blackboard first.
 * A win flagged by the anti-cheat check casts a fail message instead of sending the fight-over
 * request.
 */
using FensaVel.AISystem.FSM;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class GameplayFriendFight : GameplayDungeon
    {
        public override EFightTag FightTag
        {
            get
            {
                return EFightTag.FriendFight;
            }
        }

        public GameplayFriendFight()
        {
            GameplayType = EGameplayType.FriendFight;
        }

        public override FightModule CurFightModule
        {
            get { return FightModule.FRIENDFIGHT; }
        }

        /// <summary>
        /// Close-up shots may pick from all teams here.
        /// </summary>
        public override ECloseupTeamFliter CloseupTeamFliter
        {
            get { return ECloseupTeamFliter.AllTeam; }
        }

        protected override void SetupStates()
        {
            State = new GameplayDungeon.States();

            // Uses the generic activate state, not the PVP one, since this gameplay is dungeon
            // based.
            State.Activate = InitGameplayState(new GameplayStateActivate());
            State.EnterRoom = InitGameplayState(new FriendFightStateEnterRoom());
            State.FightPre = InitGameplayState(new DungeonStateFightPre());
            State.Fight = InitGameplayState(new DungeonStateFight());
            State.FightSuccess = InitGameplayState(new GameplayStateSettlement());
            State.ReturnMain = InitGameplayState(new DungeonStateReturnMain());
            State.FightFailure = InitGameplayState(new GameplayStateSettlement());
        }
        protected override void NotifyFightingEnd()
        {
            base.NotifyFightingEnd();
        }

        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();

            HUSingleton<ChronosManager>.Instance.StartBulletTime(() =>
            {
                // The team report is written before the request, whether or not cheating is
                // detected.
                CS2GSHandler.BlackBoard.WriteInfo("TeamReport", GenHostTeamReport());
                if (!HUSingleton<AntiCheatManager>.Instance.IsCheatInFight())
                {
                    CS2GSHandler.ReqFriendFightOver();
                }
                else
                {
                    // A detected cheat on a win is reported as a failure of the friend-fight
                    // module through the shared message instance, and no fight-over request is
                    // sent.
                    var failMsg = FightFailMsg.SharedInstance;
                    failMsg.FailedModule = FightModule.FRIENDFIGHT;
                    failMsg.Cast(null);
                }
                // Both branches continue the game flow, so the fight leaves settlement either way.
                StateMachine.Trigger<TriggerContinueGameFlow>();
            }, 1f, 0.05f);
        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();

            HUSingleton<ChronosManager>.Instance.StartBulletTime(() =>
            {
                // A loss sends the fight-over request with no report and no cheat check.
                CS2GSHandler.ReqFriendFightOver();
                StateMachine.Trigger<TriggerContinueGameFlow>();
            }, 1f, 0.05f);
        }

    }
}
