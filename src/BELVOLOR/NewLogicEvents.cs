/*
 * Event-argument types for the "NewLogic" message channel. The base class passes a message id and
 * the channel name to MMMessageEventArgs. The two subclasses add an id and the count before and
 * after a change, so a handler can get the change as NewNum minus LastNum; going from 3 to 5 gives
 * +2.
 */
using MMLib;

namespace BELVOLOR
{
    public class NewLogicEventArgs : MMMessageEventArgs
    {
        /// <summary>
        /// Message ids of the "NewLogic" channel, from CS_NewLogic.MsgId.
        /// </summary>
        public enum EventType
        {
            /// <summary>
            /// Each value is taken from CS_NewLogic.MsgId, so the enum follows those ids.
            /// </summary>
            ItemChange = CS_NewLogic.MsgId.ITEM_CHANGE,
            Fragment = CS_NewLogic.MsgId.FRAG_CHANGE,
            EquipBox = CS_NewLogic.MsgId.EQUIP_BOX_CHANGE,
            PUB = CS_NewLogic.MsgId.PUB_RD,
            KINGTASK = CS_NewLogic.MsgId.KINGTASK_RD,
            Summon = CS_NewLogic.MsgId.SUMMON_RD,
            DailySign = CS_NewLogic.MsgId.DAILY_SIGN,
            GoldGetSign = CS_NewLogic.MsgId.GOLD_GET_SIGN,
            WeeklySign = CS_NewLogic.MsgId.WEEKLY_SIGN_ACTIVITY_SIGN,
        }

        public NewLogicEventArgs(int msgId)
            :base(msgId, "NewLogic")
        {
            
        }
    }

    public class NewLogicItemChangeEventArgs : NewLogicEventArgs
    {
        public int ItemId;
        public int LastNum;
        public int NewNum;

        public NewLogicItemChangeEventArgs(int itemId, int lastNum, int newNum)
            : base(1)
        {
            ItemId = itemId;
            LastNum = lastNum;
            NewNum = newNum;
        }
    }

    public class NewLogicFragChangeEventArgs : NewLogicEventArgs
    {
        public int FragId;
        public int LastNum;
        public int NewNum;

        public NewLogicFragChangeEventArgs(int fragId, int lastNum, int newNum)
            : base(2)
        {
            FragId = fragId;
            LastNum = lastNum;
            NewNum = newNum;
        }
    }
}
