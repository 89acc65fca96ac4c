namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UISelectMinerPopup handles, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class GSUIMessageDef
    {
        public const int MINER_SEARCH = (int)CS_Logic2UI.MsgId.GET_MINER_SERACH_RESULT;
    }
}
