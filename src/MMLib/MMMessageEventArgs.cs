/*
 * A message carrying a group name and a numeric id; Cast hands it to the shared MMMessageSystem,
 * which calls that group's listeners.
 */
namespace MMLib
{
    public class MMMessageEventArgs
    {
        public string Group;
        public int MsgId;

        public MMMessageEventArgs(int msgId, string groupName = "default")
        {
            Group = groupName;
            MsgId = msgId;
        }

        /// <summary>
        /// MsgId keeps its default of 0 with this constructor.
        /// </summary>
        public MMMessageEventArgs(string groupName)
        {
            Group = groupName;
        }

        public void Cast(object sender = null)
        {
            MMMessageSystem.Instance.CastEvent(sender,this);
        }
    }
}
