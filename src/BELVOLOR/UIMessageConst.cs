namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UIHeroSelectWindow handles, from CS_UI2UI.MsgId.
    /// </summary>
    public enum UIMessageConst
    {
        HeroFilterMajorSelectEventArgs = (int)CS_UI2UI.MsgId.SELECT_HEROTYPE_FILTER,
        HeroFilterNationSelectEventArgs = (int)CS_UI2UI.MsgId.SELECT_HERONATION_FILTER,
        RefreshModelChanged = (int)CS_UI2UI.MsgId.HERO_IN_ATTACK_POWER_UPDATE,
    }
}
