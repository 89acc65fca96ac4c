/*
 * A team type whose members are kept in m_MemberList, with Captain set to the first non-null entry
 * each time members are added. InitMembers places every member at one terrain-snapped point
 * derived from the given position, switches their AI and computes an average level. The center
 * queries average the living members, either logic or local positions, and borrow the captain's
 * rotation. Each key frame, once the base update has run, advances the team's energy bar, provided
 * energy gain is enabled and a captain exists.
 */
using System.Collections.Generic;
using MMLib;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    public class GuildBossTeam : BaseTeam
    {
        protected int m_nIncreaseEnergyIntervalTimer = 0;

        /// 构造函数
        public GuildBossTeam(int nInstanceID)
            : base(nInstanceID)
        {
            m_NavModule = new NavModule();
        }

        public override void AddTeamMember(Actor newMember)
        {
            base.AddTeamMember(newMember);

            // The member is appended here in addition to the base call, and the team reference is
            // pointed back at this instance.
            m_MemberList.Add(newMember);
            newMember.Team = this;
            int nCount = m_MemberList.Count;
            // Captain becomes the earliest non-null entry in the whole list, not the newly added
            // actor, unless earlier entries are null.
            for (int i = 0; i < nCount; i++)
            {
                Actor member = m_MemberList[i];
                if (member != null)
                {
                    Captain = member;
                    return;
                }
            }
        }

        public override void AddTeamMembers(List<Actor> memberList)
        {
            base.AddTeamMembers(memberList);

            int nCount = memberList.Count;
            for (int i = 0; i < nCount; i++)
            {
                Actor member = memberList[i];
                // Members are taken as given; a null entry here would fail on the Team assignment.
                m_MemberList.Add(member);
                member.Team = this;
            }
            // The captain is picked by the same first-non-null rule as AddTeamMember, across old
            // and new members together.
            nCount = m_MemberList.Count;
            for (int i = 0; i < nCount; i++)
            {
                Actor member = m_MemberList[i];
                if (member != null)
                {
                    Captain = member;
                    return;
                }
            }
        }

        public override void InitMembers(TSVector3 position, TSQuaternion rotation, bool bEnableAI)
        {
            // The level average is rebuilt from scratch on each call, counting only non-null
            // members.
            AverageLevel = 0;
            int memberCount = 0;
            int nCount = m_MemberList.Count;
            for (int i = 0; i < nCount; i++)
            {
                Actor member = m_MemberList[i];
                if (member != null)
                {
                    member.Rotation = rotation;
                    // Every member gets the same position: the converted point from TeamManager,
                    // placed on the terrain surface by GridNavManager.
                    member.Position = HUSingleton<GridNavManager>.Instance.GetTerrainPosition(HUSingleton<TeamManager>.Instance.ConvertTopToCenter(position, rotation));
                    // The local transform is only mirrored when the member is loaded; otherwise
                    // only the logic transform is set.
                    if (member.IsLoaded)
                    {
                        member.RotationLocal = member.Rotation.ToQuaternion();
                        member.PositionLocal = member.Position.ToVector();
                    }
                    member.AI.EnableAI = bEnableAI;
                    memberCount++;
                    AverageLevel += member.Attr.Level;
                }
            }
            if (memberCount > 0)
            {
                // Example: levels 10 and 20 give 15; the check that follows raises any average of
                // 0 or less, including an empty team, to 1.
                AverageLevel /= memberCount;
            }

            if (AverageLevel <= 0)
            {
                AverageLevel = 1;
            }

            // Called once placement and the level average are done, so anything it triggers sees
            // final positions.
            OnInitializeFinish();
        }

        public override UTransform GetTeamCenter()
        {
            UTransform trans = new UTransform();

            TSVector3 cumulatedPosition = TSVector3.zero;
            int nCount = Members.Count;
            int nValidActor = 0;

            for (int i = 0; i < nCount; ++i)
            {
                Actor member = Members[i];

                // Null and logic-dead members are left out, so the center follows the survivors
                // only.
                if (member == null || member.IsLogicDeath())
                {
                    continue;
                }
                cumulatedPosition += member.Position;

                nValidActor++;
            }

            if (0 == nValidActor)
            {
                // Returning null for a team with no survivors means callers must handle a missing
                // center.
                return null;
            }

            trans.position = cumulatedPosition / nValidActor;
            // Only x and z come from the average; y is re-sampled from the terrain at that point.
            trans.position.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(trans.position);
            trans.rotation = Captain.Rotation;

            return trans;
        }

        public override UTransform GetTeamCenterLocal()
        {
            UTransform trans = new UTransform();

            TSVector3 cumulatedPosition = TSVector3.zero;
            int nCount = Members.Count;
            int nValidActor = 0;

            for (int i = 0; i < nCount; ++i)
            {
                Actor member = Members[i];

                if (member == null || member.IsLogicDeath())
                {
                    continue;
                }
                // Averages the render-side positions instead of the logic positions, but snaps
                // height and takes rotation the same way as GetTeamCenter.
                cumulatedPosition += member.PositionLocal.ToTSVector();
                nValidActor++;
            }

            if (0 == nValidActor)
            {
                return null;
            }

            trans.position = cumulatedPosition / nValidActor;
            trans.position.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(trans.position);
            trans.rotation = Captain.Rotation;

            return trans;
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            // The base update still runs on every key frame; only the energy gain depends on this
            // flag and on having a captain.
            if (!EnableIncressEnergy)
            {
                return;
            }

            if (Captain == null)
            {
                return;
            }
            // Passes the frame delta to the energy bar, which recomputes its value from the
            // accumulated time.
            m_EnergyBar.IncreaseEngeryValue(nFrameDelta);
        }
    }
}
