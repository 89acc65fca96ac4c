namespace BELVOLOR
{
    /// <summary>
    /// NewLogic2UI ids UIRookieCarnivalContent casts, from CS_NewLogic2UI.MsgId.
    /// </summary>
    public static class UIEventName
    {
        public const int UpdateSlippingPanelHint = (int)CS_NewLogic2UI.MsgId.CARNIVAL_NEW_SIGN;
    }
}
