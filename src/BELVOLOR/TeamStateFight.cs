/*
 * Team AI state that, on entry, runs the base enter logic and asks ChangeMemberAIState to switch
 * members to the Fight decision state.
 */
namespace BELVOLOR
{
    public class TeamStateFight : TeamState
    {
        public override ETeamAIType Type { get { return ETeamAIType.Fight; } }

        public TeamStateFight(BaseTeam team, FensaVel.AISystem.FSM.StateMachine stateMachine) : base(team, stateMachine)
        {
        }

        public override void OnEnter()
        {
            base.OnEnter();

            ChangeMemberAIState(EDecisionState.Fight);
        }
    }
}
