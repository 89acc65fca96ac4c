namespace MMLib
{
    /// <summary>
    /// Message group names of MMMessageSystem.
    /// </summary>
    public static class Constants
    {
        public const string UI2UI = MMMessageSystem.UI2UI;
    }
}
