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
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Link = StandInServer::Server.Link;
using PlayerData = StandInServer::Server.PlayerData;
using Servers = StandInServer::Server.Servers;

namespace Game.Tests
{
    // Issue 12: the friend window shows the server's friends; a request is accepted and the friend joins the list.
    public class FriendTests
    {
        [Fact]
        public void FriendListShowsFriendsAndAcceptAddsOne()
        {
            using (var s = new SocialSession())
            {
                // The castle's friend button: the list answer opens the window.
                CS2GSHandler.ReqGetFriendListPageData();
                s.Pump(() => DQWindowManager.Instance.CheckIsOpen<UIFriendWindow>());
                UIFriendWindow win = DQWindowManager.Instance.GetWindow<UIFriendWindow>();
                Text count = UIUtil.FindComponent<Text>(win.transform, "content/bg/FriendListPage/staticText/friendCountLabel");
                Assert.Equal("2/50", count.text);
                Transform list = UIUtil.FindComponent<Transform>(win.transform, "content/bg/FriendListPage/friendListScroll");
                Assert.Contains("Brisk", SocialSession.Texts(list));
                Assert.Contains("Cobalt", SocialSession.Texts(list));

                // The request tab asks for the requests; accepting the first one adds it to the friends.
                EventSystem.SimulateClick(UIUtil.FindComponent<Transform>(win.transform, "content/bg/topBar/FriendRequestTag").gameObject);
                Transform reqList = UIUtil.FindComponent<Transform>(win.transform, "content/bg/FriendRequestPage/friendRequestScroll");
                s.Pump(() => SocialSession.Texts(reqList).Contains("Dusk"));
                EventSystem.SimulateClick(UIUtil.FindComponent<Transform>(reqList, "Viewport/Content").GetChild(0).Find("acceptButton").gameObject);
                s.Pump(() => !SocialSession.Texts(reqList).Contains("Dusk"));
                EventSystem.SimulateClick(UIUtil.FindComponent<Transform>(win.transform, "content/bg/topBar/FriendListTag").gameObject);
                Assert.Equal("3/50", count.text);
                Assert.Contains("Dusk", SocialSession.Texts(list));
            }
        }
    }

    // Logs in against the in-process stand-in servers with the window manager up, as the menu would be; restores all on Dispose.
    internal sealed class SocialSession : IDisposable
    {
        private readonly TcpListener _login;
        private readonly TcpListener _game;
        private readonly int _settingsPort;
        private readonly User _me;
        private readonly TextWriter _console;
        private readonly StringWriter _log = new StringWriter();

        public SocialSession()
        {
            _console = Console.Out;
            Console.SetOut(new Tee(_console, _log));
            // Windows cached by an earlier test would outlive the reset below with their objects gone.
            if (DQWindowManager.Instance.SceneSwitch != null)
                DQWindowManager.Instance.Terminate();
            EngineLoop.Reset();
            EngineLoop.ThrowExceptions = true;
            var host = new GameObject("GameMainUnity");
            host.AddComponent<GameMainUnity>().enabled = false;
            HUSingleton<ResourceValidator>.Instance.Intialize();
            Assert.True(HUSingleton<ConfigManager>.Instance.Initialize());
            DQWindowManager.Instance.Initialize();

            var data = new PlayerData(Path.Combine(TestEnvironment.Root, "stubs/Server/data/player.json"));
            var servers = new Servers(data, new PlayerData(Path.Combine(TestEnvironment.Root, "stubs/Server/data/messages.json")));
            _login = Link.Listen("LS", "127.0.0.1", 0, servers.HandleLogin);
            _game = Link.Listen("GS", "127.0.0.1", 0, servers.HandleGame);
            servers.GameAddress = "127.0.0.1:" + ((IPEndPoint)_game.LocalEndpoint).Port;
            GameSettings settings = GameSettings.GetInstance();
            _settingsPort = settings.URL_LoginServer_Port;
            settings.URL_LoginServer_Port = ((IPEndPoint)_login.LocalEndpoint).Port;
            _me = User.Me;
            User.Me = new User();
            NetworkManager network = MMSingleton<NetworkManager>.Instance;
            network.OnLSConnected = () => CS2LSHandler.RequestDistrictList("tester");
            network.OnLSMessageReceived = LS2CSHandler.HandleMsgFromLS2CS;
            network.OnGSConnected = CS2GSHandler.RequestLogin;
            network.OnGSMessageReceived = GS2CSHandler.HandleMsgFromGS2CS;
            network.ConnectToLoginServer();
            Pump(() => LS2CSHandler.BlackBoard.GetInfo<Login.ResLoginDistrict>("DistrictInfo", null) != null);
            GameMain.ConnectToCacheGS();
            Pump(() => GS2CSHandler.BlackBoard.GetInfo<int[]>("ChatIDTagArray", null) != null);
        }

        public void Dispose()
        {
            EngineLoop.ThrowExceptions = false;
            NetworkManager network = MMSingleton<NetworkManager>.Instance;
            network.Close();
            network.OnLSConnected = null;
            network.OnLSMessageReceived = null;
            network.OnGSConnected = null;
            network.OnGSMessageReceived = null;
            _login.Stop();
            _game.Stop();
            GameSettings.GetInstance().URL_LoginServer_Port = _settingsPort;
            DQWindowManager.Instance.Terminate();
            LS2CSHandler.BlackBoard.Clear();
            GS2CSHandler.BlackBoard.Clear();
            User.Me = _me;
            Console.SetOut(_console);
        }

        // True once the stand-in game server has logged request id N coming in.
        public bool Received(int id)
        {
            lock (_log)
            {
                return _log.ToString().Contains("] <- " + id + " ");
            }
        }

        // True once the console (the game's log and the stand-in's) has shown the text.
        public bool Logged(string text)
        {
            lock (_log)
            {
                return _log.ToString().Contains(text);
            }
        }

        private sealed class Tee : TextWriter
        {
            private readonly TextWriter _a;
            private readonly StringWriter _b;
            public Tee(TextWriter a, StringWriter b) { _a = a; _b = b; }
            public override System.Text.Encoding Encoding { get { return _a.Encoding; } }
            public override void Write(char value) { lock (_b) { _b.Write(value); } _a.Write(value); }
            public override void Write(string value) { lock (_b) { _b.Write(value); } _a.Write(value); }
            public override void WriteLine(string value) { lock (_b) { _b.WriteLine(value); } _a.WriteLine(value); }
        }

        public void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                Thread.Sleep(5);
                EngineLoop.Frame(0.03f);
                MMSingleton<NetworkManager>.Instance.Update();
            }
        }

        // Runs frames and the network until the condition holds (at most 10 s).
        public void Pump(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(10), "no answer within 10 s");
                Thread.Sleep(10);
                EngineLoop.Frame(0.01f);
                MMSingleton<NetworkManager>.Instance.Update();
            }
        }

        // The texts of the active Text components under a node, joined by '|'.
        public static string Texts(Transform root)
        {
            var sb = new System.Text.StringBuilder();
            foreach (Text t in root.GetComponentsInChildren<Text>())
            {
                sb.Append(t.text).Append('|');
            }
            return sb.ToString();
        }
    }
}
