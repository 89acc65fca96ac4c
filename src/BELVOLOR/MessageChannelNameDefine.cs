namespace BELVOLOR
{
    /// <summary>
    /// Channel names of MMMessageSystem that UIHeroChangeWindow listens on.
    /// </summary>
    public static class MessageChannelNameDefine
    {
        public const string UI2UI = "UI2UI";
        public const string Logic2UI = "Logic2UI";
    }
}
