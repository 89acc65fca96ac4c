/*
 * Shows one item icon with a selection frame; a click posts message 5 on the "Fortress_U2U"
 * channel carrying this cell's list index and the 选择道具 type, using whatever index RefreshUI set
 * last.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class FortressChooseItemUI : DecorateMono
    {
        private Image icon;
        private GameObject frame;
        private FortressItemInfo thisItem;
        private int _index;

        protected override void Initialize()
        {
            icon = this.GetComponent<Image>();
            frame = UIUtil.FindComponent<Image>(transform, "frame").gameObject;
            UIEventListener.Get(icon.gameObject).OnClick = delegate(GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new FortressChooseScrollItemEventArgs(5, _index, FortressOptionType.选择道具));
            };
        }

        public void RefreshUI(FortressItemInfo item, int index, int currentSelectId)
        {
            thisItem = item;
            _index = index;
            icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(thisItem.ItemIconName);
            // The frame compares the list index, not an item id, against currentSelectId; with
            // index 2 and currentSelectId 2 it is shown.
            frame.gameObject.SetActive(_index == currentSelectId);
        }
    }
}
