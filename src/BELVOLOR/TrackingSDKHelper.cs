/*
 * Singleton entry point for third-party tracking events (login, logout, registration, purchase,
 * role and custom events), each taking one parameter string. Every method body here is empty, so
 * calls record nothing.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 第三方数据统计接口。
    /// </summary>
    public class TrackingSDKHelper : HUSingleton<TrackingSDKHelper>
    {
        public void Login(string strParams)
        {
        }

        public void Logout(string strParams)
        {
        }


        public void Register(string strParams)
        {
        }

        public void IAP(string strParams)
        {
        }

        public void EnterGame(string strParams)
        {
        }

        public void CreateRole(string strParams)
        {
        }

        public void UpgradeRole(string strParams)
        {
        }

        public void ExitRole(string strParams)
        {
        }

        public void SetEvent(string strParams)
        {
        }
    }
}
