/*
 * PVE gameplay mode whose close-up team filter selects only the host team.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class GameplayPVE : BaseGameplay
    {
        public override ECloseupTeamFliter CloseupTeamFliter
        {
            get { return ECloseupTeamFliter.HostTeam; }
        }
    }
}
