/*
 * Team AI state that paths the team to the fight position of its battlefield in the current room
 * and then starts the fight. The host team takes the room's current battlefield, and any other
 * team takes the opposite one. Each member and the pet get a path to a formation slot oriented by
 * the room layout position, and each is switched to Nav. Each key frame checks whether all living
 * members and the pet have ended their paths, then raises TriggerEnterFightArea and starts the
 * room cooldown.
 */
using MMLib;

namespace BELVOLOR
{
    public class TeamStateFightNav : TeamState
    {
        /// <summary>
        /// Set once the host team's entry into the room has fired TriggerEnterFightArea, so that
        /// trigger fires only once per visit.
        /// </summary>
        protected bool m_bTriggerEnterRoomArea = false;
        public override ETeamAIType Type { get { return ETeamAIType.FightNav; } }

        public TeamStateFightNav(BaseTeam team, FensaVel.AISystem.FSM.StateMachine stateMachine) : base(team, stateMachine)
        {
        }

        public override void OnEnter()
        {
            base.OnEnter();

            Room currentRoom = HUSingleton<RoomManager>.Instance.CurrentRoom;
            EBattlefield currentBattlefield = EBattlefield.Top;
            if (m_Team == HUSingleton<TeamManager>.Instance.HostTeam)
            {
                currentBattlefield = currentRoom.CurrentBattlefield;
            }
            else
            {
                // Example: a room battlefield of Bottom sends the other team to Top, and any other
                // value sends it to Bottom.
                currentBattlefield = (EBattlefield)(currentRoom.CurrentBattlefield == EBattlefield.Bottom ? EBattlefield.Top : EBattlefield.Bottom);
            }

            TrueSync.TSVector3 teamDestPos = currentRoom.GetBattlefield(currentBattlefield).GetFightPosition();

            // The rotation looks from the team's fight position toward the current layout
            // position, and every slot is computed with it.
            TrueSync.TSQuaternion rotation = TrueSync.TSQuaternion.LookRotation(currentRoom.CurrentLayout.GetPosition() - teamDestPos);

            TrueSync.TSVector3 destPos;
            int nMemberCount = m_Team.Members.Count;
            for (int i = 0; i < nMemberCount; i++)
            {
                Actor member = m_Team.Members[i];
                if (member != null)
                {
                    destPos = HUSingleton<TeamManager>.Instance.GetWorldPosFromTopCenter(member.Bearing, teamDestPos, rotation);
                    destPos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(destPos);

                    TrueSync.TSVector3 startPos = member.Position;
                    byte wayType = GridNavUtility.BearingToAreaMask(member.Bearing, currentRoom.CurrentReverse);
                    if (!HUSingleton<GridNavManager>.Instance.IsTraversable(startPos, wayType))
                    {
                        // An untraversable start is moved to the nearest walkable grid cell for
                        // this mask before the search.
                        startPos = HUSingleton<GridNavManager>.Instance.FindNearestWalkableGrid(startPos, wayType);
                    }
                    if (!member.Nav.FindNavPath(startPos, destPos, wayType))
                    {
                        // The message names death as the cause when the member is logically dead;
                        // otherwise it logs the start, the target and the mask.
                        MMLogger.LogError(member.IsLogicDeath() ? string.Format("战前寻路失败:nInstanceID = {0} ,因为角色已经死亡", member.nInstanceID) : string.Format("战前寻路失败:nInstanceID = {0} start = {1},target = {2},areaMask = {3}", member.nInstanceID, startPos, destPos, wayType));
                        UnityEngine.Debug.DrawLine(startPos.ToVector(), destPos.ToVector(), UnityEngine.Color.blue);
                    }
                    // The member is switched to Nav even when its path search failed.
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
            // Cleared on each entry, so the room-entry trigger can fire again for this visit.
            m_bTriggerEnterRoomArea = false;
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            int nMemberCount = m_Team.Members.Count;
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


            // When the host team faces a monster team, the fight-area trigger fires as soon as the
            // team is in the room rather than when navigation ends.
            if (m_Team == HUSingleton<TeamManager>.Instance.HostTeam && HUSingleton<TeamManager>.Instance.EnemyTeam is MonsterTeam)
            {
                // ChangeMemberAlert(true) is called on the enemy team at the same moment, and the
                // flag stops both from repeating.
                if (!m_bTriggerEnterRoomArea && HUSingleton<RoomManager>.Instance.IsInRoom(m_Team, HUSingleton<RoomManager>.Instance.CurrentRoom))
                {
                    HUSingleton<WorldManager>.Instance.CurrentGameplay.Trigger<TriggerEnterFightArea>();
                    m_bTriggerEnterRoomArea = true;
                    HUSingleton<TeamManager>.Instance.EnemyTeam.ChangeMemberAlert(true);
                }
                if (b)
                {
                    // If the paths ended without the team ever counting as inside the room, the
                    // trigger still fires, and the room's config ID is logged as a table error.
                    if (!m_bTriggerEnterRoomArea)
                    {
                        HUSingleton<WorldManager>.Instance.CurrentGameplay.Trigger<TriggerEnterFightArea>();
                        MMLogger.LogError("导航结束之后还未触发战斗区域,房间配表有问题：" + HUSingleton<RoomManager>.Instance.CurrentRoom.Config.ID);
                    }
                    (HUSingleton<TeamManager>.Instance.EnemyTeam as MonsterTeam).ChangeMemberAlert(false);
                    IsFinish = true;
                    m_bTriggerEnterRoomArea = false;
                    HUSingleton<ActorManager>.Instance.ForceStartCooldown(HUSingleton<RoomManager>.Instance.CurrentRoom.Config.ID);
                }
                // Returning here keeps the host-versus-monster case out of the branch below.
                return;
            }
            else if (b)
            {
                // Any other team, or a host facing a non-monster team, fires the trigger and
                // starts the room cooldown only when all paths have ended.
                IsFinish = true;
                HUSingleton<WorldManager>.Instance.CurrentGameplay.Trigger<TriggerEnterFightArea>();
                HUSingleton<ActorManager>.Instance.ForceStartCooldown(HUSingleton<RoomManager>.Instance.CurrentRoom.Config.ID);
            }
        }
    }
}
