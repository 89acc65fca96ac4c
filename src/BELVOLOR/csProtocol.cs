/*
 * Names the guild event ids the guild info window handles, each a CS_Logic2UI message id cast to
 * int, kept in the nested func_id class so callers write csProtocol.func_id followed by the name.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UIGuildInfoWindow handles, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class csProtocol
    {
        /// <summary>
        /// A static class nested in a static class holds only consts and cannot be instantiated; it
        /// serves only as a name scope.
        /// </summary>
        public static class func_id
        {
            public const int ID_GS2CS_RESQryGuildDetailInfo = (int)CS_Logic2UI.MsgId.GET_GUILD_DETAIL_INFO;
            public const int ID_GS2CS_ModGuildSettingResult = (int)CS_Logic2UI.MsgId.CHANGE_GUILD_SETTING_SUCCESS;
            public const int ID_GS2CS_ModGuildMemberResult = (int)CS_Logic2UI.MsgId.KICK_MEMBER_SUCCESS;
            public const int ID_GS2CS_ModGuildAuthorityResult = (int)CS_Logic2UI.MsgId.SET_ADMIN_SUCCESS;
            public const int ID_GS2CS_TransferGuildOwnerResult = (int)CS_Logic2UI.MsgId.NEW_GUILD_LEADER;
            public const int ID_GS2CS_ImpeachResult = (int)CS_Logic2UI.MsgId.START_IMPEACH_SUCCESS;
            public const int ID_GS2CS_CancelImpeachResult = (int)CS_Logic2UI.MsgId.CANCEL_IMPEACH_SUCCESS;
            public const int ID_GS2CS_ResGuildPeopleStatus = (int)CS_Logic2UI.MsgId.GET_GUILD_MEMBER_LIST;
            public const int ID_GS2CS_ResQuitGuild = (int)CS_Logic2UI.MsgId.KICKED_FROM_GUILD;
        }
    }
}
