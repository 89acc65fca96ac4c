namespace BELVOLOR
{
    /// <summary>
    /// Event ids of the tavern item, the friend delete popup and the task popup, from the CS_* message tables.
    /// </summary>
    public enum Logic2UIMsg
    {
        L_LOAD_WINDOW = (int)CS_TextPopup.MsgId.NOT_ENOUGH_HERO_CAP,
        L_SHOW_TAVERN_HERO_DETAIL = (int)CS_UI2UI.MsgId.SHOW_TAVERN_HERO_DETAIL,
        FRIEND_DELETE_RESULT = (int)CS_Logic2UI.MsgId.DELETE_FRIEND,
        L_RECV_DAILY_TASK_DATA = (int)CS_Logic2UI.MsgId.GET_DAILY_TASK_DATA,
        L_RECV_ACHIEVEMENT_TASK_DATA = (int)CS_Logic2UI.MsgId.GET_ACHIEVEMENT_TASK_DATA,
        L_RECV_DAILY_REWARD = (int)CS_Logic2UI.MsgId.GET_DAILY_TASK_REWARD,
        L_RECV_ACHIEVEMENT_REWARD = (int)CS_Logic2UI.MsgId.GET_ACHIEVEMENT_TASK_REWARD,
        L_RECV_REWARD_BOX_REWARD = (int)CS_Logic2UI.MsgId.GET_TASK_POINT_REWARD_DATA,
    }
}
