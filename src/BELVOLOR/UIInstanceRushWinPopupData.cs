/*
 * Window data holding the list of UIInstanceWinRewardData entries to show.
 */
using BELVOLOR;
using MMLib.UI;
using System.Collections.Generic;
using UIUtil = BELVOLOR.UIUtil;

namespace BELVOLOR
{
    public class UIInstanceRushWinPopupData : UIBaseData
    {
        public List<UIInstanceWinRewardData> rewardList;
    }
}
