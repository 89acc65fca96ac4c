namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids of the specialty tips, from CS_UI2UI.MsgId.
    /// </summary>
    public static class UI2UIMessageIds
    {
        public const int UISpeTip_NextPage = (int)CS_UI2UI.MsgId.SHOW_SRE_ITEM_NEXT_PAGE;
        public const int UISpeTip_SelGetSpeHero = (int)CS_UI2UI.MsgId.TIP_HERO_SELECTED;
        public const int UISpeTip_HeroIcon = (int)CS_UI2UI.MsgId.TIP_HERO_ICON_SELECTED;
    }
}
