namespace BELVOLOR
{
    /// <summary>
    /// Battle2UI ids UIMenuWindow handles, from CS_Battle2UI.MsgId.
    /// </summary>
    public static class Battle2UIMessage
    {
        public const int Cloud_Status_Change = (int)CS_Battle2UI.MsgId.SET_CLOUD_STATUS;
    }
}
