/*
 * Runs the local training match as a PVP gameplay variant: it tags itself as Training, uses the
 * host team for close-ups, and wires the PVP states except room entry, which goes through
 * TrainingStateEnterRoom. After the base win or loss handling it starts bullet time, and the
 * callback passed to it casts the shared BattleUnblock message with a MsgId that differs by
 * outcome.
 */
using MMLib;
namespace BELVOLOR
{
    // 模拟演练(即本地PVP模式，为PVP比赛做准备)
    public class GameplayTraining : GameplayPVP
    {
        public GameplayTraining()
        {
            GameplayType = EGameplayType.Training;
        }

        public override EFightTag FightTag => EFightTag.Training;
        public override FightModule CurFightModule => FightModule.TRAINING;
        public override ECloseupTeamFliter CloseupTeamFliter => ECloseupTeamFliter.HostTeam;

        protected override void SetupStates()
        {
            State = new States();
            State.Activate = InitGameplayState(new PVPStateActivate());
            State.EnterRoom = InitGameplayState(new TrainingStateEnterRoom());
            State.FightPre = InitGameplayState(new PVPStateFightPre());
            State.Fight = InitGameplayState(new PVPStateFight());
            State.FightSuccess = InitGameplayState(new GameplayStateSettlement());
            // Success and failure each get their own settlement instance rather than sharing one
            // object.
            State.FightFailure = InitGameplayState(new GameplayStateSettlement());
            State.ReturnMain = InitGameplayState(new PVPStateReturnMain());
        }

        protected override void OnEnterFightSuccess()
        {
            base.OnEnterFightSuccess();

            HUSingleton<ChronosManager>.Instance.StartBulletTime(() =>
            {
                m_TrainingArgs.MsgId = 3;
                m_TrainingArgs.Cast(null);
            }, 1.0f, 0.05f);
        }

        protected override void OnEnterFightFailure()
        {
            base.OnEnterFightFailure();

            HUSingleton<ChronosManager>.Instance.StartBulletTime(() =>
            {
                m_TrainingArgs.MsgId = 2;
                m_TrainingArgs.Cast(null);
            }, 1.0f, 0.05f);
        }

        public override string ToDescription()
        {
            // The text depends on whichever state is active when this is called.
            return "GameplayTraining: " + StateMachine.CurrentState.ToString();
        }

        /// <summary>
        /// Both outcome callbacks share this object, so each one sets MsgId just before its Cast.
        /// </summary>
        protected MMMessageEventArgs m_TrainingArgs = new MMMessageEventArgs("BattleUnblock");
    }
}
