/*
 * Drives the client's NetworkManager over loopback TCP. One test runs the whole login through the
 * Server assembly's login and game handlers. The other accepts one connection and closes it at
 * once. Both tests point GameSettings at their listener's port and undo every change in finally,
 * because NetworkManager, GameSettings, User.Me and the handler blackboards are process-wide and
 * shared with the other tests. Pump steps frames and NetworkManager.Update on the test thread, so
 * the client's callbacks run there and every wait ends within 10 s.
 */
extern alias StandInServer;

using System;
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
using PlayerData = StandInServer::Server.PlayerData;
using Servers = StandInServer::Server.Servers;

namespace Game.Tests
{
    // The client's NetworkManager logs in against the stand-in login and game servers.
    public class NetworkTests
    {
        [Fact]
        public void LoginGetsTheDistrictThenResLoginFromTheGameServer()
        {
            // Fresh engine loop and loaded configuration, which the message handlers need before
            // any answer arrives.
            EngineLoop.Reset();
            HUSingleton<ResourceValidator>.Instance.Intialize();
            Assert.True(HUSingleton<ConfigManager>.Instance.Initialize());

            var data = new PlayerData(Path.Combine(TestEnvironment.Root, "stubs/Server/data/player.json"));
            var servers = new Servers(data, null);
            // Port 0 lets the OS pick a free port. The real port is read back from LocalEndpoint
            // for the client's settings and for GameAddress.
            TcpListener login = Link.Listen("LS", "127.0.0.1", 0, servers.HandleLogin);
            TcpListener game = Link.Listen("GS", "127.0.0.1", 0, servers.HandleGame);
            // GameAddress is what the login side returns as the district's MyCurUrl, checked
            // below.
            servers.GameAddress = "127.0.0.1:" + ((IPEndPoint)game.LocalEndpoint).Port;
            GameSettings settings = GameSettings.GetInstance();
            // Kept so finally can put the shared setting back for later tests.
            int settingsPort = settings.URL_LoginServer_Port;
            settings.URL_LoginServer_Port = ((IPEndPoint)login.LocalEndpoint).Port;
            User me = User.Me;
            User.Me = new User();
            NetworkManager network = MMSingleton<NetworkManager>.Instance;
            try
            {
                // The handlers GameMain.InitNetworkManager installs; the login window asks for the district once connected.
                network.OnLSConnected = () => CS2LSHandler.RequestDistrictList("tester");
                network.OnLSMessageReceived = LS2CSHandler.HandleMsgFromLS2CS;
                network.OnGSConnected = CS2GSHandler.RequestLogin;
                network.OnGSMessageReceived = GS2CSHandler.HandleMsgFromGS2CS;

                network.ConnectToLoginServer();
                // Waits until the login-server handler has stored the district answer on its
                // blackboard.
                Pump(() => LS2CSHandler.BlackBoard.GetInfo<Login.ResLoginDistrict>("DistrictInfo", null) != null);
                var district = LS2CSHandler.BlackBoard.GetInfo<Login.ResLoginDistrict>("DistrictInfo", null);
                Assert.Equal(servers.GameAddress, district.MyCurUrl);
                // The test expects the login-server link to be gone once the district has arrived.
                Assert.Null(network.LoginServerNetwork);

                // The Start button.
                GameMain.ConnectToCacheGS();
                // ChatIDTagArray on the game-server blackboard marks that the login answer has
                // been handled.
                Pump(() => GS2CSHandler.BlackBoard.GetInfo<int[]>("ChatIDTagArray", null) != null);
                // ReqLogin carried the district's user id; the stand-in copies it onto ResLogin.
                Assert.Equal(district.UserID.ToString(), User.Me.UserId);
                Assert.NotEmpty(User.Me.MyHeroList);
            }
            finally
            {
                // Callbacks are cleared and blackboards emptied, so a later test neither runs
                // these handlers nor finds a stale DistrictInfo that would end its Pump at once.
                network.Close();
                network.OnLSConnected = null;
                network.OnLSMessageReceived = null;
                network.OnGSConnected = null;
                network.OnGSMessageReceived = null;
                login.Stop();
                game.Stop();
                settings.URL_LoginServer_Port = settingsPort;
                LS2CSHandler.BlackBoard.Clear();
                GS2CSHandler.BlackBoard.Clear();
                User.Me = me;
            }
        }

        // A login server that closes the link: the client reports the disconnect on its own loop.
        [Fact]
        public void ServerClosingTheLinkIsReportedAsADisconnect()
        {
            EngineLoop.Reset();
            var login = new TcpListener(IPAddress.Loopback, 0);
            login.Start();
            GameSettings settings = GameSettings.GetInstance();
            int settingsPort = settings.URL_LoginServer_Port;
            settings.URL_LoginServer_Port = ((IPEndPoint)login.LocalEndpoint).Port;
            NetworkManager network = MMSingleton<NetworkManager>.Instance;
            Thread reported = null;
            try
            {
                // Records which thread ran the disconnect callback.
                network.OnLSDisConnected = args => reported = Thread.CurrentThread;
                network.ConnectToLoginServer();
                // Accepts the client's connection and closes it straight away, so the client sees
                // the server end the link.
                login.AcceptTcpClient().Close();
                Pump(() => reported != null);
                // The callback ran inside Pump's frame or Update on the test thread, not on a
                // socket thread.
                Assert.Same(Thread.CurrentThread, reported);
            }
            finally
            {
                network.Close();
                network.OnLSDisConnected = null;
                login.Stop();
                settings.URL_LoginServer_Port = settingsPort;
            }
        }

        // Runs frames and the network, as GameMain.Update does, until the condition holds (at most 10 s).
        private static void Pump(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                // Checked before each step, so a condition already true returns without stepping,
                // and a stuck wait fails after 10 s.
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(10), "no answer within 10 s");
                Thread.Sleep(10);
                // 0.01 s of game time per frame, matching the 10 ms sleep.
                EngineLoop.Frame(0.01f);
                MMSingleton<NetworkManager>.Instance.Update();
            }
        }
    }
}
