/*
 * Message sent UI to UI telling the replay window to show or hide the halo tip for one team's
 * user.
 */
using MMLib;

namespace BELVOLOR
{
    public class ReplayShowHaloArgs : MMMessageEventArgs
    {
        public string TeamUserId;
        public bool IsShow;

        public ReplayShowHaloArgs() : base((int)EventType.ConstructHaloData, EnumMessageSystemTarget.UI2UI) { }
    }
}
