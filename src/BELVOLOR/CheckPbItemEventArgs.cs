/*
 * Message carrying the badge whose item icon was clicked, sent UI to UI for the badge popup's
 * selection handler.
 */
using MMLib;

namespace BELVOLOR
{
    public class CheckPbItemEventArgs : MMMessageEventArgs
    {
        public PrivilegeBadgeInfo CheckPbInfo;
        public CheckPbItemEventArgs(PrivilegeBadgeInfo pbInfo) : base((int)EventType.UIPrivilegeBadgePoupupData, "UI2UI")
        {
            CheckPbInfo = pbInfo;
        }
    }
}
