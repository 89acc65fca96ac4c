/*
 * Carries a grid index and goods array for a store popup.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIAdventureStorepopupData : UIBaseData
    {
        public int GridIndex;
        public ShopItemData[] storeGoods;
    }
}
