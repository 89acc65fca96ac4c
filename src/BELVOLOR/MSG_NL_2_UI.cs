namespace BELVOLOR
{
    /// <summary>
    /// NewLogic2UI ids UISettingMenuPopup handles, from CS_NewLogic2UI.MsgId.
    /// </summary>
    public static class MSG_NL_2_UI
    {
        public const int RECEIVE_MAIL_RPC_DATA = (int)CS_NewLogic2UI.MsgId.NEW_EMAIL_CHANGE;
    }
}
