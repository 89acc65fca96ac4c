/*
 * Carries a chosen guild tech item on the "UI2UI" message channel, pairing the caller's message id
 * with the item data.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;
using BELVOLOR;


namespace BELVOLOR
{
    public class ChooseGuildTechEventArgs : MMMessageEventArgs
    {
        public GuildTechItemData techData;
        public ChooseGuildTechEventArgs(int msgId, GuildTechItemData data)
            : base(msgId, "UI2UI")
        {
            this.techData = data;
        }

    }
}
