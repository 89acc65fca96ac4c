namespace BELVOLOR
{
    /// <summary>
    /// Event ids the mail, message box and guild battle windows use, from the CS_* message tables.
    /// </summary>
    public static class MessageID
    {
        public const int Checkmaildetail = (int)CS_UI2UI.MsgId.CHECK_MAIL_DETAIL;
        public const int CHOOSE_BATTLE_MEMBER = (int)CS_UI2UI.MsgId.CHOOSE_GUILD_BATTLE_MEMBER;
        public const int GUILDBATTLEREPLAY_CHOOSE_PAGE = (int)CS_UI2UI.MsgId.CHOOSE_GUILD_BATTLE_REPLAY_PAGE;
        public const int Common_ClickContinue = (int)CS_Tutorial.MsgId.CONTINUE_CHECK;
    }
}
