namespace BELVOLOR
{
    /// <summary>
    /// NewLogic2UI ids UIMenuWindow handles, from CS_NewLogic2UI.MsgId.
    /// </summary>
    public static class NewLogic2UIMessage
    {
        public const int UPDATE_NEW_GOLD = (int)CS_NewLogic2UI.MsgId.GOLD_GET_CHANGE;
    }
}
