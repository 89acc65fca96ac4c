namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids the piggy bank and rank list activities cast, from CS_UI2UI.MsgId.
    /// </summary>
    public static class EventManager
    {
        public const int UpdateTimeRemaining = (int)CS_UI2UI.MsgId.SET_ACTIVITY_LEFT_TIME;
        public const int RefreshActivityList = (int)CS_UI2UI.MsgId.ACTIVITY_TIME_CHECK;
    }
}
