/*
 * Owns the battle server's lifetime. Initialize limits logging to the server channel, loads battle
 * data through BattleServerConfig, then opens a TcpServer on the address and port from
 * GameSettings. Update must be called regularly from the main loop: it runs the network messages
 * queued in MessageHandler and pumps the test client when one exists. Close shuts down both the
 * server and the test client.
 */
using BELVOLOR;
using Gamelogic;
using MMLib;
using System.Threading;
using UnityEngine;
namespace BELVOLOR.BattleServer
{
    public class BattleServerManager
    {
        private TcpServer _server;

        private TestClient _client;

        public void Initialize()
        {
            MMSingleton<MMLogger>.Instance.DisableAllChannel();
            MMSingleton<MMLogger>.Instance.EnableChannel(MMLogger.LOGCHANNEL.LOG_SERVER, true);
            HUSingleton<BattleServerConfig>.Instance.Initialize();
            MMLogger.LogServer("等待服务器开启");
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                this._server = new TcpServer(GameSettings.GetInstance().URL_BattleServer_Port, GameSettings.GetInstance().URL_BattleServer);
            }
            else
            {
                this._server = new TcpServer(GameSettings.GetInstance().URL_BattleServer_Port, GameSettings.GetInstance().URL_BattleServer);
            }
            this._server.Start();
        }

        /// <summary>
        /// Creates and starts a server only when none exists, so calling this after Initialize just
        /// logs an error.
        /// </summary>
        public void StartServer(int port, string ip)
        {
            if (this._server == null)
            {
                this._server = new TcpServer(port, ip);
                this._server.Start();
            }
            else
            {
                MMLogger.LogError("服务器已经开启，请勿重复开启");
            }
        }

        public void Update()
        {
            MessageHandler.Update();
            if (this._client != null)
            {
                this._client.Update();
            }
        }

        public void Close()
        {
            if (this._server != null)
            {
                this._server.Close();
            }
            if (this._client != null)
            {
                this._client.Close();
            }
            MMLogger.LogServer("服务器管理器关闭");
        }

        private void FightDemo()
        {
            HUSingleton<ConfigManager>.Instance.Initialize();
            // NotifyBattleServerBegin runs here on a new thread with null arguments, outside the
            // MessageHandler queue.
            new Thread(new ThreadStart(BattleServerManager.ThreadProcFight)).Start();
        }

        private static void ThreadProcFight()
        {
            HUSingleton<ServerModeManager>.Instance.NotifyBattleServerBegin(null);
        }
    }
}
