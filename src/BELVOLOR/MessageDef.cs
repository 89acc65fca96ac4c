/*
 * Names the altar window's two break-down results and its shop refresh; HERO_BREAK_DOWN and
 * EQUIP_BREAK_DOWN are also the bag's ADD_FRAG_MSG and RESOLVE_SUCCESS_MSG.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UIAltarWindow handles, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class MessageDef
    {
        public const int MESSAGE_RESHEROBREAKDOWM = (int)CS_Logic2UI.MsgId.HERO_BREAK_DOWN;
        public const int MESSAGE_RESEQUIPBREAKDOWN = (int)CS_Logic2UI.MsgId.EQUIP_BREAK_DOWN;
        public const int MESSAGE_RESSTOREDATA = (int)CS_Logic2UI.MsgId.REFRESH_ALTAR_SHOP_DATA;
    }
}
