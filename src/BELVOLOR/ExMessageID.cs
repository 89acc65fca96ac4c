namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UILevelGiftActivity casts, from CS_UI2UI.MsgId.
    /// </summary>
    public static class ExMessageID
    {
        public const int UI2UI_ActivityChangeStates = (int)CS_UI2UI.MsgId.ACTIVITY_TIME_CHECK;
    }
}
