/*
 * Forwards player analytics events to TapDB or TalkingData and to one of two publisher-specific
 * helpers. These events cover registration, user, level, server, stage, tutorial, purchase and
 * store-rating events. Every method that does work, except StoreRate, first checks that the game
 * runs on Android or iOS, so other platforms send nothing. The package id from the version config
 * picks the helper: DataLogHelper_FW when its bit is set, otherwise DataLogHelper_DH when its bit
 * is set, and neither when both bits are clear. Most methods also call TapDB or TalkingData
 * directly, and those calls do not depend on the package bits.
 */
using MMLib;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class DataLogManager : HUSingleton<DataLogManager>
    {
        /// <summary>
        /// Shared parameter map for TalkingData events that carry no extra fields; nothing here
        /// ever adds to it, so one instance serves every call.
        /// </summary>
        private Dictionary<string, object> _emptyDic = new Dictionary<string, object>();

        /// <summary>
        /// Read from the version config on each access rather than cached, so every event uses the
        /// package id current at that moment.
        /// </summary>
        public int PackageId { get { return GameConfig.VersionConfig.PackageId; } }

        /// <summary>
        /// Registration goes only to a publisher helper; there is no direct TapDB or TalkingData
        /// call here.
        /// </summary>
        public void Register(string userId)
        {
            // On any other platform, including the editor, the call does nothing.
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // If both publisher bits are set, qualatro takes priority, and the selmebex branch
                // is skipped.
                if (PackageId.ContainsBit((int)DataLogHelper.PackgeId.丰玩))
                {
                    DataLogHelper_FW.Register(userId);
                }
                else if (PackageId.ContainsBit((int)DataLogHelper.PackgeId.电魂))
                {
                    DataLogHelper_DH.Register(userId);
                }
            }
        }
        
        public void SetUser(string userId, string userName)
        {
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // TapDB gets the SDK user id from MMSDKManager, not the userId parameter, which
                // reaches only the helpers; age is passed as 0 and sex as unknown.
                TapDB.setUser(HUSingleton<MMSDKManager>.Instance.SDKUserID, TGTUserType.TGTTypeRegistered, TGTUserSex.TGTSexUnknown, 0, userName);
                if (PackageId.ContainsBit((int)DataLogHelper.PackgeId.丰玩))
                {
                    DataLogHelper_FW.SetUser(userId, userName);
                }
                else if (PackageId.ContainsBit((int)DataLogHelper.PackgeId.电魂))
                {
                    DataLogHelper_DH.SetUser(userId, userName);
                }
            }
        }


        public void SetLevel(int lastLevel, int level)
        {
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // TapDB receives only the new level; the previous level is passed only to the
                // helpers.
                TapDB.setLevel(level);
                if (PackageId.ContainsBit((int)DataLogHelper.PackgeId.丰玩))
                {
                    DataLogHelper_FW.SetLevel(lastLevel, level);
                }
                else if (PackageId.ContainsBit((int)DataLogHelper.PackgeId.电魂))
                {
                    DataLogHelper_DH.SetLevel(lastLevel, level);
                }
            }
        }

        /// <summary>
        /// Server, stage and tutorial-start events go only to qualatro among the publishers. 电魂
        /// does not receive them.
        /// </summary>
        public void SetServer(string serverId)
        {
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // The server id reaches TapDB on every mobile package, whatever its publisher
                // bits.
                TapDB.setServer(serverId);
                if (PackageId.ContainsBit((int)DataLogHelper.PackgeId.丰玩))
                {
                    DataLogHelper_FW.SetServer(serverId);
                }
            }
        }

        public void BeginStage(string stageName)
        {
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // The stage name is the TalkingData mission key that PassStage and FailStage later
                // close with OnCompleted or OnFailed, so the same string has to be used across the
                // three calls.
                TDGAMission.OnBegin(stageName);
                if (PackageId.ContainsBit((int)DataLogHelper.PackgeId.丰玩))
                {
                    DataLogHelper_FW.BeginStage(stageName);
                }
            }
        }
        

        public void PassStage(string stageName)
        {
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                TDGAMission.OnCompleted(stageName);
                if (PackageId.ContainsBit((int)DataLogHelper.PackgeId.丰玩))
                {
                    DataLogHelper_FW.PassStage(stageName);
                }
            }
        }

        public void FailStage(string stageName)
        {
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // The failure reason is always the fixed text "defeated"; no cause is passed in by
                // callers.
                TDGAMission.OnFailed(stageName, "defeated");
                if (PackageId.ContainsBit((int)DataLogHelper.PackgeId.丰玩))
                {
                    DataLogHelper_FW.FailStage(stageName);
                }
            }
        }

        public void FinishTuto(string tutoId, bool isLast = false)
        {
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // The event name is "Tutorial" followed by the id, so id "3" gives "Tutorial3";
                // isLast only reaches the helpers.
                TalkingDataGA.OnEvent("Tutorial" + tutoId, _emptyDic);
                if (PackageId.ContainsBit((int)DataLogHelper.PackgeId.丰玩))
                {
                    DataLogHelper_FW.FinishTuto(tutoId, isLast);
                }
                else if (PackageId.ContainsBit((int)DataLogHelper.PackgeId.电魂))
                {
                    DataLogHelper_DH.FinishTuto(tutoId, isLast);
                }
            }
        }

        /// <summary>
        /// Empty: cancelled purchases are not reported anywhere.
        /// </summary>
        public void PurchaseCancel()
        {
        }

        public void PurchaseSuccess(SDKOrderInfoStruct orderInfo)
        {
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // The TalkingData event carries no order details; the order info goes only to the
                // matching helper.
                TalkingDataGA.OnEvent("Pay_Success", _emptyDic);
                if (PackageId.ContainsBit((int)DataLogHelper.PackgeId.丰玩))
                {
                    DataLogHelper_FW.PurchaseSuccess(orderInfo);
                }
                else if (PackageId.ContainsBit((int)DataLogHelper.PackgeId.电魂))
                {
                    DataLogHelper_DH.PurchaseSuccess(orderInfo);
                }
            }
        }

        /// <summary>
        /// Store rating is forwarded only when the package carries the selmebex bit without the
        /// qualatro bit, and there is no platform check here.
        /// </summary>
        public void StoreRate()
        {
            if (!PackageId.ContainsBit((int)DataLogHelper.PackgeId.丰玩) && PackageId.ContainsBit((int)DataLogHelper.PackgeId.电魂))
            {
                DataLogHelper_DH.StoreRate();
            }
        }

        /// <summary>
        /// Empty: page entries are not reported.
        /// </summary>
        public void EnterPage(string pageName)
        {
        }
    }
}
