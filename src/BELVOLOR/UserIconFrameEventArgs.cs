/*
 * Message arguments that carry the clicked head-frame entry on the "UI2UI" channel together with a
 * message id.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UserIconFrameEventArgs : MMMessageEventArgs
    {
        public UIUserHeadFrameItemData iconData;
        public UserIconFrameEventArgs(int msgId, UIUserHeadFrameItemData itemData)
            : base(msgId, "UI2UI")
        {
            iconData = itemData;
        }
    }
}
