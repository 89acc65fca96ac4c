namespace BELVOLOR
{
    /// <summary>
    /// Seconds in a day, an hour and a minute.
    /// </summary>
    public static class ExtentionDef
    {
        public const int DAY_SECOND = 86400;
        public const int HOUR_SECOND = 3600;
        public const int MINUTE_SECOND = 60;
    }
}
