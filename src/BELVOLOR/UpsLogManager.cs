/*
 * Reports a failed server connection with an HTTP GET through BestHTTP, whose query carries
 * comma-separated details about the device, the user and the target server. Helpers describe the
 * device's network reachability and split the district's current URL into IP and port.
 */
namespace BELVOLOR
{
    using BestHTTP;
    using Login;
    using MMLib;
    using System;
    using System.Text;
    using UnityEngine;

    public class UpsLogManager : HUSingleton<UpsLogManager>
    {
        public void DelayReport(PingInfo pingGoogle, PingInfo pingServer)
        {
        }

        public void OnGSDisconnect()
        {
        }

        public void OnUserDisconnect(bool kickOut = false)
        {
        }

        private void OnServerConnectFail(string ip, int port, int serverType)
        {
            // Fields are appended in a fixed order, separated by commas: device IP, server time as
            // a DateTime, user id, target ip, port, server type and network description. No
            // callback is attached, so the outcome is not observed here.
            StringBuilder builder = new StringBuilder("report.example/connectSeverfail?appid=YOUR_APP_ID&data=");
            builder.Append(UnityEngine.Network.player.ipAddress);
            builder.Append(",");
            builder.Append(MMLib.TimeHelper.UnixTimeStampToDateTime(HUSingleton<ScheduleManager>.Instance.ServerTime));
            builder.Append(",");
            builder.Append(User.Me.UserId);
            builder.Append(",");
            builder.Append(ip);
            builder.Append(",");
            builder.Append(port);
            builder.Append(",");
            builder.Append(serverType);
            builder.Append(",");
            builder.Append(this.GetLocalNetworkDescription());
            HTTPRequest request = new HTTPRequest(new Uri(builder.ToString())) {
                MethodType = HTTPMethods.Get
            };
            request.Send();
        }

        private string GetLocalNetworkDescription()
        {
            if (UnityEngine.Application.internetReachability == NetworkReachability.NotReachable)
            {
                return "No network";
            }
            // Any reachable state other than carrier data is reported as "Wifi".
            return ((UnityEngine.Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) ? "2G/3G/4G" : "Wifi");
        }

        private void GetIpAndPort(out string ip, out int port)
        {
            // MyCurUrl is expected in host:port form. The part before the first colon becomes ip,
            // and the second part is parsed with ToInt.
            string[] strArray = LS2CSHandler.BlackBoard.GetInfo<ResLoginDistrict>("DistrictInfo", null).MyCurUrl.Split(new char[] { ':' });
            ip = strArray[0];
            port = strArray[1].ToInt();
        }
    }
}
