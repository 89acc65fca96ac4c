extern alias StandInServer;

using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BELVOLOR;
using FrameSync;
using MMLib;
using UnityEngine;
using Xunit;
using Link = StandInServer::Server.Link;
using PlayerData = StandInServer::Server.PlayerData;
using Servers = StandInServer::Server.Servers;

namespace Game.Tests
{
    // Issue 13: the arena window opens on the server's data; the chosen enemy's fight runs to its end and sends its result.
    public class ArenaTests
    {
        [Fact]
        public void ArenaWindowOpensAndTheFightSendsItsResult()
        {
            using (var s = new ArenaSession())
            {
                CS2GSHandler.ReqGetArenaMainPageData();
                s.Pump(() => DQWindowManager.Instance.CheckIsOpen<UIArenaWindow>());

                // The enemy list, then the chosen enemy: the answer carries both teams and the seed.
                CS2GSHandler.ReqMatchArenaEnemies();
                s.Pump(() => DQWindowManager.Instance.CheckIsOpen<ArenaSelectEnemyPageUI>());
                CS2GSHandler.ReqSelectArenaEnemy(1);
                s.Pump(() => GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("ArenaOppoHeroes", null) != null);
                Assert.Equal(7, GS2CSHandler.BlackBoard.GetInfo<int>("ArenaRandomSeed"));
                Assert.Equal(2, GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("ArenaOppoHeroes").Length);

                // The fast arena fight (UIMenuWindow casts it when ArenaFastFight is set) runs to its end,
                // sends ReqUpdateABattleResult, and its answer opens the result popup.
                bool hostWon = s.Fight(UI2BattleMessage.CLOSE_ARENA_SELECT_ENEMY, () => DQWindowManager.Instance.CheckIsOpen<UIArenaResultPopup>());
                Assert.True(hostWon);
                Assert.Contains("<- 11860 ", s.Log);
                Assert.Equal(1060, GS2CSHandler.BlackBoard.GetInt("Arena_user_new_score"));
            }
        }

        // J-F-REPLAY / J-B-REPLAY: a record's replay (the same teams and seed as the fight above) re-runs to the same winner, twice.
        [Fact]
        public void ArenaReplayRerunsTheFightToTheSameWinner()
        {
            using (var s = new ArenaSession())
            {
                CS2GSHandler.ReqGetArenaOwnRecords();
                s.Pump(() => DQWindowManager.Instance.CheckIsOpen<ArenaFightRecordPageUI>());
                CS2GSHandler.ReqArenaReplays(1, 1);
                s.Pump(() => GS2CSHandler.BlackBoard.GetInfo<ArenaReplay>("ArenaReplayData", null) != null);
                Assert.Contains("<- 11862 ", s.Log);

                // UIMenuWindow casts INIT_ARENA_REPLAY on the replay data event.
                bool first = s.Fight(UI2BattleMessage.INIT_ARENA_REPLAY, null, false);
                bool again = s.Fight(UI2BattleMessage.INIT_ARENA_REPLAY, null, false);
                Assert.True(first);
                Assert.Equal(first, again);
            }
        }
    }

    // Logs in against the in-process stand-in servers (with data/messages.json, as stubs/Server runs) with the window
    // manager up; keeps the servers' log; restores all on Dispose.
    internal sealed class ArenaSession : IDisposable
    {
        private readonly TcpListener _login;
        private readonly TcpListener _game;
        private readonly int _settingsPort;
        private readonly User _me;
        private readonly TextWriter _console;
        private readonly StringWriter _log = new StringWriter();

        public string Log { get { lock (_log) { return _log.ToString(); } } }

        public ArenaSession()
        {
            _console = Console.Out;
            Console.SetOut(TextWriter.Synchronized(_log));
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
            Console.SetOut(_console);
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
            DQWindowManager.Instance.CloseAllActiveWindow();
            LS2CSHandler.BlackBoard.Clear();
            GS2CSHandler.BlackBoard.Clear();
            User.Me = _me;
        }

        // Starts a battle by its UI2Battle id in the headless battle world and runs it until it finishes (and until
        // done, if given); true when the host team still stands at the finish.
        public bool Fight(int uiToBattleId, Func<bool> done, bool fast = true)
        {
            bool? hostWon = null;
            Action<EGamplayMsg> onMsg = m =>
            {
                if (m == EGamplayMsg.FightFinish && hostWon == null)
                {
                    hostWon = !HUSingleton<TeamManager>.Instance.HostTeam.IsTeamAced();
                }
            };
            try
            {
                GameManager.Instance.Initialize_ServerMode();
                GameManager.Instance.SetActorDataProvider(new GameDataProvider());
                HUSingleton<ChronosManager>.Instance.Initialize();
                if (!fast)
                {
                    // A replay plays in the normal mode (frames paced by time), as in the game; models stay unloaded.
                    GameManager.Instance.Mode = GameMode.Normal;
                    GameManager.Instance.FastPassState = EFastPassState.Stop;
                }
                WorldManager.Instance.OnGameplayMsgEvent += onMsg;
                HUSingleton<MMMessageSystem>.Instance.CastEvent(uiToBattleId, "UI2Battle");
                for (int i = 0; !fast && hostWon == null && i < 4000; i++)
                {
                    EngineLoop.Frame(0.05f);
                    HUSingleton<ChronosManager>.Instance.OnUpdate();
                    HUSingleton<FrameSyncManager>.Instance.OnUpdate();
                }
                Pump(() =>
                {
                    HUSingleton<ChronosManager>.Instance.OnUpdate();
                    HUSingleton<FrameSyncManager>.Instance.OnUpdate();
                    return hostWon != null && (done == null || done());
                });
            }
            finally
            {
                WorldManager.Instance.OnGameplayMsgEvent -= onMsg;
                GameManager.Instance.Terminate_ServerMode();
            }
            return hostWon.Value;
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
    }
}
