namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UIFriendDeletePopup handles, from CS_UI2UI.MsgId.
    /// </summary>
    public enum UI2UIMsg
    {
        CHOOSE_DELETE_FRIEND = (int)CS_UI2UI.MsgId.CHOOSE_DELETE_FRIEND,
    }
}
