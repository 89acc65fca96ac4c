namespace BELVOLOR
{
    public static class DataLogHelper
    {
        /// <summary>
        /// Publisher bits of VersionConfig.PackageId: each picks that publisher's analytics helper.
        /// </summary>
        public enum PackgeId
        {
            丰玩 = 1,
            电魂 = 2,
        }
    }
}
