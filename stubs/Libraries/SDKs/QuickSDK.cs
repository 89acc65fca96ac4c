// Stand-in for the QuickSDK channel SDK (namespace quicksdk): it logs nobody in and reports no payment; every call does nothing.
using System;
using UnityEngine;

namespace quicksdk
{
    public class ErrorMsg
    {
        public string errMsg;
    }

    public class UserInfo
    {
        public string uid;
        public string userName;
        public string token;
        public string errMsg;
    }

    public class PayResult
    {
    }

    public class GameRoleInfo
    {
        public string serverID;
        public string serverName;
        public string gameRoleName;
        public string gameRoleID;
        public string gameRoleBalance;
        public string vipLevel;
        public string gameRoleLevel;
        public string partyName;
        public string roleCreateTime;
        public string partyId;
        public string gameRoleGender;
        public string gameRolePower;
        public string partyRoleId;
        public string partyRoleName;
        public string professionId;
        public string profession;
        public string friendlist;
    }

    /// <summary>The component that receives the SDK's answers; the stand-in never calls any of them.</summary>
    public class QuickSDKListener : MonoBehaviour
    {
        public Action OnInitSuccess;
        public Action<ErrorMsg> OnInitFailed;
        public Action<UserInfo> OnLoginSuccess;
        public Action<UserInfo> OnSwitchAccountSuccess;
        public Action<ErrorMsg> OnLoginFailed;
        public Action OnLogoutSuccess;
        public Action<PayResult> OnPaySuccess;
        public Action<PayResult> OnPayFailed;
        public Action<PayResult> OnPayCancel;
        public Action OnExitSuccess;
    }

    public class QuickSDK
    {
        private static readonly QuickSDK s_instance = new QuickSDK();

        public static QuickSDK getInstance()
        {
            return s_instance;
        }

        public void setListener(QuickSDKListener listener)
        {
        }

        /// <summary>
        /// Does nothing, so no login answer ever reaches a listener; the real SDK reports the
        /// outcome through the listener given to setListener.
        /// </summary>
        public void login()
        {
        }

        public void logout()
        {
        }

        /// <summary>
        /// Always false in this stub; the real SDK answers for the current channel.
        /// </summary>
        public bool isChannelHasExitDialog()
        {
            return false;
        }

        public void exit()
        {
        }

        public void exitGame()
        {
        }

        public void createRole(GameRoleInfo info)
        {
        }

        public void enterGame(GameRoleInfo info)
        {
        }

        public void updateRole(GameRoleInfo info)
        {
        }
    }
}
