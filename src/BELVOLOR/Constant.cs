namespace BELVOLOR
{
    /// <summary>
    /// Channel names of MMMessageSystem.
    /// </summary>
    public static class Constant
    {
        public const string UIToUI_Refresh = "UI2UI";
        public const string Logic2UIToUI_Refresh = "Logic2UI";
        public const string Tuto_SendMessage = "Tutorial";
    }
}
