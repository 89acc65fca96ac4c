namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UIHeroDiamondChangePage casts, from CS_UI2UI.MsgId.
    /// </summary>
    public static class GlobalEvent
    {
        public const int SelectHeroToChange = (int)CS_UI2UI.MsgId.CHOOSE_DIAMOND_HERO_CHANGE_HERO;
    }
}
