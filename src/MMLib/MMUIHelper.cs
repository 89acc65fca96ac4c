namespace MMLib
{
    public static class MMUIHelper
    {
        /// <summary>
        /// hh:mm:ss with hours not wrapped at 24, e.g. 3725 gives "01:02:05" and 90000 "25:00:00".
        /// </summary>
        public static string FormatSecDisplay(int totalSec)
        {
            int hour = totalSec / 3600;
            int minute = totalSec / 60 % 60;
            int second = totalSec % 60;
            return string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minute, second);
        }
    }
}
