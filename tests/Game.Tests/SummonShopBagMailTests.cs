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
using Xunit;
using Link = StandInServer::Server.Link;
using PlayerData = StandInServer::Server.PlayerData;
using Servers = StandInServer::Server.Servers;

namespace Game.Tests
{
    // Issue 11: the mail box, bag, shop and summon windows against the stand-in game server.
    public class SummonShopBagMailTests : IDisposable
    {
        private readonly TcpListener _login;
        private readonly TcpListener _game;
        private readonly int _settingsPort;
        private readonly User _me;
        private readonly GameObject _main;

        // Logs in with the stand-in servers in-process, on a canvas the window manager runs on.
        public SummonShopBagMailTests()
        {
            EngineLoop.Reset();
            HUSingleton<ResourceValidator>.Instance.Intialize();
            Assert.True(HUSingleton<ConfigManager>.Instance.Initialize());
            _main = new GameObject("GameMainUnity");
            // Its Awake builds the canvas; Start (the whole game's start) is kept from running.
            _main.AddComponent<GameMainUnity>().enabled = false;
            DQWindowManager.Instance.Initialize();

            var servers = new Servers(new PlayerData(Path.Combine(TestEnvironment.Root, "stubs/Server/data/player.json")),
                new PlayerData(Path.Combine(TestEnvironment.Root, "stubs/Server/data/messages.json")));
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
            EngineLoop.ThrowExceptions = true;
        }

        public void Dispose()
        {
            EngineLoop.ThrowExceptions = false;
            // The windows' listeners would outlive this canvas and answer the next test's login.
            Drop<UIMailBoxPopup>();
            Drop<UIMessageBoxPopup>();
            Drop<UIBagWindow>();
            Drop<UIShopWindow>();
            Drop<UISummonWindow>();
            NetworkManager network = MMSingleton<NetworkManager>.Instance;
            network.Close();
            network.OnLSConnected = null;
            network.OnLSMessageReceived = null;
            network.OnGSConnected = null;
            network.OnGSMessageReceived = null;
            _login.Stop();
            _game.Stop();
            GameSettings.GetInstance().URL_LoginServer_Port = _settingsPort;
            LS2CSHandler.BlackBoard.Clear();
            GS2CSHandler.BlackBoard.Clear();
            User.Me = _me;
            UnityEngine.Object.Destroy(_main);
        }

        [Fact]
        public void MailBoxListsTheMailsAndClaimsOne()
        {
            CS2GSHandler.ReqGetAllMailData();
            Pump(() => DQWindowManager.Instance.GetWindow<UIMailBoxPopup>() != null && DQWindowManager.Instance.GetWindow<UIMailBoxPopup>().IsOpened);
            Transform scroll = DQWindowManager.Instance.GetWindow<UIMailBoxPopup>().transform.Find("bg/content/mailScroll");
            Assert.Equal(new[] { "Arena season reward", "Welcome", "Maintenance notice" }, Texts(scroll, "title"));
            Assert.Equal(2, ActiveButtons(scroll, "recieveButton").Count);

            // Claim the first row's mail: ReqGetOneMailRewards goes out, the answer sets the diamonds and the row shows it claimed.
            Assert.True(EventSystem.SimulateClick(ActiveButtons(scroll, "recieveButton")[0]));
            Pump(() => User.Me.Diamond == 730);
            Assert.Single(ActiveButtons(scroll, "recieveButton"));
            Assert.True(DQWindowManager.Instance.GetWindow<UIMessageBoxPopup>().IsOpened);

            // Claim all: ReqGetAllMailRewards; every row shows claimed.
            Transform popup = DQWindowManager.Instance.GetWindow<UIMailBoxPopup>().transform;
            Assert.True(EventSystem.SimulateClick(popup.Find("bg/refreshButton").gameObject));
            Pump(() => User.Me.Diamond == 830);
            Assert.Empty(ActiveButtons(scroll, "recieveButton"));
        }

        [Fact]
        public void BagListsTheItemsAndFragmentsThePlayerHolds()
        {
            DQWindowManager.Instance.OpenWindow<UIBagWindow>(null);
            UIBagWindow bag = DQWindowManager.Instance.GetWindow<UIBagWindow>();
            Assert.True(bag.IsOpened);
            var scroll = bag.transform.Find("content/bg/contentBg/bagScrollView").GetComponent<UnityEngine.UI.LoopVerticalScrollRect>();

            Assert.True(EventSystem.SimulateClick(bag.transform.Find("content/bg/tagBar/itemTag").gameObject));
            EngineLoop.Frame(0.01f);
            // One cell per item held (the data's items 4, 5, 7 and whatever else the file gives).
            Assert.True(User.Me.ItemData.Count >= 3);
            Assert.Equal(User.Me.ItemData.Count + User.Me.EquipBoxData.Count + User.Me.PetFragBoxData.Count + User.Me.HangUpBoxData.Count, ActiveChildren(scroll.content));
            Assert.False(bag.transform.Find("content/bg/noContent").gameObject.activeSelf);

            Assert.True(EventSystem.SimulateClick(bag.transform.Find("content/bg/tagBar/fragTag").gameObject));
            EngineLoop.Frame(0.01f);
            Assert.Equal(User.Me.FragData.Count, ActiveChildren(scroll.content));
            Assert.NotEmpty(User.Me.FragData);
        }

        [Fact]
        public void ShopShowsTheGoodsBuysOneAndRefusesOneTooDear()
        {
            CS2GSHandler.ReqStoreData();
            Pump(() => DQWindowManager.Instance.GetWindow<UIShopWindow>() != null && DQWindowManager.Instance.GetWindow<UIShopWindow>().IsOpened);
            Transform items = DQWindowManager.Instance.GetWindow<UIShopWindow>().transform.Find("content/bg/middleBg/itemParent");
            // Names from the item table, prices from the server's commodities.
            Assert.Equal("Summon Scroll", items.GetChild(1).Find("bg/nameBg/resText").GetComponent<UnityEngine.UI.Text>().text);
            Assert.Equal("Enhance Stone", items.GetChild(2).Find("bg/nameBg/resText").GetComponent<UnityEngine.UI.Text>().text);
            Assert.Equal(new[] { "50", "2000", "100K" }, Texts(items, "coinNumLabel"));

            // Gold priced: the buy button sends ReqPurchaseCommonGood at once; the answer sets the gold and the item count.
            Assert.True(EventSystem.SimulateClick(items.GetChild(1).Find("bg/buyBtn").gameObject));
            Pump(() => User.Me.Gold == 23000);
            Assert.Equal(13, User.Me.ItemData[4]);

            // 99999 gold is more than the player holds: refused, nothing changes.
            Assert.True(EventSystem.SimulateClick(items.GetChild(2).Find("bg/buyBtn").gameObject));
            for (int i = 0; i < 20; i++) { Thread.Sleep(5); EngineLoop.Frame(0.01f); MMSingleton<NetworkManager>.Instance.Update(); }
            Assert.Equal(23000, User.Me.Gold);
            Assert.Equal(40, User.Me.ItemData[7]);
        }

        [Fact]
        public void NormalSummonShowsTheNewHero()
        {
            CS2GSHandler.ReqSummonPageData();
            Pump(() => DQWindowManager.Instance.GetWindow<UISummonWindow>() != null && DQWindowManager.Instance.GetWindow<UISummonWindow>().IsOpened);
            Transform window = DQWindowManager.Instance.GetWindow<UISummonWindow>().transform;
            int heroes = User.Me.MyHeroList.Count;

            // 300 diamonds for one advanced summon (the player holds 680): ReqSummonLottery goes out.
            Assert.True(EventSystem.SimulateClick(window.Find("allContent/content/advanceSummon/advanceSummonButton").gameObject));
            Pump(() => User.Me.MyHeroList.Count == heroes + 1);
            Assert.Equal(10013, User.Me.MyHeroList.Find(h => h.UserHeroId == 4).HeroTemplate.HeroId);
            Assert.Equal(380, User.Me.Diamond);
            Assert.True(window.Find("allContent/summonSuccessPop").gameObject.activeSelf);
        }

        private static void Drop<T>() where T : MMLib.UI.UIBaseWindow
        {
            T window = DQWindowManager.Instance.GetWindow<T>();
            if (window != null && window.IsOpened)
            {
                DQWindowManager.Instance.CloseWindow<T>();
            }
            DQWindowManager.Instance.DestroyWindow<T>();
        }

        private static int ActiveChildren(Transform parent)
        {
            int count = 0;
            for (int i = 0; i < parent.childCount; i++)
            {
                if (parent.GetChild(i).gameObject.activeSelf) count++;
            }
            return count;
        }

        private static System.Collections.Generic.List<string> Texts(Transform root, string name)
        {
            var texts = new System.Collections.Generic.List<string>();
            foreach (UnityEngine.UI.Text text in root.GetComponentsInChildren<UnityEngine.UI.Text>())
            {
                if (text.name == name) texts.Add(text.text);
            }
            return texts;
        }

        private static System.Collections.Generic.List<GameObject> ActiveButtons(Transform root, string name)
        {
            var buttons = new System.Collections.Generic.List<GameObject>();
            foreach (UnityEngine.UI.Button button in root.GetComponentsInChildren<UnityEngine.UI.Button>())
            {
                if (button.name == name && button.gameObject.activeInHierarchy) buttons.Add(button.gameObject);
            }
            return buttons;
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
