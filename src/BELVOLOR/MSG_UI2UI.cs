namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids of the fight window and the friend delete list, from CS_UI2UI.MsgId.
    /// </summary>
    public static class MSG_UI2UI
    {
        public const int MSG_UI2UI_CAST_SKILL_BTN_DOWN = (int)CS_UI2UI.MsgId.FIGHT_SKILL_BTN_DOWN;
        public const int MSG_UI2UI_NORMAL_SKILL_BTN_DOWN = (int)CS_UI2UI.MsgId.FIGHT_SKILL_BTN_UP;
        public const int MSG_UI2UI_CHOOSE_TICKBAR_LINE = (int)CS_UI2UI.MsgId.CHOOSE_DELETE_FRIEND;
    }
}
