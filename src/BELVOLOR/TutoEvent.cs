namespace BELVOLOR
{
    /// <summary>
    /// Event ids UICastleWindow casts when it opens, from the CS_* message tables.
    /// </summary>
    public static class TutoEvent
    {
        public const int OnActive = (int)CS_Tutorial.MsgId.CONTINUE_CHECK;
        public const int OnOpened = (int)CS_Tutorial.MsgId.ENTER_CASTLE_WINDOW;
        public const int OnCastleOpen = (int)CS_UI2UI.MsgId.NOW_IN_CASTLE;
    }
}
