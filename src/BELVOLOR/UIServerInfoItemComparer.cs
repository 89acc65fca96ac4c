/*
 * Orders server entries with nulls first, then by serverId descending, breaking ties by index
 * ascending; for example ids 3, 7, 5 sort as 7, 5, 3.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    public class UIServerInfoItemComparer : IComparer<UIServerInfoItemData>
    {
        #region IComparer<UIServerInfoItemData> 成员

        public int Compare(UIServerInfoItemData x, UIServerInfoItemData y)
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

            int comp = -x.serverId.CompareTo(y.serverId);
            if (comp == 0)
            {
                // Equal ids fall back to the current list position, so duplicates keep a fixed
                // order.
                comp = x.index.CompareTo(y.index);
            }
            return comp;
        }

        #endregion
    }
}
