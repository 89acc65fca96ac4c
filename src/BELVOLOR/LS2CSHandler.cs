/*
 * Parses login-server messages by id and reacts to each reply. The district login and district
 * switch replies store the district info, then either close the login popup or reset the game. The
 * district list reply opens a server picker. A failed status shows the server's error text in a
 * short popup. LastReceTime holds the server time of the last list or switch reply, and it is
 * zeroed after the district login reply, which also drops the login-server callbacks and closes
 * that connection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using MMLib;
using Login;
using Google.Protobuf.Collections;

namespace BELVOLOR
{
    public class LS2CSHandler
    {
        /// <summary>
        /// Login server reply ids, from Login.MsgId.
        /// </summary>
        enum ELoginPort
        {
            ReqDistrictInfoBack = (int)Login.MsgId.EMsgToCsfromLsAndloginDistrict,
            GetServerListRsp = (int)Login.MsgId.EMsgToCsfromLsAnddistrictList,
            ChangeServerRsp = (int)Login.MsgId.EMsgToCsfromLsAndswitchDistrict,
        }

        /// <summary>
        /// This is a separate instance from GS2CSHandler.BlackBoard; DistrictInfo is written here.
        /// </summary>
        public static MMBlackBoard BlackBoard = new MMBlackBoard();
        public static long LastReceTime = 0;

        /// <summary>
        /// msgData is parsed with the protobuf parser that matches the id; unknown ids are ignored.
        /// </summary>
        public static void HandleMsgFromLS2CS(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case (int)ELoginPort.ReqDistrictInfoBack:
                    ResLoginDistrict resData = ResLoginDistrict.Parser.ParseFrom(msgData);
                    if (resData.ReqStatus.RcCode == 0)
                    {
                        BlackBoard.WriteInfo("DistrictInfo", resData);
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EMsgType.GetPersonalDistrictData, EMsgTransType.LS2CS.ToString());
                        MMLogger.Log("成功取得个人分区信息");
                        DQWindowManager.Instance.CloseWindow<UISDKLoginPopup>();
                    }
                    else
                    {
                        MMLogger.LogError("获取个人区服信息失败:" + resData.ReqStatus.ErrorInfo);
                        MessageBoxPopupData popupData = new MessageBoxPopupData();
                        popupData.MessageType = MessageBoxType.青灰短提示;
                        popupData.Content = LocalizationHelper.FormatString(resData.ReqStatus.ErrorInfo);
                        DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popupData);
                    }
                    // Whatever the result, both login-server callbacks are nulled before
                    // CloseLSNetwork is called, and LastReceTime returns to 0.
                    MMSingleton<NetworkManager>.Instance.OnLSConnected = null;
                    MMSingleton<NetworkManager>.Instance.OnLSDisConnected = null;
                    MMSingleton<NetworkManager>.Instance.CloseLSNetwork();
                    LastReceTime = 0;
                    break;
                case (int)ELoginPort.GetServerListRsp:
                    Debug.Log("服务器列表接收");
                    EMsgToCsfromLsGetServerList(ResDistrictList.Parser.ParseFrom(msgData));
                    LastReceTime = HUSingleton<ScheduleManager>.Instance.ServerTime;
                    break;
                case (int)ELoginPort.ChangeServerRsp:
                    Debug.Log("切换服务器列表接收");
                    ResLoginDistrict loginDis = ResLoginDistrict.Parser.ParseFrom(msgData);
                    if (loginDis.ReqStatus.RcCode == 0)
                    {
                        BlackBoard.WriteInfo("DistrictInfo", loginDis);
                        MMLogger.Log("成功取得要切换的分区信息    " + loginDis.DistrictID);
                        // On success the new district info replaces DistrictInfo, and then
                        // ResetGame(false) restarts the game.
                        GameMainUnity.Instance.ResetGame(false);
                    }
                    else
                    {
                        MMLogger.LogError("获取切换区服信息失败:" + loginDis.ReqStatus.ErrorInfo);
                        MessageBoxPopupData popupData = new MessageBoxPopupData();
                        popupData.MessageType = MessageBoxType.青灰短提示;
                        popupData.Content = LocalizationHelper.FormatString(loginDis.ReqStatus.ErrorInfo);
                        DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popupData);
                    }
                    // LastReceTime is updated even when the switch fails.
                    LastReceTime = HUSingleton<ScheduleManager>.Instance.ServerTime;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// l2c获取服务器列表
        /// </summary>
        /// <param name="resData"></param>
        private static void EMsgToCsfromLsGetServerList(ResDistrictList resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                var popupData = new UIServerListPopupData();
                var serverInfoList = new List<UIServerInfoItemData>();
                // A server counts as already played when its DistrictID appears in PlayedList. Its
                // index is its position in the reply's district list.
                RepeatedField<int> playedSecerInfo = resData.PlayedList;
                for (int i = 0; i < resData.DistrictInfoList.Count; i++)
                {
                    UIServerInfoItemData data = new UIServerInfoItemData();
                    data.index = i;
                    data.serverId = resData.DistrictInfoList[i].DistrictID;
                    data.serverName = resData.DistrictInfoList[i].DistrictIDName;
                    data.isHadUser = playedSecerInfo.Contains(resData.DistrictInfoList[i].DistrictID);
                    serverInfoList.Add(data);
                }
                popupData.serverInfoList = serverInfoList;
                DQWindowManager.Instance.OpenWindow<UIServerListPopup>(popupData);
            }
        }

        /// <summary>
        /// Any nonzero RcCode shows the localized ErrorInfo in a short popup. The method returns
        /// true only for 0.
        /// </summary>
        public static bool CheckSuccess(ReqStatus status)
        {
            if (status.RcCode != 0)
            {
                MessageBoxPopupData popupData = new MessageBoxPopupData();
                popupData.MessageType = MessageBoxType.青灰短提示;
                popupData.Content = LocalizationHelper.FormatString(status.ErrorInfo);
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popupData);
            }
            return status.RcCode == 0;
        }
    }
}
