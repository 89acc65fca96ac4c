namespace MMLib.UI
{
    /// <summary>
    /// Channel names of MMMessageSystem.
    /// </summary>
    public static class EMMMessageType
    {
        public const string UI2UI = "UI2UI";
        public const string Logic2UI = "Logic2UI";
    }
}
