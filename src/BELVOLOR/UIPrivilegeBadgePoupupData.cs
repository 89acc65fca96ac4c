/*
 * Open data for the badge popup, holding the selected badge.
 */
using MMLib.UI;

namespace BELVOLOR
{
    public class UIPrivilegeBadgePoupupData : UIBaseData
    {
        public PrivilegeBadgeInfo CheckPbInfo;
    }
}
