using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// Bridge to the DH channel SDK of the device builds. No such SDK is here: a login logs nobody
    /// in, so there is no guest account either.
    /// </summary>
    public static class DHSDKBrige
    {
        public static bool IsGuest
        {
            get { return false; }
        }

        public static void Initialize()
        {
        }

        public static void Login()
        {
        }

        public static void Logout()
        {
        }

        public static void Bind()
        {
        }

        public static void ShowFAQS(Dictionary<string, string> roleInfo)
        {
        }
    }
}
