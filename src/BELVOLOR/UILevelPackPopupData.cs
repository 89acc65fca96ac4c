/*
 * Popup data that carries the list of level gift activities to show.
 */
using System.Collections.Generic;
using MMLib.UI;

namespace BELVOLOR
{
    public class UILevelPackPopupData : UIBaseData
    {
        public List<UILevelGiftActivityData> activityList;
    }
}
