/*
 * Window data for the hero capacity popup: price and current, next and maximum capacity.
 */
using MMLib.UI;

namespace BELVOLOR
{
    public class HeroCapacityPurchasePopupData : UIBaseData
    {
        public int Price;
        public int NextCapacity;
        public int CurrentCapacity;
        public int MaxCapacity;
    }
}
