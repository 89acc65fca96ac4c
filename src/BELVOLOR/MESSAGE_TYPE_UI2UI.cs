namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids of the hero level-up button, from CS_UI2UI.MsgId.
    /// </summary>
    public static class MESSAGE_TYPE_UI2UI
    {
        public const int ATTRIBUTEDETAIL_LEVELUP_CLOSE = (int)CS_UI2UI.MsgId.HERO_LEVEL_UP_BTN_UP;
        public const int ATTRIBUTEDETAIL_LEVELUP_POINTDOWN = (int)CS_UI2UI.MsgId.HERO_LEVEL_UP_BTN_DOWN;
    }
}
