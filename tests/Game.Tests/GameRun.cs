extern alias StandInServer;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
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
    // One run of the game from GameMainUnity, with the stand-in servers in-process on free ports.
    internal sealed class GameRun : IDisposable
    {
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";
        private const string SdkLogin = Popup + "SDKLoginPopup(Clone)/bg/";
        private const string Menu = "UICanvas/Dynamic/FixedWindow/MenuWindow(Clone)/";

        private readonly PlayerData _data;
        private readonly TcpListener _login;
        private readonly TcpListener _game;
        private readonly int _settingsPort;
        private readonly User _me;
        private readonly string _dataFile;
        private readonly List<int> _requests = new List<int>();
        private readonly Dictionary<int, byte[]> _payloads = new Dictionary<int, byte[]>();

        public readonly List<string> LoginRequests = new List<string>();
        // A stopped game server: it drops each connection at its next request and takes no new one.
        public volatile bool Down;

        // replace/with (and further pairs in more) edit the player.json text for this run only.
        public GameRun(string replace = null, string with = null, params string[] more)
        {
            string path = Path.Combine(TestEnvironment.Root, "stubs/Server/data/player.json");
            if (replace != null)
            {
                _dataFile = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N") + ".json");
                string text = File.ReadAllText(path);
                Assert.Contains(replace, text);
                text = text.Replace(replace, with);
                for (int i = 0; i + 1 < more.Length; i += 2)
                {
                    Assert.Contains(more[i], text);
                    text = text.Replace(more[i], more[i + 1]);
                }
                File.WriteAllText(_dataFile, text);
                path = _dataFile;
            }
            _data = new PlayerData(path);
            var servers = new Servers(_data, new PlayerData(Path.Combine(TestEnvironment.Root, "stubs/Server/data/messages.json")));
            _login = Link.Listen("LS", "127.0.0.1", 0, (link, frame) =>
            {
                if (frame.MsgId == (int)Login.MsgId.EMsgToLsfromCsAndloginDistrict)
                {
                    lock (LoginRequests)
                    {
                        LoginRequests.Add(Login.ReqLoginDistrict.Parser.ParseFrom(frame.Payload).SdkUserName);
                    }
                }
                servers.HandleLogin(link, frame);
            });
            _game = Link.Listen("GS", "127.0.0.1", 0, (link, frame) =>
            {
                if (Down)
                {
                    throw new IOException("server stopped");
                }
                lock (_requests)
                {
                    _requests.Add(frame.MsgId);
                    _payloads[frame.MsgId] = frame.Payload;
                }
                servers.HandleGame(link, frame);
            });
            servers.GameAddress = "127.0.0.1:" + ((IPEndPoint)_game.LocalEndpoint).Port;
            GameSettings settings = GameSettings.GetInstance();
            _settingsPort = settings.URL_LoginServer_Port;
            settings.URL_LoginServer_Port = ((IPEndPoint)_login.LocalEndpoint).Port;
            _me = User.Me;

            EngineLoop.Reset();
            GameMain.AutoReconnect = false;
            GameObject host = new GameObject("GameMainUnity");
            host.AddComponent<GameMainUnity>();
            UnityEngine.Object.DontDestroyOnLoad(host);
        }

        // Logs in as the Player does: name in the SDK login popup, Start, until the menu (or the given node) shows.
        public void LogIn(string name, string shown = Menu + "TopPanel/iconBanner/userName")
        {
            Until(() => Find(SdkLogin + "checkButton") != null);
            Type(SdkLogin + "middleBg/InputField", name);
            Click(SdkLogin + "checkButton");
            Until(() => Find(Popup + "AnnouncementPopup(Clone)") != null);
            Click("UICanvas/Dynamic/NormalWindow/LoginWindow(Clone)/startButton");
            Until(() => Find(shown) != null);
            // A user past the guide lands on the fight window; the menu's castle button takes them to the castle.
            if (Find(Menu + "BottomPanel/castleButton") != null && !DQWindowManager.Instance.CheckIsOpen<UICastleWindow>())
            {
                Click(Menu + "BottomPanel/castleButton");
            }
        }

        public JsonElement ServerUser()
        {
            return _data.Responses["ResLogin"].GetProperty("UserGameData");
        }

        // Changes the stand-in's answer of that class for the rest of this run (JSON as in player.json).
        public void Answer(string responseClass, string json)
        {
            _data.Responses[responseClass] = JsonDocument.Parse(json).RootElement.Clone();
        }

        // The stand-in's answer of that class as it stands (JSON as in player.json).
        public string Answer(string responseClass)
        {
            return _data.Responses[responseClass].GetRawText();
        }

        // The last request of that id as it went out (its protobuf payload), or null.
        public byte[] Payload(int msgId)
        {
            lock (_requests)
            {
                byte[] payload;
                return _payloads.TryGetValue(msgId, out payload) ? payload : null;
            }
        }

        public bool Requested(int msgId)
        {
            return Count(msgId) > 0;
        }

        public int RequestCount(Func<int, bool> which = null)
        {
            lock (_requests)
            {
                return _requests.FindAll(id => which == null || which(id)).Count;
            }
        }

        public int Count(int msgId)
        {
            lock (_requests)
            {
                return _requests.FindAll(id => id == msgId).Count;
            }
        }

        public GameObject Find(string path)
        {
            return EngineLoop.FindByPath(path);
        }

        public string Text(string path)
        {
            GameObject go = Find(path);
            return go == null ? null : go.GetComponent<Text>().text;
        }

        public void Click(string path)
        {
            GameObject go = Find(path);
            Assert.True(go != null, "no active node " + path);
            Assert.True(EventSystem.SimulateClick(go), "nothing handled the click at " + path);
            Frames(0.2f);
        }

        // A click on a node found under another (a list's row, say).
        public void Click(Transform node)
        {
            Assert.True(node != null, "no node to click");
            Assert.True(EventSystem.SimulateClick(node.gameObject), "nothing handled the click at " + node.name);
            Frames(0.2f);
        }

        // The texts of the Text components under a node (none for null), each followed by '|'.
        public static string Texts(Transform root)
        {
            var texts = new System.Text.StringBuilder();
            foreach (Text t in root == null ? new Text[0] : root.GetComponentsInChildren<Text>())
            {
                texts.Append(t.text).Append('|');
            }
            return texts.ToString();
        }

        // The index-th active child (pooled cells stay behind inactive), or null.
        public static Transform ActiveChild(Transform parent, int index)
        {
            for (int i = 0; i < parent.childCount; i++)
            {
                if (parent.GetChild(i).gameObject.activeSelf && index-- == 0)
                {
                    return parent.GetChild(i);
                }
            }
            return null;
        }

        // The active row under a list's content whose texts contain the text, or null.
        public static Transform Row(Transform content, string text)
        {
            for (int i = 0; i < content.childCount; i++)
            {
                Transform row = content.GetChild(i);
                if (row.gameObject.activeSelf && Texts(row).Contains(text))
                {
                    return row;
                }
            }
            return null;
        }

        public void Type(string path, string text)
        {
            GameObject go = Find(path);
            Assert.True(go != null, "no active node " + path);
            Assert.True(EventSystem.SimulateType(go, text), "no input field at " + path);
            Frames(0.2f);
        }

        // Frames of 1/30 s, three times faster than real time (or faster: a pause of pauseMs), so network answers
        // arrive between them.
        public void Frames(float seconds, int pauseMs = 10)
        {
            for (float t = 0f; t < seconds; t += 1f / 30f)
            {
                Thread.Sleep(pauseMs);
                EngineLoop.Frame(1f / 30f);
            }
        }

        public void Until(Func<bool> done, float limit = 15f)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(limit), "not reached within " + limit + " s; open: " + Windows());
                Frames(1f / 30f);
            }
        }

        // Runs the game from start until the battle it begins finishes (and done holds, if given); true when the host
        // team still stands at the finish.
        public bool Fight(Action start, Func<bool> done = null, float limit = 120f)
        {
            bool? hostWon = null;
            Action<EGamplayMsg> onMsg = m =>
            {
                if (m == EGamplayMsg.FightFinish && hostWon == null)
                {
                    hostWon = !HUSingleton<TeamManager>.Instance.HostTeam.IsTeamAced();
                }
            };
            WorldManager.Instance.OnGameplayMsgEvent += onMsg;
            try
            {
                start();
                Until(() => hostWon != null && (done == null || done()), limit);
            }
            finally
            {
                WorldManager.Instance.OnGameplayMsgEvent -= onMsg;
            }
            return hostWon.Value;
        }

        // The open windows, for a failure's message.
        private static string Windows()
        {
            var names = new List<string>();
            foreach (string layer in new[] { "NormalWindow", "FixedWindow", "PopupWindow" })
            {
                GameObject parent = EngineLoop.FindByPath("UICanvas/Dynamic/" + layer);
                for (int i = 0; parent != null && i < parent.transform.childCount; i++)
                {
                    Transform child = parent.transform.GetChild(i);
                    if (child.gameObject.activeSelf)
                    {
                        names.Add(child.name);
                    }
                }
            }
            return string.Join(", ", names);
        }

        public void Dispose()
        {
            // A new process starts without the reset's reconnect flag.
            GameMain.AutoReconnect = false;
            EngineLoop.Quit();
            EngineLoop.Reset();
            // The game's plain-class pages (DecorateMono) get no OnDestroy, so their listeners would outlive the run.
            foreach (List<MMMessageSystem.MMMessageDeleate> listeners in HUSingleton<MMMessageSystem>.Instance.BindingList.Values)
            {
                listeners.RemoveAll(l => l.Target is MMLib.UI.DecorateMono page && (object)page.gameObject != null && page.gameObject == null);
            }
            NetworkManager network = MMSingleton<NetworkManager>.Instance;
            network.OnLSConnected = null;
            network.OnLSDisConnected = null;
            network.OnLSMessageReceived = null;
            network.OnGSConnected = null;
            network.OnGSDisConnected = null;
            network.OnGSMessageReceived = null;
            _login.Stop();
            _game.Stop();
            GameSettings.GetInstance().URL_LoginServer_Port = _settingsPort;
            LS2CSHandler.BlackBoard.Clear();
            GS2CSHandler.BlackBoard.Clear();
            User.Me = _me;
            if (_dataFile != null)
            {
                File.Delete(_dataFile);
            }
        }
    }
}
