namespace BELVOLOR
{
    /// <summary>
    /// The login channel kinds under the names the login window uses, as values of
    /// MMSDKManager.SDKType.
    /// </summary>
    public static class SDKManager
    {
        public static class SDKType
        {
            /// <summary>
            /// The common channel, which logs in through the community login popup: the build without a
            /// channel SDK (MMSDKManager.Initialize sets None off Android and iOS).
            /// </summary>
            public const MMSDKManager.SDKType Normal = MMSDKManager.SDKType.None;
        }
    }
}
