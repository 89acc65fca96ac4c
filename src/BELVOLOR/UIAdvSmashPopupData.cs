/*
 * Data object holding one int field, staminaRemain, passed to a window's Open.
 */
using MMLib.UI;

namespace BELVOLOR
{
    public class UIAdvSmashPopupData : UIBaseData
    {
        public int staminaRemain;
    }
}
