using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// All new-marker events share the "NewLogic" channel; the message id tells them apart.
    /// </summary>
    public class NewLogicEventArgs : MMMessageEventArgs
    {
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
