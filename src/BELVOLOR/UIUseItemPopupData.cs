/*
 * Carries the fortress item a use-item popup is opened for.
 */
using MMLib.UI;

namespace BELVOLOR
{
    public class UIUseItemPopupData : UIBaseData
    {
        public FortressItemInfo Item;
    }
}
