namespace BELVOLOR
{
    /// <summary>
    /// Channel names of MMMessageSystem; ToString() gives the name.
    /// </summary>
    public enum ChannelNameDefinition
    {
        UI2UI,
        Logic2UI,
        UI2Battle,
        Battle2UI,
    }
}
