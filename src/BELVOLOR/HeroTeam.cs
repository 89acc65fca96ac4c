/*
 * Team whose members stand in formation. After every addition, the member list is sorted by
 * bearing Index and the first non-null entry becomes captain. Team center and member positions are
 * derived from the captain's transform plus a bearing offset, so those queries need a captain. Key
 * frames regenerate energy while regeneration is enabled and a captain exists, and each energy
 * change is broadcast through the message system and passed to every member's skill state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    public class HeroTeam : BaseTeam
    {
        /// <summary>
        /// 能量刷新事件参数
        /// </summary>
        protected UpdateEnergyEventArgs m_UpdateEnergyEventArgs;
        protected int m_nIncreaseEnergyIntervalTimer;

        public HeroTeam(int nInstanceID) : base(nInstanceID)
        {
            // Gives hero teams a navigation module, which BaseTeam's OnUpdate and PathList use.
            m_NavModule = new NavModule();
            // One args object is created here and refilled on every energy broadcast instead of
            // allocating one per event.
            m_UpdateEnergyEventArgs = new UpdateEnergyEventArgs(0);
        }

        public override void AddTeamMember(Actor newMember)
        {
            base.AddTeamMember(newMember);
            m_MemberList.Add(newMember);
            newMember.Team = this;
            // Sorting by bearing Index puts the lowest slot first, so the loop below makes the
            // front-most member captain, replacing any earlier captain.
            m_MemberList.Sort(CompareActorByPositionId);
            int nMemberCount = m_MemberList.Count;
            //队长转换为最前排一个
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
                // The whole batch is appended before a single sort and a single captain pick.
                m_MemberList.Add(newMember);
                newMember.Team = this;
            }
            m_MemberList.Sort(CompareActorByPositionId);
            int nMemberCount = m_MemberList.Count;
            //队长转换为最前排一个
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

        public override void InitMembers(TSVector3 position, TSQuaternion rotation, bool bEnableAI)
        {
            base.InitMembers(position, rotation, bEnableAI);
            // Broadcast after placement, so listeners receive the current energy once the team is
            // set up.
            NotifyEnergyValueChange();
        }

        /// <summary>
        /// 获取队伍中心
        /// </summary>
        public override UTransform GetTeamCenter()
        {
            FormationBearing campBearing = Captain.Bearing;
            TSVector3 bearingCenter = TSVector3.zero;
            // Offset from the captain to the formation center, in the captain's frame. For
            // example, V 0, H 2 gives z = −1.25, x = 0, and V 1, H 0 gives z = 1.25, x = 1.
            bearingCenter.z = (FP)(-2.5f * (0.5f - (int)campBearing.V));
            bearingCenter.x = (FP)(0.5f * (2 - (int)campBearing.H));
            return new UTransform { position = Captain.Position + Captain.Rotation * bearingCenter, rotation = Captain.Rotation };
        }

        /// <summary>
        /// 获取队伍中心
        /// </summary>
        public override UTransform GetTeamCenterLocal()
        {
            FormationBearing campBearing = Captain.Bearing;
            TSVector3 bearingCenter = TSVector3.zero;
            bearingCenter.z = (FP)(-2.5f * (0.5f - (int)campBearing.V));
            bearingCenter.x = (FP)(0.5f * (2 - (int)campBearing.H));
            // Same offset as GetTeamCenter, applied to the captain's local (render) transform.
            return new UTransform { position = Captain.PositionLocal.ToTSVector() + Captain.RotationLocal.ToTSQuaternion() * bearingCenter, rotation = Captain.RotationLocal.ToTSQuaternion() };
        }

        /// <summary>获取成员在队伍中的世界坐标（忽略地形）</summary>
        /// <param name="member">队伍成员</param>
        /// <returns>队伍成员的世界坐标</returns>
        public override TSVector3 GetMemberWorldPosInTeam(Actor member)
        {
            // TeamManager gives the offset between the captain's bearing and the member's bearing;
            // it is rotated by the captain's facing, and terrain height is not applied.
            TSVector3 bearingCenter = HUSingleton<TeamManager>.Instance.GetBearingDistance(Captain.Bearing, member.Bearing);
            return Captain.Position + Captain.Rotation * bearingCenter;
        }

        #region 逻辑
        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            //判断是否允许恢复
            if (!EnableIncressEnergy)
            {
                return;
            }

            //判断若队伍没有队长，则不恢复
            if (Captain == null)
            {
                return;
            }

            // Regeneration is scaled by the key-frame delta passed in.
            m_EnergyBar.IncreaseEngeryValue(nFrameDelta);
        }
        #endregion

        #region 能量
        protected override void NotifyEnergyValueChange()
        {
            // Without a captain there is no user ID to report, so neither the event nor the member
            // skill notices are sent.
            if (Captain == null)
            {
                return;
            }
            m_UpdateEnergyEventArgs.UserId = Captain.strUserUId;
            m_UpdateEnergyEventArgs.Energy = EnergyValue;
            HUSingleton<MMMessageSystem>.Instance.CastEvent(this, m_UpdateEnergyEventArgs);

            foreach (Actor member in m_MemberList)
            {
                if (null == member) continue;
                // Each member's skill component is told that its cast state may have changed, with
                // energy given as the source.
                member.Skill.NotifySkillCastStateChanged(ESkillStatusSource.Energy, null);
            }
        }
        #endregion

        /// <summary>
        /// Orders members by ascending bearing Index; a null on either side compares as equal.
        /// </summary>
        protected int CompareActorByPositionId(Actor lhs, Actor rhs)
        {
            if (lhs == null || rhs == null)
            {
                return 0;
            }
            int nLhsIndex = lhs.Bearing.Index;
            int nRhsIndex = rhs.Bearing.Index;
            if (nLhsIndex > nRhsIndex)
            {
                return 1;
            }
            else if (nLhsIndex < nRhsIndex)
            {
                return -1;
            }
            return 0;
        }
    }
}
