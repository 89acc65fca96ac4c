namespace BELVOLOR
{
    /// <summary>
    /// NewLogic2UI ids UITavernWindow handles, from CS_NewLogic2UI.MsgId.
    /// </summary>
    public enum NewLogicMessageEnum
    {
        CheckPubNewDot = (int)CS_NewLogic2UI.MsgId.PUB_NEW_CHANGE,
        CheckSummonNewDot = (int)CS_NewLogic2UI.MsgId.SUMMON_NEW_CHANGE,
    }
}
