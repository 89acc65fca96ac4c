/*
 * Message args carrying the missing ItemInfo, sent on "TextPopup" with the NotEnoughItem id.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class NotEnoughItemEventArgs : MMMessageEventArgs
    {
        public ItemInfo Item;
        public NotEnoughItemEventArgs(ItemInfo item) : base((int)TextPopupEventArgs.EventType.NotEnoughItem, "TextPopup")
        {
            Item = item;
        }
    }
}
