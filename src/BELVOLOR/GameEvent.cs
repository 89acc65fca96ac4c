namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UIAdventureStorepopup handles, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class GameEvent
    {
        public const int RefreshDia = (int)CS_Logic2UI.MsgId.ADV_STORE_REFRESH_DIAMOND;
    }
}
