namespace BELVOLOR
{
    /// <summary>
    /// UI2Battle ids UIWarriorArenaResultPopup casts, from CS_UI2Battle.MsgId.
    /// </summary>
    public static class ENetMessageType
    {
        public const int UI2Battle = (int)CS_UI2Battle.MsgId.CONTINUE_GAME_FLOW;
    }
}
