/*
 * Carries the data of a clicked kanban item along with a message posted on the "UI2UI" channel.
 */
using MMLib;

namespace BELVOLOR
{
    public class KanbanItemEventArgs : MMMessageEventArgs
    {
        public UIKanbanItemData iconData;

        public KanbanItemEventArgs(int msgId, UIKanbanItemData data) : base(msgId, "UI2UI")
        {
            iconData = data;
        }
    }
}
