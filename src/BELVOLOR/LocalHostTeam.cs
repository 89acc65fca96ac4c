/*
 * Hero team that shows or hides direction indicators on the members in slots 1 and 2, once after
 * initialization and again after each member death.
 */
using UnityEngine;

namespace BELVOLOR
{
    public class LocalHostTeam : HeroTeam
    {
        public LocalHostTeam(int nInstanceID) : base(nInstanceID)
        {
        }

        protected override void OnInitializeFinish()
        {
            base.OnInitializeFinish();
            RefreshDirectionIndictor(1);
            RefreshDirectionIndictor(2);
        }

        public override void NotifyMemberDeath(Actor deathMemeber)
        {
            base.NotifyMemberDeath(deathMemeber);
            RefreshDirectionIndictor(1);
            RefreshDirectionIndictor(2);
        }

        /// <summary>
        /// Only the first member found with the given bearing Index is updated: its indicator is
        /// shown while alive and hidden once it is logically dead. If no member holds that slot,
        /// nothing changes.
        /// </summary>
        private void RefreshDirectionIndictor(int nPosIndex)
        {
            if (m_MemberList == null) return;

            foreach (Actor member in m_MemberList)
            {
                if (member == null) continue;
                if (member.Bearing.Index == nPosIndex)
                {
                    if (member.IsLogicDeath())
                    {
                        member.ShowDirectionIndicator(false);
                    }
                    else
                    {
                        member.ShowDirectionIndicator(true);
                    }

                    return;
                }
            }
        }
    }
}
