/*
 * Team of freely placed actors with no formation. Members keep insertion order, and the first
 * non-null one becomes captain. Room-based InitMembers scatters members on random walkable points,
 * all facing the room layout, then places the pet and commander midway between the assembly and
 * fight points. Team center is the mean of the living members' positions set on the terrain, or
 * null when none is alive. Energy is not regenerated on key frames, since the empty base hook is
 * kept.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    public class MonsterTeam : BaseTeam
    {
        public MonsterTeam(int nInstanceID) : base(nInstanceID)
        {
        }

        /// <summary>
        /// No sorting is done, so the captain is the first non-null member in insertion order and
        /// later additions do not replace an existing one.
        /// </summary>
        public override void AddTeamMember(Actor newMember)
        {
            base.AddTeamMember(newMember);
            m_MemberList.Add(newMember);
            newMember.Team = this;
            int nMemberCount = m_MemberList.Count;
            //怪物为初始第一个成员为队长
            for (int i = 0; i < nMemberCount; ++i)
            {
                Actor actor = m_MemberList[i];
                if (actor != null)
                {
                    Captain = actor;
                    break;
                }
            }
        }

        public override void AddTeamMembers(List<Actor> memberList)
        {
            base.AddTeamMembers(memberList);
            int nNewMemberCount = memberList.Count;
            for (int i = 0; i < nNewMemberCount; ++i)
            {
                Actor newMember = memberList[i];
                m_MemberList.Add(newMember);
                newMember.Team = this;
            }
            int nMemberCount = m_MemberList.Count;
            //怪物为初始第一个成员为队长
            for (int i = 0; i < nMemberCount; ++i)
            {
                Actor actor = m_MemberList[i];
                if (actor != null)
                {
                    Captain = actor;
                    break;
                }
            }
        }

        public override void InitMembers(Room room, bool bEnableAI, EBattlefield battlefield, EOriginPosType originPosType)
        {
            AverageLevel = 0;
            int nMemberCount = m_MemberList.Count;
            int validMemberCount = 0;
            // Expects at least one random point per list slot, null slots included, because points
            // are read by list index.
            TSVector3[] positionArray = room.GetRandomPosInsideRoom(battlefield, nMemberCount);
            //怪物不需要阵型，界面上也不显示，全部作为多个个体对象，散落随机站位
            TSVector3 assemblyPosition = room.GetBattlefield(battlefield).GetAssemblyPosition();
            // All members share one facing, from the assembly point toward the room's current
            // layout position.
            TSQuaternion rotation = TSQuaternion.LookRotation(room.CurrentLayout.GetPosition() - assemblyPosition);

            for (int i = 0; i < nMemberCount; ++i)
            {
                Actor member = m_MemberList[i];
                if (null == member)
                {
                    continue;
                }
                TSVector3 point = positionArray[i];
                // Each random point is moved to the nearest walkable grid cell; no formation
                // offset is used.
                point = GridNavUtility.FindNearestWalkableGrid(point);
                member.Rotation = rotation;
                member.Position = point;
                if (member.IsLoaded == true)
                {
                    member.RotationLocal = member.Rotation.ToQuaternion();
                    member.PositionLocal = member.Position.ToVector();
                }
                member.AI.EnableAI = bEnableAI;
                validMemberCount++;
                AverageLevel += member.Attr.Level;
            }
            // Same averaging as BaseTeam: the integer mean of non-null members' levels, with a
            // minimum of 1.
            if (validMemberCount > 0) AverageLevel /= validMemberCount;
            if (AverageLevel <= 0) AverageLevel = 1;

            // Multiplying by FP.Half gives the midpoint of the assembly and fight positions.
            TSVector3 position = (assemblyPosition + room.GetBattlefield(battlefield).GetFightPosition()) * FP.Half;
            UpdateOtherMemberPosition(position, rotation, bEnableAI);
            OnInitializeFinish();
        }

        public override UTransform GetTeamCenter()
        {
            UTransform transform = new UTransform();
            TSVector3 position = TSVector3.zero;
            int count = Members.Count;
            int member_cnt = 0;
            for (int i = 0; i < count; ++i)
            {
                Actor member = Members[i];
                if (member != null && !member.IsLogicDeath())
                {
                    position += member.Position;
                    member_cnt++;
                }
            }
            // Unlike BaseTeam.GetMeanInfoLocal, having no living member yields null here.
            if (member_cnt == 0)
            {
                return null;
            }
            transform.position = position / member_cnt;
            transform.position.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(transform.position);
            // A captain must exist here; the facing comes from the captain, while the position is
            // the group mean.
            transform.rotation = Captain.Rotation;
            return transform;
        }

        public override UTransform GetTeamCenterLocal()
        {
            UTransform transform = new UTransform();
            TSVector3 position = TSVector3.zero;
            int count = Members.Count;
            int member_cnt = 0;
            for (int i = 0; i < count; ++i)
            {
                Actor member = Members[i];
                if (member != null && !member.IsLogicDeath())
                {
                    position += member.PositionLocal.ToTSVector();
                    member_cnt++;
                }
            }
            if (member_cnt == 0)
            {
                return null;
            }
            transform.position = position / member_cnt;
            transform.position.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(transform.position);
            // Averages local (render) positions but takes the captain's logic rotation.
            transform.rotation = Captain.Rotation;
            return transform;
        }

        public override void InitMembers(TSVector3 position, TSQuaternion rotation, bool bEnableAI)
        {
            // Keeps BaseTeam's formation-based placement for callers that supply a center point.
            base.InitMembers(position, rotation, bEnableAI);
        }
    }
}
