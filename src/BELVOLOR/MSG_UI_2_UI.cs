namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids SeniorArenaWindow casts when it opens, from CS_UI2UI.MsgId.
    /// </summary>
    public static class MSG_UI_2_UI
    {
        public const int RECEIVE_SENIOR_MAIN_PAGE = (int)CS_UI2UI.MsgId.NOW_IN_FIGHT;
    }
}
