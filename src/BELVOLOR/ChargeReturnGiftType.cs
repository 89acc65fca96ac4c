namespace LS2CS
{
    /// <summary>
    /// Gift type of a charge-return request (ReqOtherGiftRedeem.GiftType).
    /// </summary>
    public enum ChargeReturnGiftType
    {
        Piece = 1,
    }
}
