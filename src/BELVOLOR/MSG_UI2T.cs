namespace BELVOLOR
{
    /// <summary>
    /// Tutorial ids UIFightWindow casts, from CS_Tutorial.MsgId.
    /// </summary>
    public static class MSG_UI2T
    {
        public const int MMSG_UI2Tutorial_Highlight = (int)CS_Tutorial.MsgId.ENTER_FIGHT_WINDOW;
    }
}
