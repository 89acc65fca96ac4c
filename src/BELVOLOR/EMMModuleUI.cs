namespace BELVOLOR
{
    /// <summary>
    /// Channel names of MMMessageSystem.
    /// </summary>
    public static class EMMModuleUI
    {
        public const string UI2UI = "UI2UI";
        public const string Logic2UI = "Logic2UI";
    }
}
