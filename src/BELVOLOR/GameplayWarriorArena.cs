/*
 * Runs the warrior arena as a PVP gameplay with its own room-entry and fight states, and shows
 * close-ups for the host team only. Fight outcomes reach the server from a callback handed to the
 * bullet-time effect.
 */
using MMLib;

namespace BELVOLOR
{
    // 转行人物角色
    public class GameplayWarriorArena : GameplayPVP
    {
        public override EFightTag FightTag { get { return EFightTag.WarriorArena; } }

        public GameplayWarriorArena()
        {
            GameplayType = EGameplayType.WarriorArena;
        }

        public override FightModule CurFightModule
        {
            get { return FightModule.WARRIOR_ARENA; }
        }

        public override ECloseupTeamFliter CloseupTeamFliter
        {
            get
            {
                return ECloseupTeamFliter.HostTeam;
            }
        }

        protected override void SetupStates()
        {
            State = new States();
            State.Activate = InitGameplayState<PVPStateActivate>(new PVPStateActivate());
            // EnterRoom and Fight are specific to the arena; the other steps reuse PVP and shared
            // states.
            State.EnterRoom = InitGameplayState<WarriorArenaStateEnterRoom>(new WarriorArenaStateEnterRoom());
            State.FightPre = InitGameplayState<PVPStateFightPre>(new PVPStateFightPre());
            State.Fight = InitGameplayState<WarriorArenaStateFight>(new WarriorArenaStateFight());
            State.FightSuccess = InitGameplayState<GameplayStateSettlement>(new GameplayStateSettlement());
            State.FightFailure = InitGameplayState<GameplayStateSettlement>(new GameplayStateSettlement());
            State.ReturnMain = InitGameplayState<PVPStateReturnMain>(new PVPStateReturnMain());
        }

        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();
            HUSingleton<ChronosManager>.Instance.StartBulletTime(
                () =>
                {
                    // A win flagged by anti-cheat is sent as a loss; only an unflagged win is sent
                    // as a win.
                    if (HUSingleton<AntiCheatManager>.Instance.IsCheatInFight())
                    {
                        CS2GSHandler.ReqWarriorArenaBattleLose();
                    }
                    else
                    {
                        CS2GSHandler.ReqWarriorArenaBattleWin();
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
                    // A defeat is always sent as a loss, with no cheat check.
                    CS2GSHandler.ReqWarriorArenaBattleLose();
                }
                , 1, 0.05f
                );
        }

        public override string ToDescription()
        {
            return "GameplayWarriorArena: " + StateMachine.CurrentState.ToString();
        }
    }
}
