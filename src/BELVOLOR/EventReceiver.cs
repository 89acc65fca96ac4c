namespace BELVOLOR
{
    /// <summary>
    /// Channel names of MMMessageSystem that User casts on.
    /// </summary>
    public static class EventReceiver
    {
        public const string Logic2UI = "Logic2UI";
        public const string UI2Battle = "UI2Battle";
        public const string TextPopup = "TextPopup";
        public const string NewLogic = "NewLogic";
    }
}
