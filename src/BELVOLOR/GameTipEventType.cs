namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids the arena window casts when it opens, from CS_UI2UI.MsgId.
    /// </summary>
    public static class GameTipEventType
    {
        public const int ARENA = (int)CS_UI2UI.MsgId.NOW_IN_FIGHT;
    }
}
