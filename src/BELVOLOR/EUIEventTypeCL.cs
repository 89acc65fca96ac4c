namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UIHeroCapacityPurchasePopup handles, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class EUIEventTypeCL
    {
        public const int 英雄补仓返回 = (int)CS_Logic2UI.MsgId.HERO_CAP_EXTENDED;
    }
}
