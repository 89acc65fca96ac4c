namespace BELVOLOR
{
    /// <summary>
    /// TextPopup ids ServerReturnErrorEventArgs uses, from CS_TextPopup.MsgId.
    /// </summary>
    public static class GameEvents
    {
        public const int ServerReturnError = (int)CS_TextPopup.MsgId.SERVER_RETURN_ERROR;
    }
}
