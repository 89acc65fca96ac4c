namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids ChooseAdvancedChangeHeroPopupItemUI casts, from CS_UI2UI.MsgId.
    /// </summary>
    public static class EUIEventTypeUI
    {
        public const int 选择进化材料猎魂师预制Button按下 = (int)CS_UI2UI.MsgId.CHOOSE_ADVANCED_HERO_CHANGE_TARGET_HERO;
    }
}
