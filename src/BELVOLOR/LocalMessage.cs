namespace BELVOLOR
{
    /// <summary>
    /// Event ids of the arena window and the auto-arena district tags, from the CS_* message tables.
    /// </summary>
    public static class LocalMessage
    {
        public const int ARENA_ALL_DATA_RESP = (int)CS_Logic2UI.MsgId.REFRESH_ARENA_USER_SCORE;
        public const int ARENA_COST_DATA_CHANGE = (int)CS_Logic2UI.MsgId.GET_NEW_REWARD;
        public const int AUTO_ARENA_SELECT_DISTRICT = (int)CS_UI2UI.MsgId.CHOOSE_AUTOARENA_DISTRICT_TAG;
    }
}
