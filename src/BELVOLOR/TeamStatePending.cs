/*
 * Team AI state that, on entry, runs the base enter logic and asks ChangeMemberAIState to put
 * members in the Keep decision state.
 */
namespace BELVOLOR
{
    public class TeamStatePending : TeamState
    {
        public override ETeamAIType Type { get { return ETeamAIType.Pending; } }

        public TeamStatePending(BaseTeam team, FensaVel.AISystem.FSM.StateMachine stateMachine) : base(team, stateMachine)
        {
        }

        public override void OnEnter()
        {
            base.OnEnter();

            ChangeMemberAIState(EDecisionState.Keep);
        }
    }
}
