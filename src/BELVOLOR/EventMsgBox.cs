namespace BELVOLOR
{
    /// <summary>
    /// Channel names of MMMessageSystem.
    /// </summary>
    public static class EventMsgBox
    {
        public const string UI2UI = "UI2UI";
    }
}
