namespace BELVOLOR
{
    /// <summary>
    /// Event ids the fragment tips cast, from the CS_* message tables.
    /// </summary>
    public static class MessageType
    {
        public const int Tutorial = (int)CS_Tutorial.MsgId.CONTINUE_CHECK;
        public const int TextPopup = (int)CS_TextPopup.MsgId.NOT_ENOUGH_HERO_CAP;
    }
}
