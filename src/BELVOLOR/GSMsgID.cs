namespace BELVOLOR
{
    /// <summary>
    /// Event ids UITrainTowerWindow handles, from the CS_* message tables.
    /// </summary>
    public enum GSMsgID
    {
        SResponseData = (int)CS_Logic2UI.MsgId.GET_NEW_REWARD,
        TrainTowerStore = (int)CS_NewLogic2UI.MsgId.NEW_TRAIN_TOWER_STORE_CHANGE,
    }
}
