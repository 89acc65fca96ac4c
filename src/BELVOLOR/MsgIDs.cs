/*
 * Names the guild tech window's replies. GUILD_CS2GS_NoQualify is the KICKED_FROM_GUILD entry
 * rather than a tech entry.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UIGuildTechWindow handles, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class MsgIDs
    {
        public const int GUILD_CS2GS_Tech = (int)CS_Logic2UI.MsgId.NEW_GUILD_TECH_DATA;
        public const int GUILD_CS2GS_TechForce = (int)CS_Logic2UI.MsgId.RESET_TECH_LINE_DATA;
        public const int GUILD_CS2GS_TechResetConfirmInfo = (int)CS_Logic2UI.MsgId.GET_TECH_COST_DATA;
        public const int GUILD_CS2GS_NoQualify = (int)CS_Logic2UI.MsgId.KICKED_FROM_GUILD;
    }
}
