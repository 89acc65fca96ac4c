/*
 * Team AI state that walks each team member and the pet to formation slots around the exit point
 * of the current room's entry passage. OnEnter computes each slot from the actor's bearing, the
 * exit position and a yaw taken from the passage's ExitAngleY. It requests the paths and only
 * afterwards switches members to the Nav decision state. OnKeyFrame polls path state and finishes
 * once no living member and no pet still has a path.
 */
using MMLib;

namespace BELVOLOR
{
    public class TeamStateExitNav : TeamState
    {
        public override ETeamAIType Type { get { return ETeamAIType.ExitNav; } }

        public TeamStateExitNav(BaseTeam team, FensaVel.AISystem.FSM.StateMachine stateMachine) : base(team, stateMachine)
        {
        }

        public override void OnEnter()
        {
            base.OnEnter();

            PassageData enterPassage = HUSingleton<RoomManager>.Instance.CurrentRoom.EnterPassage;
            TrueSync.TSVector3 teamDestPos = enterPassage.GetExitPosition();
            // Only the yaw comes from the passage; pitch and roll stay zero, so the formation
            // turns about the vertical axis only.
            TrueSync.TSQuaternion rotation = TrueSync.TSQuaternion.Euler(TrueSync.FP.Zero, (TrueSync.FP)enterPassage.ExitAngleY, TrueSync.FP.Zero);

            int nMemberCount = m_Team.Members.Count;
            for (int i = 0; i < nMemberCount; i++)
            {
                Actor member = m_Team.Members[i];
                if (member == null)
                    continue;

                TrueSync.TSVector3 destPos = HUSingleton<TeamManager>.Instance.GetWorldPosFromTopCenter(member.Bearing, teamDestPos, rotation);
                // The slot's y is replaced by the terrain height at that point, so the path goal
                // sits on the ground.
                destPos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(destPos);

                TrueSync.TSVector3 startPos = member.Position;
                // The area mask depends on the bearing and on whether the passage is reversed, so
                // members can path over different grid areas.
                byte wayType = GridNavUtility.BearingToAreaMask(member.Bearing, enterPassage.Reverse);
                if (!HUSingleton<GridNavManager>.Instance.IsTraversable(startPos, wayType))
                {
                    // A start cell that this mask cannot traverse is moved to the nearest walkable
                    // cell, so the search begins from a usable cell.
                    startPos = HUSingleton<GridNavManager>.Instance.FindNearestWalkableGrid(startPos, wayType);
                }
                if (!member.Nav.FindNavPath(startPos, destPos, wayType))
                {
                    UnityEngine.Debug.LogError(string.Format("战前寻路失败:instanceID = {0} start = {1},target = {2},areaMask = {3}", member.nInstanceID, startPos, destPos, wayType));
                    UnityEngine.Debug.DrawLine(startPos.ToVector(), destPos.ToVector(), UnityEngine.Color.blue);
                }
            }
            if (m_Team.Pet != null)
            {
                TrueSync.TSVector3 destPos = HUSingleton<TeamManager>.Instance.GetPetPosFromTopCenter(teamDestPos, rotation);
                destPos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(destPos);

                TrueSync.TSVector3 startPos = m_Team.Pet.Position;
                byte wayType = GridNavUtility.BearingToAreaMask(m_Team.Pet.Bearing, enterPassage.Reverse);
                if (!HUSingleton<GridNavManager>.Instance.IsTraversable(startPos, wayType))
                {
                    startPos = HUSingleton<GridNavManager>.Instance.FindNearestWalkableGrid(startPos, wayType);
                }
                if (!m_Team.Pet.Nav.FindNavPath(startPos, destPos, wayType))
                {
                    UnityEngine.Debug.LogError(string.Format("战前寻路失败:pet instanceID = {0} start = {1},target = {2},areaMask = {3}", m_Team.Pet.nInstanceID, startPos, destPos, wayType));
                }
            }
            ChangeMemberAIState(EDecisionState.Nav);

        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            if (IsFinish)
                return;

            int nMemberCount = m_Team.Members.Count;
            // Starts true, so a team with no living members and no pet finishes on the first key
            // frame. Once one actor still has a path, && skips the remaining HasNavPath calls.
            bool b = true;
            for (int i = 0; i < nMemberCount; i++)
            {
                Actor member = m_Team.Members[i];
                if (member != null)
                {
                    // Dead members are skipped, so a dead member's leftover path does not block
                    // completion.
                    if (!member.IsLogicDeath())
                    {
                        b = b && !member.Nav.HasNavPath();
                    }
                }
            }
            if (m_Team.Pet != null)
            {
                b = b && !m_Team.Pet.Nav.HasNavPath();
            }
            if (b)
            {
                IsFinish = true;
            }
        }
    }
}
