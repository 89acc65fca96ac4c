namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UITrainFieldWindow handles, from CS_UI2UI.MsgId.
    /// </summary>
    public static class MMMessageEvent
    {
        public static class Share
        {
            public const int 刷新试炼我方信息 = (int)CS_UI2UI.MsgId.SAVE_TRAIN_MY_TEAM_SUCCESS;
            public const int 刷新试炼敌方信息 = (int)CS_UI2UI.MsgId.SAVE_TRAIN_ENEMY_TEAM_SUCCESS;
        }
    }
}
