namespace BELVOLOR
{
    /// <summary>
    /// Channel names of MMMessageSystem.
    /// </summary>
    public static class EUILogic
    {
        public const string NewLogic2UI = "NewLogic2UI";
    }
}
