/*
 * Team AI state that paths members and the pet to the assembly position of the current
 * battlefield. It raises TriggerEnterFightArea once all living members and the pet have no path
 * left. OnEnter builds a facing toward the room layout position, computes each formation slot from
 * the actor's bearing and places it on the terrain. When needed it moves the start to a walkable
 * cell, then requests a path and switches the actor to Nav.
 */
using MMLib;

namespace BELVOLOR
{
    public class TeamStateNav : TeamState
    {
        public override ETeamAIType Type { get { return ETeamAIType.Nav; } }

        public TeamStateNav(BaseTeam team, FensaVel.AISystem.FSM.StateMachine stateMachine) : base(team, stateMachine)
        {
        }

        public override void OnEnter()
        {
            base.OnEnter();

            Room currentRoom = HUSingleton<RoomManager>.Instance.CurrentRoom;
            TrueSync.TSVector3 teamDestPos = currentRoom.GetBattlefield(currentRoom.CurrentBattlefield).GetAssemblyPosition();

            TrueSync.TSQuaternion rotation = TrueSync.TSQuaternion.LookRotation(currentRoom.CurrentLayout.GetPosition() - teamDestPos);

            // The loop walks a snapshot array, so changes to the Members list during the loop do
            // not change which actors are visited.
            Actor[] members = m_Team.Members.ToArray();

            int nMemberCount = members.Length;
            for (int i = 0; i < nMemberCount; i++)
            {
                Actor member = members[i];
                if (member != null)
                {
                    TrueSync.TSVector3 destPos = HUSingleton<TeamManager>.Instance.GetWorldPosFromTopCenter(member.Bearing, teamDestPos, rotation);
                    destPos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(destPos);

                    // The area mask combines the member's bearing with the room's CurrentReverse
                    // flag.
                    byte wayType = GridNavUtility.BearingToAreaMask(member.Bearing, currentRoom.CurrentReverse);
                    TrueSync.TSVector3 start = member.Position;
                    if (!HUSingleton<GridNavManager>.Instance.IsTraversable(start, wayType))
                    {
                        start = HUSingleton<GridNavManager>.Instance.FindNearestWalkableGrid(start, wayType);
                    }
                    // A failed search is only logged; the member still switches to Nav below.
                    if (!member.Nav.FindNavPath(start, destPos, wayType))
                    {
                        UnityEngine.Debug.LogError(string.Format("队员寻路失败:nInstanceID = {0} start = {1},target = {2},areaMask = {3}",
                        member.nInstanceID, start, destPos, wayType));
                    }
                    member.AI.ChangeDecisionState(EDecisionState.Nav);
                }
            }
            if (m_Team.Pet != null)
            {
                TrueSync.TSVector3 petDestPos = HUSingleton<TeamManager>.Instance.GetPetPosFromTopCenter(teamDestPos, rotation);
                petDestPos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(petDestPos);

                TrueSync.TSVector3 startPos = m_Team.Pet.Position;
                byte wayType = GridNavUtility.BearingToAreaMask(m_Team.Pet.Bearing, currentRoom.CurrentReverse);
                if (!HUSingleton<GridNavManager>.Instance.IsTraversable(startPos, wayType))
                {
                    startPos = HUSingleton<GridNavManager>.Instance.FindNearestWalkableGrid(startPos, wayType);
                }
                if (!m_Team.Pet.Nav.FindNavPath(startPos, petDestPos, wayType))
                {
                    UnityEngine.Debug.LogError(string.Format("战前寻路失败:pet instanceID = {0} start = {1},target = {2},areaMask = {3}", m_Team.Pet.nInstanceID, startPos, petDestPos, wayType));
                }
                m_Team.Pet.AI.ChangeDecisionState(EDecisionState.Nav);
            }
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            // Once finished, this early return keeps the trigger below from firing again on later
            // key frames while IsFinish stays set.
            if (IsFinish)
                return;

            int nMemberCount = m_Team.Members.Count;
            // Starts true and short-circuits, so an empty team with no pet finishes on its first
            // key frame. HasNavPath stops being called after the first actor found still on a
            // path.
            bool b = true;
            for (int i = 0; i < nMemberCount; i++)
            {
                Actor member = m_Team.Members[i];
                if (member != null)
                {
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
                HUSingleton<WorldManager>.Instance.CurrentGameplay.Trigger<TriggerEnterFightArea>();
            }
        }
    }
}
