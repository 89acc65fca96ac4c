namespace BELVOLOR
{
    /// <summary>
    /// Shared constants of the team popups.
    /// </summary>
    public static class DataDefine
    {
        public const int Default_Invalid_Data = -1;
    }
}
