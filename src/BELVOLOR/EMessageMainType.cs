namespace BELVOLOR
{
    /// <summary>
    /// Channel names of MMMessageSystem; ToString() gives the name.
    /// </summary>
    public enum EMessageMainType
    {
        UI2UI,
        Logic2UI,
    }
}
