using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    /// <summary>
    /// One button of the bag's equipment filter bar; a click picks its slot.
    /// </summary>
    public class BagFilterItemUI : DecorateMono
    {
        private EquipType _type;

        public void RefreshUI(EquipType type)
        {
            _type = type;
            UIEventListener.Get(gameObject).OnClick = (go, eventData) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectEquipBagFilterEventArgs((int)CS_UI2UI.MsgId.CHOOSE_EQUIP_BAG_FILTER, _type));
            };
        }
    }
}
