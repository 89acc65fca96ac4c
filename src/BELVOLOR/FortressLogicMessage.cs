namespace BELVOLOR
{
    /// <summary>
    /// Fortress_L2U ids UIFortressShopPopup handles, from CSMsg_Fortress_L2U.MsgId.
    /// </summary>
    public static class FortressLogicMessage
    {
        public const int LM_OnBuyGood = (int)CSMsg_Fortress_L2U.MsgId.STORE_PURCHASE;
        public const int LM_OnUseFortressItem = (int)CSMsg_Fortress_L2U.MsgId.USE_ITEM_SUCCESS;
    }
}
