extern alias StandInServer;

using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BELVOLOR;
using MMLib;
using UnityEngine;
using Xunit;
using Link = StandInServer::Server.Link;
using VerifyServer = StandInServer::Server.VerifyServer;

namespace Game.Tests
{
    // J-START-VERIFY: the verify start (GameMain.StartGameOnVerifyMode) runs the battle the stand-in verify
    // server sends and answers its winner.
    public class VerifyTests
    {
        [Fact]
        public void VerifyModeRunsTheServersBattleAndAnswersTheWinner()
        {
            var verify = new VerifyServer(VerifyServer.ReadBattle(Path.Combine(TestEnvironment.Root, "stubs/Server/data/verify.json")));
            // Port 0 lets the operating system pick a free port, so the real port is read back
            // from the listener's endpoint.
            TcpListener listener = Link.Listen("VS", "127.0.0.1", 0, verify.HandleFrame, verify.HandleConnected);
            GameSettings settings = GameSettings.GetInstance();
            int settingsPort = settings.URL_VerifyServer_Port;
            settings.URL_VerifyServer_Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            EngineLoop.Reset();
            try
            {
                new GameObject("VerifyMain").AddComponent<VerifyMain>();
                var clock = Stopwatch.StartNew();
                while (verify.LastResult == null)
                {
                    // A wall-clock limit makes the test fail instead of hanging if no result ever
                    // arrives.
                    Assert.True(clock.Elapsed.TotalSeconds < 10, "no result within 10 s");
                    EngineLoop.Frame(1f / 30f);
                    Thread.Sleep(5);
                }
            }
            finally
            {
                EngineLoop.Quit();
                EngineLoop.Reset();
                HUSingleton<ServerModeManager>.Instance.Terminate();
                listener.Stop();
                // GameSettings is a shared instance, so the original port is put back for other
                // tests.
                settings.URL_VerifyServer_Port = settingsPort;
            }
            // The data file's battle is TableBattle.Request(1, 7): team A wins, as in BattleTests.
            Assert.Equal(1, verify.LastResult.UserId);
            Assert.True(verify.LastResult.AIsWin);
            Assert.Equal(2, verify.LastResult.RoomID);
        }
    }
}
