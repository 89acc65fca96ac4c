namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UIAltarWindow handles, from CS_UI2UI.MsgId.
    /// </summary>
    public static class UIMessageDef
    {
        public const int UI_CHOOSERESOLVEHERO = (int)CS_UI2UI.MsgId.CHOOSE_RESOLVE_HERO;
        public const int UI_CHOOSERESOLVEEQUIP = (int)CS_UI2UI.MsgId.CHOOSE_RESOLVE_EQUIP;
        public const int UI_PRESSPOSITION = (int)CS_UI2UI.MsgId.PRESS_AlTAR_POSITION_BUTTON;
    }
}
