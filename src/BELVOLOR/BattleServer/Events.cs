/*
 * Message arguments sent through the MMLib message system. BattleFightDataArgs carries a parsed
 * battle request, BattleResult its outcome, and GSFinishedArgs a client id. Each passes 0 and a
 * fixed name string to the base constructor.
 */
using MMLib;

namespace BELVOLOR.BattleServer
{
    public class BattleFightDataArgs : MMMessageEventArgs
    {
        /// <summary>
        /// Id for the reply, set to 126002 or 126004 by MessageHandler.
        /// </summary>
        public int ReplayMsgId;
        public string ClientUId;
        public long BattleUId;
        public IActorInfo[] TeamA;
        public IActorInfo[] TeamB;
        public IPetInfo PetA;
        public IPetInfo PetB;
        public int RandomSeed;

        public BattleFightDataArgs() : base(0, "Server2Battle")
        {
        }
    }

    public class BattleResult : MMMessageEventArgs
    {
        public int ReplayMsgId;
        public string ClientUId;
        public long BattleUId;
        public int RoomId;
        public bool IsTeamAWin;

        public BattleResult() : base(0, "Battle2Server")
        {
        }
    }

    public class GSFinishedArgs : MMMessageEventArgs
    {
        public string ClientUId;

        public GSFinishedArgs(string uId) : base(0, "GameLogic2Battle")
        {
            ClientUId = uId;
        }
    }
}
