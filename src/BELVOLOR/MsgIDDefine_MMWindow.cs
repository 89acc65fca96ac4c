namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UIThroneOrFightAdvPopup handles, from CS_UI2UI.MsgId.
    /// </summary>
    public static class MsgIDDefine_MMWindow
    {
        public const int HeroSelected = (int)CS_UI2UI.MsgId.HERO_SELECTED;
    }
}
