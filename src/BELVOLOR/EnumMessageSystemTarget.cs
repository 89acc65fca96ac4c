/*
 * These strings equal the names in Constant, EMMModuleUI and ChannelNameDefinition's ToString(),
 * so any of them selects the same channel.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Channel names of MMMessageSystem.
    /// </summary>
    public static class EnumMessageSystemTarget
    {
        public const string UI2UI = "UI2UI";
        public const string Logic2UI = "Logic2UI";
        public const string UI2Battle = "UI2Battle";
        public const string Battle2UI = "Battle2UI";
    }
}
