/*
 * A local test client for the battle server. ConnectToServer opens a NetworkSystem connection to
 * the address and port in GameSettings and logs connection events. Update pumps the connection
 * and, when the S key is pressed, sends a battle request with message id 26002 and user id 10000.
 * HandleMessage logs the winner and room of a 126002 reply and ignores other ids.
 */
using BELVOLOR;
using Gamelogic;
using MMLib;
using MMLib.Network;
using System;
using UnityEngine;
namespace BELVOLOR.BattleServer
{
    public class TestClient
    {
        private NetworkSystem _client;

        public void ConnectToServer()
        {
            MMLogger.LogServer("尝试连接");
            this._client = new NetworkSystem();
            this._client.Init(GameSettings.GetInstance().URL_BattleServer, GameSettings.GetInstance().URL_BattleServer_Port);
            this._client.OnConnected += delegate (object sender, EventArgs args)
            {
                MMLogger.LogServer("连接成功");
            };
            this._client.OnDisconnected += delegate (object sender, DisconnectEventArgs args)
            {
                MMLogger.LogServer("连接失败");
            };
            this._client.OnMessage += new NetMsgHandler(this.HandleMessage);
            this._client.Connect();
        }

        public void Update()
        {
            if (this._client != null)
            {
                this._client.Update();
            }
            if (Input.GetKeyDown(KeyCode.S))
            {
                this.TestSendBattleReq();
            }
        }

        public void Close()
        {
            if (this._client != null)
            {
                this._client.Close();
            }
        }

        public void TestSendBattleReq()
        {
            // Does nothing before ConnectToServer has created the connection.
            if (this._client != null)
            {
                // Only UserId is set, so the hero lists stay empty and the server builds empty
                // team arrays.
                ReqSendBattleData reqSendBattleData = new ReqSendBattleData();
                reqSendBattleData.UserId = 10000L;
                this._client.SendMsg(26002, reqSendBattleData);
            }
        }

        private void HandleMessage(int msgId, byte[] data)
        {
            if (msgId == 126002)
            {
                ResSendBattleData resSendBattleData = ResSendBattleData.Parser.ParseFrom(data);
                MMLogger.LogServer(string.Format("[收到返回的战斗结果]BattleId = {0}, IsAWin = {1}, RoomId = {2}", resSendBattleData.UserId.ToString(), resSendBattleData.AIsWin.ToString(), resSendBattleData.RoomID.ToString()));
            }
        }
    }
}
