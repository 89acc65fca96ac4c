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
    // Issue 10: the hero list and detail windows show the player's heroes; level-up, capacity, lock and the equipment requests go out and come back.
    public class HeroTests
    {
        [Fact]
        public void HeroListDetailLevelUpCapacityLockAndEquipment()
        {
            EngineLoop.Reset();
            EngineLoop.ThrowExceptions = true;
            var host = new GameObject("GameMainUnity");
            host.AddComponent<GameMainUnity>().enabled = false;
            HUSingleton<ResourceValidator>.Instance.Intialize();
            Assert.True(HUSingleton<ConfigManager>.Instance.Initialize());
            DQWindowManager.Instance.Initialize();

            var data = new PlayerData(Path.Combine(TestEnvironment.Root, "stubs/Server/data/player.json"));
            var servers = new Servers(data, null);
            TcpListener login = Link.Listen("LS", "127.0.0.1", 0, servers.HandleLogin);
            TcpListener game = Link.Listen("GS", "127.0.0.1", 0, servers.HandleGame);
            servers.GameAddress = "127.0.0.1:" + ((IPEndPoint)game.LocalEndpoint).Port;
            GameSettings settings = GameSettings.GetInstance();
            int settingsPort = settings.URL_LoginServer_Port;
            settings.URL_LoginServer_Port = ((IPEndPoint)login.LocalEndpoint).Port;
            User me = User.Me;
            User.Me = new User();
            NetworkManager network = MMSingleton<NetworkManager>.Instance;
            try
            {
                network.OnLSConnected = () => CS2LSHandler.RequestDistrictList("tester");
                network.OnLSMessageReceived = LS2CSHandler.HandleMsgFromLS2CS;
                network.OnGSConnected = CS2GSHandler.RequestLogin;
                network.OnGSMessageReceived = GS2CSHandler.HandleMsgFromGS2CS;
                network.ConnectToLoginServer();
                Pump(() => LS2CSHandler.BlackBoard.GetInfo<Login.ResLoginDistrict>("DistrictInfo", null) != null);
                GameMain.ConnectToCacheGS();
                Pump(() => GS2CSHandler.BlackBoard.GetInfo<int[]>("ChatIDTagArray", null) != null);
                Assert.Equal(3, User.Me.GetHeroes().Count);

                // The list shows the three heroes with their levels.
                DQWindowManager.Instance.OpenWindow<UIHeroSelectWindow>(null);
                Frames(3);
                const string list = "UICanvas/Dynamic/NormalWindow/HeroSelectWindow(Clone)/content/bg/herosScrollRect/Viewport/Content";
                Assert.NotNull(Cell(list, 2, "heroIcon"));
                Assert.Equal("3/100", TextAt("UICanvas/Dynamic/NormalWindow/HeroSelectWindow(Clone)/content/heroNumBar/heroNumBg/heroNumLabel"));

                // Hero capacity: the page data opens the purchase popup, the purchase raises the cap shown.
                Assert.True(EventSystem.SimulateClick(EngineLoop.FindByPath("UICanvas/Dynamic/NormalWindow/HeroSelectWindow(Clone)/content/heroNumBar/addHeroNumButton")));
                const string capacity = "UICanvas/Dynamic/PopupWindow/HeroCapacityPurchasePopup(Clone)/bg/";
                Pump(() => EngineLoop.FindByPath(capacity + "buyButton") != null);
                Assert.Equal("100", TextAt(capacity + "contentBar/content/currentCap"));
                Assert.True(EventSystem.SimulateClick(EngineLoop.FindByPath(capacity + "buyButton")));
                Pump(() => User.Me.Diamond == 630);
                Frames(2);
                Assert.Equal("3/110", TextAt("UICanvas/Dynamic/NormalWindow/HeroSelectWindow(Clone)/content/heroNumBar/heroNumBg/heroNumLabel"));
                DQWindowManager.Instance.CloseWindow<UIHeroCapacityPurchasePopup>();
                Frames(2);

                // A click on a hero opens its detail with the stats from the tables.
                Assert.True(EventSystem.SimulateClick(Cell(list, 0, "heroIcon")));
                Frames(3);
                const string detail = "UICanvas/Dynamic/NormalWindow/HeroDetailWindow(Clone)/content/contentPanel/";
                HeroInfo hero = User.Me.GetHeroes().Find(h => h.UserData.Level == 3);
                Assert.Equal("Lv.3", TextAt(detail + "TopHalf/heroAttributes/heroLevel"));
                Assert.False(string.IsNullOrEmpty(TextAt(detail + "TopHalf/heroModelPanel/heroName")));
                Assert.NotEqual("0", TextAt(detail + "TopHalf/heroAttributes/blood/bloodValue"));

                // Level-up: the request goes out, the answer raises the level and takes the gold.
                int sent = 0;
                network.OnForceMsgSend = () => sent++;
                // With gold and souls for several levels the multi button stands in for the single one.
                const string buttons = detail + "BottomHalf/attributeBottom/heroLevelBlock/levelUpContent/";
                Assert.Null(EngineLoop.FindByPath(buttons + "levelUpButton"));
                Assert.True(EventSystem.SimulateClick(EngineLoop.FindByPath(buttons + "levelUpMoreButton")));
                Pump(() => hero.UserData.Level == 4);
                Frames(2);
                Assert.Equal("Lv.4", TextAt(detail + "TopHalf/heroAttributes/heroLevel"));
                Assert.Equal(24700, User.Me.Gold);

                // Too little gold: the click sends nothing.
                User.Me.UpdateGold(10);
                DQWindowManager.Instance.CloseWindow<UIHeroDetailWindow>();
                DQWindowManager.Instance.OpenWindow<UIHeroDetailWindow>(null);
                Frames(2);
                Assert.True(EventSystem.SimulateClick(EngineLoop.FindByPath(buttons + "levelUpButton")));
                Frames(2);
                Assert.Equal(1, sent);
                Assert.Equal(4, hero.UserData.Level);

                // Lock: the answer locks the hero on display.
                HeroInfo onShow = User.Me.GetHeroes().Find(h => h.UserData.Level == 4 && !h.UserData.IsLocked);
                Assert.True(EventSystem.SimulateClick(EngineLoop.FindByPath(detail + "TopHalf/heroModelPanel/lockButton")));
                Pump(() => User.Me.GetHeroes().Exists(h => h.UserData.IsLocked));
                Assert.Equal(2, sent);
                sent = 1;

                // Equipment page: auto-wear puts on the bag's pieces, take-off-all and a single take-off remove them.
                Assert.True(EventSystem.SimulateClick(EngineLoop.FindByPath("UICanvas/Dynamic/NormalWindow/HeroDetailWindow(Clone)/content/topPanel/equipmentButton")));
                Frames(2);
                HeroInfo shown = User.Me.GetHeroes().Find(h => h.UserData.Level == 4 && h.UserData.UserHeroId == 3) ?? hero;
                EquipInfo helmet = User.Me.GetEquipById(1);
                Assert.True(EventSystem.SimulateClick(EngineLoop.FindByPath(detail + "BottomHalf/equipBottom/autoWear")));
                Pump(() => helmet.HeroOwner != null);
                Frames(2);
                Assert.Equal(2, sent);
                HeroInfo owner = helmet.HeroOwner;
                Assert.True(EventSystem.SimulateClick(EngineLoop.FindByPath(detail + "BottomHalf/equipBottom/autoTakeOff")));
                Pump(() => helmet.HeroOwner == null);
                Assert.Equal(3, sent);

                // One piece by hand: the empty slot opens the bag's pieces of its kind, the chosen one is worn.
                Frames(2);
                Assert.True(EventSystem.SimulateClick(EngineLoop.FindByPath(detail + "BottomHalf/equipBottom/myEquips/equipCellItem0/bg")));
                Frames(2);
                const string replace = "UICanvas/Dynamic/PopupWindow/EquipReplaceWindow(Clone)/bg/";
                Assert.True(EventSystem.SimulateClick(Cell(replace + "scrollBg/equipScrollView/Viewport/Content", 0, "equipIcon")));
                Frames(2);
                Assert.Equal(helmet.EquipTemplate.RefName, TextAt(replace + "selectedEquip/equipName"));
                Assert.True(EventSystem.SimulateClick(EngineLoop.FindByPath(replace + "selectedEquip/changeButton")));
                Pump(() => helmet.HeroOwner != null);
                Frames(2);
                Assert.Equal(4, sent);
                Assert.NotNull(EngineLoop.FindByPath(detail + "BottomHalf/equipBottom/myEquips/equipCellItem0/equiped"));

                // The worn piece opens its detail popup, whose button takes it off.
                Assert.True(EventSystem.SimulateClick(EngineLoop.FindByPath(detail + "BottomHalf/equipBottom/myEquips/equipCellItem0/bg")));
                Frames(2);
                const string popup = "UICanvas/Dynamic/PopupWindow/EquipDetailPopup(Clone)/equipDetail/";
                Assert.Equal(helmet.EquipTemplate.RefName, TextAt(popup + "equipName"));
                // Its level-up: refused with 10 gold, sent and shown with enough.
                Assert.True(EventSystem.SimulateClick(EngineLoop.FindByPath(popup + "eventPanel/strongButton")));
                Frames(2);
                Assert.Equal(4, sent);
                User.Me.UpdateGold(25000);
                Assert.True(EventSystem.SimulateClick(EngineLoop.FindByPath(popup + "eventPanel/strongButton")));
                Pump(() => helmet.UserData.Level == 2);
                Frames(2);
                Assert.Equal(5, sent);
                Assert.Equal(24650, User.Me.Gold);
                Assert.Equal("2", TextAt(popup + "equipItem/equipLevel/equipLevelValue"));

                Assert.True(EventSystem.SimulateClick(EngineLoop.FindByPath(popup + "eventPanel/unequipButton")));
                Pump(() => helmet.HeroOwner == null);
                Frames(2);
                Assert.Equal(6, sent);
                Assert.Null(EngineLoop.FindByPath(popup + "equipName"));
                Assert.Null(EngineLoop.FindByPath(detail + "BottomHalf/equipBottom/myEquips/equipCellItem0/equiped"));
            }
            finally
            {
                // Closed windows stop listening to the game's events, so later tests don't reach them.
                DQWindowManager.Instance.CloseAllActiveWindow();
                EngineLoop.ThrowExceptions = false;
                network.Close();
                network.OnLSConnected = null;
                network.OnForceMsgSend = null;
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

        // The node under the index-th cell of a scroll's content (cell names come from the prefab generator).
        private static GameObject Cell(string content, int index, string node)
        {
            return EngineLoop.FindByPath(content).transform.GetChild(index).Find(node).gameObject;
        }

        private static string TextAt(string path)
        {
            GameObject go = EngineLoop.FindByPath(path);
            Assert.True(go != null, path);
            return go.GetComponent<Text>().text;
        }

        private static void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                Thread.Sleep(5);
                EngineLoop.Frame(0.03f);
                MMSingleton<NetworkManager>.Instance.Update();
            }
        }

        // Runs frames and the network, as GameMain.Update does, until the condition holds (at most 10 s).
        private static void Pump(Func<bool> done)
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
