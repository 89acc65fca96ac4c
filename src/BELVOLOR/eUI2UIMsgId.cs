namespace BELVOLOR
{
    /// <summary>
    /// Event ids UISummonWindow casts and handles, from the CS_* message tables.
    /// </summary>
    public static class eUI2UIMsgId
    {
        public const int RewardDisplayStart = (int)CS_UI2UI.MsgId.LEAVE_HIGH_STAR_HERO_PAGE;
        public const int HeroCountMax = (int)CS_TextPopup.MsgId.NOT_ENOUGH_HERO_CAP;
        public const int FriendshipNotEnough = (int)CS_TextPopup.MsgId.NOT_ENOUGH_FRIEND_COIN;
        public const int CloseBoxPopup = (int)CS_Tutorial.MsgId.ENTER_SUMMON_WINDOW;
    }
}
