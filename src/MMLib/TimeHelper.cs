using System;

namespace MMLib
{
    /// <summary>
    /// Conversions between local DateTime values and Unix time (seconds since 1970-01-01 UTC).
    /// </summary>
    public static class TimeHelper
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// A DateTime of unspecified kind counts as local time.
        /// </summary>
        public static long DateTimeToUnixTimeStamp(DateTime time)
        {
            return (long)(time.ToUniversalTime() - UnixEpoch).TotalSeconds;
        }

        /// <summary>
        /// Unix time in milliseconds.
        /// </summary>
        public static long DateTimeToTimeStamp(DateTime time)
        {
            return (long)(time.ToUniversalTime() - UnixEpoch).TotalMilliseconds;
        }

        public static DateTime UnixTimeStampToDateTime(long timeStamp)
        {
            return UnixEpoch.AddSeconds(timeStamp).ToLocalTime();
        }
    }
}
