namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids of the train tower window and the language list, from CS_UI2UI.MsgId.
    /// </summary>
    public static class UIMsgID
    {
        public const int TowerOpenAndRefresh = (int)CS_UI2UI.MsgId.NOW_IN_FIGHT;
        public const int LanguageListInfo = (int)CS_UI2UI.MsgId.LANGUAGE_SELECTED;
    }
}
