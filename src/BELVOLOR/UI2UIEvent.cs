namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UICastleWindow handles, from CS_UI2UI.MsgId.
    /// </summary>
    public static class UI2UIEvent
    {
        public const int CastleGoToPage = (int)CS_UI2UI.MsgId.CASTLE_GO_TO_PAGE;
        public const int ChatNewDotRefresh = (int)CS_UI2UI.MsgId.NEW_CHAT_REDDOT;
        public const int CastleRefreshKanbanPos = (int)CS_UI2UI.MsgId.CHANGE_KANBAN;
    }
}
