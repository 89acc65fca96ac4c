namespace BELVOLOR
{
    /// <summary>
    /// NewLogic2UI ids UISummonWindow handles, from CS_NewLogic2UI.MsgId.
    /// </summary>
    public static class eNewLogic2UIMsgId
    {
        public const int RefreshPub = (int)CS_NewLogic2UI.MsgId.PUB_NEW_CHANGE;
        public const int RefreshCastle = (int)CS_NewLogic2UI.MsgId.SUMMON_NEW_CHANGE;
    }
}
