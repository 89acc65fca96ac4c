namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UIMailBoxPopup handles, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class GSMessageID
    {
        public const int GetAllMailData = (int)CS_Logic2UI.MsgId.GET_MAIL_DATA_LIST;
        public const int RecievePostedMail = (int)CS_Logic2UI.MsgId.GET_ONE_MAIL_REWARD;
        public const int ReceiveAllMailReward = (int)CS_Logic2UI.MsgId.GET_ALL_MAIL_REWARDS;
    }
}
