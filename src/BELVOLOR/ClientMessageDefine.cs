/*
 * Gives tavern-facing names to four Logic2UI ids, each taken as the int of a CS_Logic2UI.MsgId
 * member.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UITavernWindow handles, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class ClientMessageDefine
    {
        public const int LOGIC_INIT_DATA_COSTANDHEROINFO_COMPLETE = (int)CS_Logic2UI.MsgId.REFRESH_PUB_DATA;
        public const int LOGIC_INIT_DATA_OPENEGG_COMPLETE = (int)CS_Logic2UI.MsgId.RECEIVE_EGG_HERO;
        public const int LOGIC_INIT_DATA_UPDATE_EGG_COMPLETE = (int)CS_Logic2UI.MsgId.REFRESH_ONE_EGG_DATA;
        /// <summary>
        /// This is GET_NEW_REWARD, the same number as LocalMessage.ARENA_COST_DATA_CHANGE and
        /// GSMsgID.SResponseData.
        /// </summary>
        public const int LOGIC_INIT_DATA_UPDATE_TICKET_COMPLETE = (int)CS_Logic2UI.MsgId.GET_NEW_REWARD;
    }
}
