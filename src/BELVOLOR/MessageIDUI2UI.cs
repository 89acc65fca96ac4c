namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UIBoxDetailTip casts, from CS_UI2UI.MsgId.
    /// </summary>
    public static class MessageIDUI2UI
    {
        public const int 点击开启宝箱 = (int)CS_UI2UI.MsgId.SHOW_BOX_OPEN_TIP;
    }
}
