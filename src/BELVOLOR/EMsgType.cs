namespace BELVOLOR
{
    /// <summary>
    /// Events cast by the server handlers, from the CS_* message tables.
    /// </summary>
    public enum EMsgType
    {
        GetPersonalDistrictData = (int)CS_LS2CS.MsgId.GET_DISTRICT_LIST,
        GetWarriorArenaReward = (int)CS_Logic2UI.MsgId.GET_WARRIOT_REWARD,
        GetWarriorArenaFastBattleData = (int)CS_Logic2UI.MsgId.GET_WARRIOT_FAST_BATTLE_REWARD,
        GetHangUpBaseReward = (int)CS_Logic2UI.MsgId.UPDATE_BASE_IDLE_REWARD,
        GetTopBarInfo = (int)CS_Logic2UI.MsgId.GET_BASE_IDLE_REWARD,
        OpenEquipBoxResult = (int)CS_Logic2UI.MsgId.BOX_OPEN_RESULT,
        OpenHangUpBoxResult = (int)CS_Logic2UI.MsgId.HANG_UP_BOX_OPEN_RESULT,
    }

    /// <summary>
    /// Event channels; the name is the channel string.
    /// </summary>
    public enum EMsgTransType
    {
        Logic2UI,
        LS2CS,
    }
}
