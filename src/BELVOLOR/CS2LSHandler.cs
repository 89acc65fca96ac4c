/*
 * Builds three Login requests and sends each to the login server through
 * NetworkManager.SendMsgToLS with FORCE_WAITING. RequestDistrictList logs in to a district with
 * the SDK user name, channel, device details, app version and language, then stores the user name
 * on GS2CSHandler.BlackBoard. RequestServerList and RequestServerChange both read User.Me.UserId,
 * so User.Me must be set before either is called.
 */
using UnityEngine;
using UnityEngine.UI;
using BELVOLOR;
using MMLib;
using System;

namespace BELVOLOR
{
    public class CS2LSHandler
    {
        /// <summary>
        /// Login server request ids, from Login.MsgId.
        /// </summary>
        enum MsgID
        {
            DQPBID_LOGIN_C2LS_DISTRICT_LOGIN = (int)Login.MsgId.EMsgToLsfromCsAndloginDistrict,
            DQPBID_LOGIN_C2LS_ALL_DISTRICT_INFO = (int)Login.MsgId.EMsgToLsfromCsAnddistrictList,
            DQPBID_LOGIN_C2LS_SWITCH_DISTRICT = (int)Login.MsgId.EMsgToLsfromCsAndswitchDistrict,
        }

        private const int DeviceOsLimit = 32;

        public static void RequestDistrictList(string sdkUserName)
        {
            // Keeps only the text before the first '/', so "A/B/C" gives "A"; a value with no '/'
            // is kept whole.
            string os = SystemInfo.operatingSystem.Split('/')[0];
            // Only values longer than 32 characters are shortened; a 40-character value becomes
            // its first 31 characters.
            if (os.Length > DeviceOsLimit)
            {
                os = os.Substring(0, 31);
            }
            // With the DH SDK, CheckType is 1 and CheckStr carries DHLoginInfo; any other SDK
            // sends 0 and an empty string.
            Login.ReqLoginDistrict msg = new Login.ReqLoginDistrict
            {
                SdkUserName = sdkUserName,
                PlatformName = "android",
                LoginType = MMSDKManager.Instance.ChannelID_INT,
                Equipment = SystemInfo.deviceUniqueIdentifier,
                DeviceType = SystemInfo.deviceModel,
                DeviceOs = os,
                VersionCode = UpdateManager.Instance.AppVersion,
                LanguageType = (int)LocalizationHelper.Instance.CurLanguage,
                CheckType = MMSDKManager.Instance.CurrentSDKType == MMSDKManager.SDKType.DHSDK ? 1 : 0,
                CheckStr = MMSDKManager.Instance.CurrentSDKType == MMSDKManager.SDKType.DHSDK ? MMSDKManager.Instance.DHLoginInfo : string.Empty
            };
            NetworkManager.Instance.SendMsgToLS((int)MsgID.DQPBID_LOGIN_C2LS_DISTRICT_LOGIN, msg, NetworkManager.GameMsgWaitType.FORCE_WAITING);

            // Runs after the request is handed to NetworkManager, recording the name under the
            // "SdkUserName" key.
            GS2CSHandler.BlackBoard.WriteInfo("SdkUserName", sdkUserName);
        }

        public static void RequestServerList()
        {
            Debug.Log("请求服务器列表");

            Login.ReqDistrictList msgReqServerList = new Login.ReqDistrictList();
            msgReqServerList.UserID = User.Me.UserId;

            NetworkManager.Instance.SendMsgToLS((int)MsgID.DQPBID_LOGIN_C2LS_ALL_DISTRICT_INFO, msgReqServerList, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void RequestServerChange(int districtId)
        {
            Debug.Log("服务器更改请求");
            Login.ReqSwitchDistrict reqChange = new Login.ReqSwitchDistrict();
            reqChange.DistrictID = districtId;
            // long.Parse throws if UserId is not a numeric string, whereas RequestServerList
            // passes UserId without parsing.
            reqChange.UserID = long.Parse(User.Me.UserId);
            reqChange.LanguageType = (int)LocalizationHelper.Instance.CurLanguage;
            NetworkManager.Instance.SendMsgToLS((int)MsgID.DQPBID_LOGIN_C2LS_SWITCH_DISTRICT, reqChange, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
    }
}
