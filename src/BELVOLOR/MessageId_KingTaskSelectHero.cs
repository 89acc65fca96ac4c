namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UIKingTaskSelectHeroPopup handles, from CS_UI2UI.MsgId.
    /// </summary>
    public enum MessageId
    {
        MID_ChooseFightHero = (int)CS_UI2UI.MsgId.CHOOSE_FIGHT_HERO,
        MID_PressPositionButton = (int)CS_UI2UI.MsgId.PRESS_POSITION_BUTTON,
    }
}
