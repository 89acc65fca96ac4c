/*
 * Team AI state that switches members to the FightAssembly decision state. It finishes once each
 * non-null member, and the pet, faces its AI target rotation.
 */
using MMLib;

namespace BELVOLOR
{
    public class TeamStateFightAssembly : TeamState
    {
        public override ETeamAIType Type { get { return ETeamAIType.FightAssembly; } }

        public TeamStateFightAssembly(BaseTeam team, FensaVel.AISystem.FSM.StateMachine stateMachine) : base(team, stateMachine)
        {
        }

        public override void OnEnter()
        {
            base.OnEnter();

            ChangeMemberAIState(EDecisionState.FightAssembly);
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            int nMemberCount = m_Team.Members.Count;
            // Starts true, so an empty team with no pet finishes on the first key frame.
            bool b = true;
            for (int i = 0; i < nMemberCount; i++)
            {
                Actor member = m_Team.Members[i];
                if (member != null)
                {
                    // Members compare only the yaw angle, and exactly, while the pet below
                    // compares all three Euler angles. Dead members are not excluded.
                    b = b && member.Rotation.eulerAngles.y == member.AI.WorkingData.TargetRotation.eulerAngles.y;
                }
            }
            if (m_Team.Pet != null)
            {
                b = b && m_Team.Pet.Rotation.eulerAngles == m_Team.Pet.AI.WorkingData.TargetRotation.eulerAngles;
            }
            if (b)
            {
                IsFinish = true;
            }
        }
    }
}
