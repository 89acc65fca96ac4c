/*
 * Orders head-frame entries for sorting: null entries come first, then entries with isUserFrame
 * true before false, since bool orders false below true and the result is negated.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    public class HeadFrameCompare : IComparer<UIUserHeadFrameItemData>
    {
        #region IComparer<UIUserHeadFrameItemData> 成员

        public int Compare(UIUserHeadFrameItemData x, UIUserHeadFrameItemData y)
        {
            if (x == null && y == null)
            {
                return 0;
            }
            if (x == null)
            {
                return -1;
            }
            if (y == null)
            {
                return 1;
            }
            return -x.isUserFrame.CompareTo(y.isUserFrame);
        }

        #endregion
    }
}
