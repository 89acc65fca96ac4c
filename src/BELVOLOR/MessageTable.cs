namespace BELVOLOR
{
    /// <summary>
    /// Channel names of MMMessageSystem that UIMenuWindow casts on.
    /// </summary>
    public static class MessageTable
    {
        public const string UI2Battle = "UI2Battle";
        public const string Tutorial = "Tutorial";
    }
}
