/*
 * Event arguments on the "UI2UI" channel carrying a message id and an array of newest IDs.
 */
using MMLib;

namespace BELVOLOR
{
    public class ChatNewDotsRefreshEventArgs : MMMessageEventArgs
    {
        public int[] newestID = new int[3];
        public ChatNewDotsRefreshEventArgs(int msgId, int[] nID) : base(msgId, "UI2UI")
        {
            newestID = nID;
        }
    }
}
