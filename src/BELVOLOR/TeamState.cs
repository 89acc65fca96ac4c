/*
 * Binds a state to its team and lets it push one decision state to the team's actors. Subclasses
 * name their ETeamAIType, which the team uses to check its current state.
 */
using FensaVel.AISystem.FSM;

namespace BELVOLOR
{
    /*
     * Forecasting,  AI预测, 一般是在OnTick中, 可以不希望直接修改AI行为, 只是预测
     * OnKeyFrame,  按帧同步那TeamAI的思路和规定, 应该只由OnKeyFrame()驱动涉及AI的所有修改
    */
    public abstract class TeamState : AIState
    {
        protected BaseTeam m_Team;

        public TeamState(BaseTeam team, StateMachine stateMachine) : base(stateMachine)
        {
            m_Team = team;
        }

        /// <summary>
        /// Applies to members and the pet only; children and commander keep their decision state.
        /// </summary>
        public void ChangeMemberAIState(EDecisionState memberState)
        {
            int nCount = m_Team.Members.Count;
            
            for (int i = 0; i < nCount; ++i)
            {
                Actor actor = m_Team.Members[i];
                if (actor != null)
                {
                    actor.AI.ChangeDecisionState(memberState);
                }
            }
            if (m_Team.Pet != null)
                m_Team.Pet.AI.ChangeDecisionState(memberState);
        }

        public abstract ETeamAIType Type { get; }
    }
}
