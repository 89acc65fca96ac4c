namespace BELVOLOR
{
    /// <summary>
    /// Bridge to the AXE channel SDK of the device builds. No such SDK is here: a login logs nobody
    /// in and a payment is never completed, so neither calls back.
    /// </summary>
    public static class AXESDKBrige
    {
        public static string GetChannel()
        {
            return "10000";
        }

        public static void Login()
        {
        }

        public static void Logout()
        {
        }

        public static bool IsSupportExit()
        {
            return false;
        }

        public static void ExitApp()
        {
            UnityEngine.Application.Quit();
        }

        public static void Pay(string orderJson)
        {
        }

        public static void CreateRole(string roleInfo)
        {
        }

        public static void EnterGame(string roleInfo)
        {
        }

        public static void UpgradeRole(string roleInfo)
        {
        }
    }
}
