using System;
using System.Collections.Generic;
using BELVOLOR;
using MMLib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // The fortress raid (node map, team, springs, boxes, store, barracks, events, revive, items, fights).
    public class FortressTests
    {
        private const string Castle = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/";
        private const string Fortress = "UICanvas/Dynamic/NormalWindow/FortressWindow(Clone)/";
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";
        // The fortress opens after stage 2; the player data's user stands at stage 1.
        private const string PastStage1 = "\"StageId\": 1,";
        private const string PastStage2 = "\"StageId\": 2,";

        // J-F-FORTRESS: the castle's crusade button asks for the fortress page and its answer opens the node map with
        // the team, coins, items and relics; entering, the team, spring, box, store, barracks, random event, revive, items (the
        // relic item through the relic chooser), fight rewards, boss chest and exit each send their request and show
        // their answer; the refusals the code checks (a dead hero, too few coins, no pick, an item that can't be used
        // here) send nothing.
        [Fact]
        public void FortressRunGoesThroughEachNodeKindAndItsPopups()
        {
            using (var game = new GameRun(PastStage1, PastStage2))
            {
                game.LogIn("tester");
                NewGame();
                // Past its unlock stage the castle's crusade button asks for the page; a run waiting for its heroes
                // (status 2) opens the map with the apply popup over it.
                Assert.Null(game.Find(Castle + "intendedPanel/banner/crusadeButton/lockPanel"));
                string page = game.Answer("ResGetFortressData");
                game.Answer("ResGetFortressData", page.Replace("\"Status\": 1, \"LastGrid\"", "\"Status\": 2, \"LastGrid\""));
                game.Click(Castle + "intendedPanel/banner/crusadeButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressWindow>() && DQWindowManager.Instance.CheckIsOpen<UIFortressApplyPopup>());
                game.Answer("ResGetFortressData", page);
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetFortressData));
                FortressUserData data = UIFortressWindowData.Instance.UserData;
                Assert.Equal("120", game.Text(Fortress + "topBar/goldBar/goldLabel"));
                Assert.Equal("Floor 1, step 0", game.Text(Fortress + "topBar/levelBar/levelLabel"));
                Assert.NotNull(game.Find(Fortress + "topBar/itemBar/item1"));
                Assert.NotNull(game.Find(Fortress + "topBar/itemBar/item2"));
                Assert.Equal("War banner", data.FortressRelics[0].LocalName);
                Assert.Equal(1, game.Find(Fortress + "relicBar").transform.childCount);
                Assert.Equal(3, data.FortressHeros.Count);

                // Entering the run: no hero is refused; one hero picked goes out with its position, and the answer
                // asks for the page again.
                Assert.Equal(3, User.Me.FortressTicket);
                const string Apply = Popup + "FortressApplyPopup(Clone)/bg/";
                game.Until(() => game.Find(Apply + "acceptButton") != null);
                Assert.Equal("3", game.Text(Apply + "content/currentItemBar/itemLabel"));
                game.Click(Apply + "acceptButton");
                Assert.False(game.Requested(0x2e91));
                ClickCell(game, Apply + "content/HeroList/HeroScroll", 0);
                data.FortressCoin = 0;
                game.Click(Apply + "acceptButton");
                game.Until(() => game.Requested(0x2e91) && data.FortressCoin == 120);
                Assert.Single(Gamelogic.ReqSetFortressFighters.Parser.ParseFrom(game.Payload(0x2e91)).TeamPosDataList);
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIFortressApplyPopup>());

                // The team: the dead hero can't join; taking hero 2 out and saving sends the new team.
                game.Click(Fortress + "bottomBar/teamDetailBar/setTeamButton");
                const string Team = Popup + "FortressTeamSelectWindow(Clone)/Bg/";
                game.Until(() => game.Find(Team + "saveButton") != null);
                Transform heroes = game.Find(Team + "heroShowPanel/heroSelectScroll").GetComponent<LoopScrollRect>().content;
                Transform dead = null;
                foreach (Transform cell in heroes)
                {
                    dead = cell.Find("mask/deathTag").gameObject.activeSelf ? cell : dead;
                }
                Assert.True(EventSystem.SimulateClick(dead.Find("heroIcon").gameObject));
                game.Frames(0.2f);
                Assert.Null(game.Find(Team + "teamSelectPanel/backRowPanel/BackAddHeroButton3/heroItem"));
                game.Click(Team + "teamSelectPanel/frontRowBlock/FrontAddHeroButton2");
                data.FortressCoin = 0;
                game.Click(Team + "saveButton");
                game.Until(() => game.Requested(0x2e92));
                var team = Gamelogic.ReqUpdateModuleTeamPos.Parser.ParseFrom(game.Payload(0x2e92));
                Assert.Single(team.TeamData.HeroTeamPosList);
                // The page comes again (its coins mark its answer).
                game.Until(() => !DQWindowManager.Instance.CheckIsOpen<UIFortressSetTeamPopup>() && data.FortressCoin == 120);
                Assert.Equal(3, game.Count(0x2e90));

                // The spring: bathing needs one hero picked; hero 1 comes back healed.
                GoTo(game, 2);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressEventPopup>());
                const string Event = Popup + "FortressEventPopup(Clone)/Bg/";
                Assert.Equal("Spring", game.Text(Event + "titleBg/title"));
                game.Click(Event + "choicesBar/item0");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressChooseHeroPopup>());
                const string Choose = Popup + "FortressChooseHeroPopup(Clone)/bg/";
                game.Click(Choose + "checkBtn");
                Assert.False(game.Requested(0x2e9a));
                ClickCell(game, Choose + "scrollBg/bagScrollView", 0);
                game.Click(Choose + "checkBtn");
                game.Until(() => game.Requested(0x2e9a) && data.FortressHeros[0].UserData.HpPercent == 10000);
                Assert.Equal(new[] { 1 }, Gamelogic.ReqFortressGridOperation.Parser.ParseFrom(game.Payload(0x2e9a)).ChooseId);
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIFortressEventPopup>());
                Assert.Equal(140, data.FortressCoin);

                // The chest: opened, it gives the second relic.
                GoTo(game, 3);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressEventPopup>());
                Assert.Equal("Chest", game.Text(Event + "titleBg/title"));
                game.Click(Event + "choicesBar/item0");
                game.Until(() => data.FortressRelics.Count == 2);
                Assert.Equal(new[] { 1, 2, 3 }, data.MovePath);

                // The store: a good dearer than the coins is refused; an affordable one is bought; leaving closes it.
                GoTo(game, 4);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressShopPopup>());
                const string Shop = Popup + "FortressShopPopup(Clone)/bg/";
                Assert.Equal("Healing draught", game.Text(Shop + "goodsBar/item0/nameLabel"));
                Assert.Equal("Lucky coin", game.Text(Shop + "goodsBar/item1/nameLabel"));
                Assert.Equal("500", game.Text(Shop + "goodsBar/item2/avaliable/coinBg/coinLabel"));
                game.Click(Shop + "goodsBar/item2/avaliable/buyButton");
                Assert.False(game.Requested(0x2e9e));
                game.Click(Shop + "goodsBar/item0/avaliable/buyButton");
                game.Until(() => data.FortressCoin == 70);
                game.Until(() => game.Find(Shop + "goodsBar/item0/soldIcon") != null);
                CloseMessages(game);
                game.Click(Shop + "bottomBar/leaveButton");
                game.Click(Popup + "FortressMessageBoxPopup(Clone)/bg/btnPanel/confirmBtn");
                game.Until(() => !DQWindowManager.Instance.CheckIsOpen<UIFortressShopPopup>());
                Assert.True(game.Requested(0x2ea0));

                // The barracks: two mercenaries; the first one joins the heroes.
                GoTo(game, 5);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressBarrackPopup>());
                const string Barrack = Popup + "FortressBarrackPopup(Clone)/bg/heroesBar/";
                Assert.NotNull(game.Find(Barrack + "item1"));
                game.Click(Barrack + "item0/avaliable/buyButton");
                game.Until(() => data.FortressHeros.Count == 4 && DQWindowManager.Instance.CheckIsOpen<UIFortressGetRewardPopup>());
                DQWindowManager.Instance.CloseWindow<UIFortressBarrackPopup>();
                DQWindowManager.Instance.CloseWindow<UIFortressGetRewardPopup>();

                // The random event: the server names the event; trading asks for one of the items (none picked is
                // refused); the pick goes out with the option and the answer gives a relic and its result text.
                GoTo(game, 6);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressEventPopup>());
                Assert.Equal("Wandering merchant", game.Text(Event + "titleBg/title"));
                Assert.Equal("Trade an item", game.Text(Event + "choicesBar/item1/choiceLabel"));
                game.Click(Event + "choicesBar/item1");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressChooseItemPopup>());
                const string Trade = Popup + "FortressChooseItemPopup(Clone)/bg/";
                game.Click(Trade + "checkBtn");
                Assert.False(game.Requested(0x2eb1));
                game.Click(Trade + "itemBg/item1");
                game.Click(Trade + "checkBtn");
                game.Until(() => game.Requested(0x2eb1) && !DQWindowManager.Instance.CheckIsOpen<UIFortressEventPopup>());
                var trade = Gamelogic.ReqFortressGridOperation.Parser.ParseFrom(game.Payload(0x2eb1));
                Assert.Equal(new[] { 2, 2, 1 }, new[] { trade.OperateType, trade.ChooseKey, trade.ChooseId[0] });
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIFortressChooseItemPopup>());
                Assert.Equal(3, data.FortressRelics.Count);
                Assert.Equal(140, data.FortressCoin);
                CloseMessages(game);

                // Revive: the dead hero is offered; nothing picked is refused; diamonds revive it.
                game.Click(Fortress + "bottomBar/teamDetailBar/revivalButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressChooseRevivalPopup>());
                const string Revive = Popup + "FortressChooseRevivalPopup(Clone)/bg/";
                Assert.Equal("50", game.Text(Revive + "bottomBar/useDiamondButton/priceLabel"));
                game.Click(Revive + "bottomBar/useDiamondButton");
                Assert.Null(game.Find(Popup + "FortressMessageBoxPopup(Clone)"));
                ClickCell(game, Revive + "scrollBg/bagScrollView", 0);
                game.Click(Revive + "bottomBar/useDiamondButton");
                game.Click(Popup + "FortressMessageBoxPopup(Clone)/bg/btnPanel/confirmBtn");
                game.Until(() => User.Me.Diamond == 550 && data.FortressHeros[2].UserData.HpPercent == 5000);
                CloseMessages(game);

                // Items: the store order can't be used here; the draught is used; the order is discarded.
                game.Click(Fortress + "topBar/itemBar/item1");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressUseItemPopup>());
                const string Item = Popup + "FortressUseItemPopup(Clone)/bg/";
                Assert.Equal("Store order", game.Text(Item + "itemName"));
                game.Click(Item + "useBtn");
                Assert.False(game.Requested(0x2eb2));
                DQWindowManager.Instance.CloseWindow<UIFortressUseItemPopup>();
                // The relic item opens the relic chooser with the relics held; confirming with none picked is refused;
                // the picked relic goes out with the item's slot and the answer closes the chooser.
                string used = game.Answer("ResUseFortressItem");
                game.Answer("ResUseFortressItem", "{ \"ItemList\": [2001, 1002], \"Params\": [1001], \"RelicList\": [1, 2] }");
                game.Click(Fortress + "topBar/itemBar/item2");
                Assert.Equal("Sweet temptation", game.Text(Item + "itemName"));
                game.Click(Item + "useBtn");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressChooseRelicPopup>());
                const string Relic = Popup + "FortressChooseRelicPopup(Clone)/bg/";
                Assert.Equal("Choose 1 relic.", game.Text(Relic + "desLabel"));
                Transform relics = game.Find(Relic + "scrollBg/bagScrollView").GetComponent<LoopScrollRect>().content;
                Assert.Equal(3, relics.childCount);
                game.Click(Relic + "checkBtn");
                Assert.False(game.Requested(0x2eb2));
                game.Click(relics.GetChild(1));
                Assert.Equal("Lucky coin", game.Text(Relic + "relicNameLabel"));
                game.Click(Relic + "checkBtn");
                game.Until(() => game.Requested(0x2eb2) && !DQWindowManager.Instance.CheckIsOpen<UIFortressChooseRelicPopup>());
                var relic = Gamelogic.ReqUseFortressItem.Parser.ParseFrom(game.Payload(0x2eb2));
                Assert.Equal(new[] { 2, 2 }, new[] { relic.ItemUserId, relic.ChooseId });
                Assert.Null(data.FortressItems[2]);
                Assert.Equal(2, data.FortressRelics.Count);
                game.Answer("ResUseFortressItem", used);
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIFortressUseItemPopup>());
                game.Click(Fortress + "topBar/itemBar/item0");
                game.Click(Item + "useBtn");
                game.Until(() => game.Requested(0x2eb2) && data.FortressItems[0].ItemID == 1002 && data.FortressItems[1] == null);
                Assert.Equal(10000, data.FortressHeros[0].UserData.HpPercent);
                game.Click(Fortress + "topBar/itemBar/item0");
                game.Click(Item + "discardBtn");
                game.Until(() => game.Requested(0x2eb3) && data.FortressItems[0].ItemID == 2001);

                // Fight rewards: after an elite the chooser lists three rewards and the pick goes out by its index.
                data.Status = FortressStatus.选择精英怪奖励;
                GoTo(game, 7);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressChooseRewardPopup>());
                const string Rewards = Popup + "FortressRewardPopup(Clone)/bg/";
                Assert.Equal("50", game.Text(Rewards + "reward/coinLabel"));
                Assert.Equal("Lucky coin", game.Text(Rewards + "goodsBar/item1/nameLabel"));
                game.Click(Rewards + "goodsBar/item1/chooseBtn");
                game.Until(() => game.Requested(0x2ea7) && !DQWindowManager.Instance.CheckIsOpen<UIFortressChooseRewardPopup>());
                Assert.Equal(1, Gamelogic.ReqFortressGridOperation.Parser.ParseFrom(game.Payload(0x2ea7)).OperateType);
                Assert.Equal(150, data.FortressCoin);
                // After the boss the pick moves the run to the next floor.
                data.Status = FortressStatus.选择BOSS奖励;
                GoTo(game, 8);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressChooseRewardPopup>());
                game.Click(Rewards + "goodsBar/item0/chooseBtn");
                game.Until(() => data.FloorId == 2 && data.CurrentNodeId == -1);
                CloseMessages(game);

                // The boss chest: back in the castle, the crusade button asks for the page again; a run standing at
                // its boss chest (status 7) opens it. Then the exit with its rewards.
                game.Answer("ResGetFortressData", page.Replace("\"Status\": 1, \"LastGrid\"", "\"Status\": 7, \"LastGrid\""));
                game.Click(Fortress + "bottomBar/backbutton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UICastleWindow>());
                game.Click(Castle + "intendedPanel/banner/crusadeButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressBossChestPopup>());
                game.Answer("ResGetFortressData", page);
                game.Click(Popup + "FortressBossChest(Clone)/Bg/openBtn");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressChestRewardPopup>() && User.Me.Gold == 26000);
                DQWindowManager.Instance.CloseWindow<UIFortressChestRewardPopup>();
                game.Click(Fortress + "topBar/exitButton");
                game.Click(Popup + "FortressMessageBoxPopup(Clone)/bg/btnPanel/confirmBtn");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressResultPopup>() && User.Me.Gold == 27000);
                Assert.True(game.Requested(0x2eb4));
                int pages = game.Count(0x2e90);
                game.Click(Popup + "FortressResultPopup(Clone)/bg/confirmButton");
                game.Until(() => game.Count(0x2e90) == pages + 1 && !DQWindowManager.Instance.CheckIsOpen<UIFortressResultPopup>());
            }
        }

        // Before the unlock stage the castle's crusade button shows its lock and takes no tap. The fortress entrance
        // window (nothing in the code opens it) shows its lock too and its button refuses without asking the server;
        // its back button leaves it.
        [Fact]
        public void LockedFortressEntranceRefusesWithoutARequest()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                NewGame();
                Assert.NotNull(game.Find(Castle + "intendedPanel/banner/crusadeButton/lockPanel"));
                Assert.False(EventSystem.SimulateClick(game.Find(Castle + "intendedPanel/banner/crusadeButton/icon")));
                DQWindowManager.Instance.OpenWindow<UIFortressEntranceWindow>(null);
                const string Entrance = "UICanvas/Dynamic/NormalWindow/FortressEntranceWindow(Clone)/content/bar/ExpeditionButton";
                game.Until(() => game.Find(Entrance) != null);
                Assert.NotNull(game.Find(Entrance + "/lock"));
                game.Click(Entrance);
                game.Frames(0.3f);
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UIMessageBoxPopup>());
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetFortressData));
                // Its back button closes it for the castle.
                game.Click("UICanvas/Dynamic/NormalWindow/FortressEntranceWindow(Clone)/content/buttonBar/backButton");
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIFortressEntranceWindow>());
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UICastleWindow>());
            }
        }

        // J-B-FORTRESS: the monster, elite and boss nodes each open their enemy popup; its fight button starts the
        // fortress fight with the team's hit points from the page answer; each fight runs to its end and sends its
        // win request with the heroes' hit points left, and the answer brings the node map back. The boss popup's
        // refresh button (shown while the mirror, item 2003, is held) uses the mirror and, confirmed, asks for a new boss.
        [Fact]
        public void FortressFightsRunToTheirEndsWithTheirResultRequests()
        {
            using (var game = new GameRun(PastStage1, PastStage2, "\"ItemList\": [2001, 1002, 1001]", "\"ItemList\": [2001, 1002, 2003]",
                "\"Params\": [2001]", "\"Params\": [2003]"))
            {
                game.LogIn("tester");
                NewGame();
                game.Click(Castle + "intendedPanel/banner/crusadeButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressWindow>());

                // The monster node: two guards, then GameplayFortressMonsterFight and ReqFortressMonsterWin.
                WaitForMain(game);
                GoTo(game, 1);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressGuardPopup>());
                game.Click("UICanvas/Dynamic/PopupWindow/FortressGuardPopup(Clone)/Bg/bottomBar/openButton");
                // Hero 1 enters the fight with the 60 % its page answer gave it.
                game.Until(() => HUSingleton<WorldManager>.Instance.CurrentGameplay is GameplayFortressMonsterFight && HUSingleton<TeamManager>.Instance.HostTeam != null
                    && HUSingleton<TeamManager>.Instance.HostTeam.Members.Count == 2, 30f);
                Actor first = HUSingleton<TeamManager>.Instance.HostTeam.Members.Find(a => a.nUserHeroId == 1);
                Assert.InRange(first.Attr.HP, first.Attr.SysMaxHP * 6 / 10 - 1, first.Attr.SysMaxHP * 6 / 10 + 1);
                game.Until(() => game.Requested(0x2ea3), 120f);
                var win = Gamelogic.ReqFortressGridBattle.Parser.ParseFrom(game.Payload(0x2ea3));
                Assert.Equal(1, win.GridId);
                Assert.Equal(2, win.HeroesleftHp.Count);
                Assert.InRange(win.HeroesleftHp[0].LeftHp, 1, 6000);
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetFortressData) == 2 && DQWindowManager.Instance.CheckIsOpen<UIFortressWindow>(), 30f);
                // The answer's coin drop shows once the map is back.
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressGetRewardPopup>());
                DQWindowManager.Instance.CloseWindow<UIFortressGetRewardPopup>();

                // The elite node: GameplayFortressEliteMonsterFight and ReqFortressEliteMonsterWin.
                WaitForMain(game);
                GoTo(game, 7);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressGuardPopup>());
                game.Click("UICanvas/Dynamic/PopupWindow/FortressGuardPopup(Clone)/Bg/bottomBar/openButton");
                game.Until(() => HUSingleton<WorldManager>.Instance.CurrentGameplay is GameplayFortressEliteMonsterFight, 30f);
                game.Until(() => game.Requested(0x2ea4), 120f);
                Assert.Equal(7, Gamelogic.ReqFortressGridBattle.Parser.ParseFrom(game.Payload(0x2ea4)).GridId);
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetFortressData) == 3 && DQWindowManager.Instance.CheckIsOpen<UIFortressWindow>(), 30f);

                // The boss node: its popup shows the boss; GameplayFortressBossFight and ReqFortressBossWin.
                WaitForMain(game);
                GoTo(game, 8);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressBossPopup>());
                const string Boss = Popup + "FortressBossPopup(Clone)/bg/";
                Assert.Equal("30", game.Text(Boss + "content/reward/coinLabel"));
                int asked = game.Count(0x2ea1);
                game.Click(Boss + "bottomBar/refreshButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressMessagePopup>());
                Assert.Equal(2, Gamelogic.ReqUseFortressItem.Parser.ParseFrom(game.Payload(0x2eb2)).ItemUserId);
                game.Answer("ResOpenFortressEnemy", game.Answer("ResOpenFortressEnemy").Replace("\"Amount\": 30", "\"Amount\": 45"));
                game.Click(Popup + "FortressMessageBoxPopup(Clone)/bg/btnPanel/confirmBtn");
                game.Until(() => game.Text(Boss + "content/reward/coinLabel") == "45");
                Assert.Equal(asked + 1, game.Count(0x2ea1));
                Assert.Null(game.Find(Boss + "bottomBar/refreshButton"));
                game.Click("UICanvas/Dynamic/PopupWindow/FortressBossPopup(Clone)/bg/bottomBar/fightButton");
                game.Until(() => HUSingleton<WorldManager>.Instance.CurrentGameplay is GameplayFortressBossFight, 30f);
                game.Until(() => game.Count(0x2ea4) == 2, 120f);
                Assert.Equal(8, Gamelogic.ReqFortressGridBattle.Parser.ParseFrom(game.Payload(0x2ea4)).GridId);
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetFortressData) == 4 && DQWindowManager.Instance.CheckIsOpen<UIFortressWindow>(), 30f);
            }
        }

        // A fight starts only once the main gameplay holds the battle (after the login or the last fight).
        private static void WaitForMain(GameRun game)
        {
            game.Until(() => HUSingleton<WorldManager>.Instance.CurrentGameplay is GameplayMain && User.Me.IsFightModuleAvailable, 30f);
        }

        // The fortress window data is a singleton that outlives a GameRun; a new game starts with no map drawn.
        private static void NewGame()
        {
            UIFortressWindowData.Instance.UIData = new FortressUIData();
        }

        // Clicks the hero icon of a scroll's cell.
        private static void ClickCell(GameRun game, string scroll, int index)
        {
            Transform cell = game.Find(scroll).GetComponent<LoopScrollRect>().content.GetChild(index);
            Assert.True(EventSystem.SimulateClick(cell.Find("heroIcon").gameObject));
            game.Frames(0.2f);
        }

        private static void CloseMessages(GameRun game)
        {
            DQWindowManager.Instance.CloseWindow<UIFortressMessagePopup>();
            DQWindowManager.Instance.CloseWindow<UIFortressGetRewardPopup>();
            game.Frames(0.1f);
        }

        // A lost fight: heroes of 10 hit points fall to the guards; the fight ends with ReqFortressFightLose and the
        // heroes' hit points, and its answer brings the node map back.
        [Fact]
        public void LostFortressFightSendsTheLoseRequest()
        {
            using (var game = new GameRun("\"SysMaxHP\": 2530", "\"SysMaxHP\": 10", PastStage1, PastStage2))
            {
                game.LogIn("tester");
                NewGame();
                game.Click(Castle + "intendedPanel/banner/crusadeButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressWindow>());
                WaitForMain(game);
                GoTo(game, 1);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressGuardPopup>());
                game.Click(Popup + "FortressGuardPopup(Clone)/Bg/bottomBar/openButton");
                game.Until(() => game.Requested(0x2ea6), 120f);
                Assert.False(game.Requested(0x2ea3));
                var lose = Gamelogic.ReqFortressGridBattle.Parser.ParseFrom(game.Payload(0x2ea6));
                Assert.Equal(1, lose.GridId);
                Assert.Equal(2, lose.HeroesleftHp.Count);
                Assert.All(lose.HeroesleftHp, h => Assert.Equal(0, h.LeftHp));
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetFortressData) == 2 && DQWindowManager.Instance.CheckIsOpen<UIFortressWindow>(), 30f);
            }
        }

        // A guarded chest: opening it starts the elite fight against the chest's monster (no reward yet); the fight
        // ends with the elite win request for the chest node.
        [Fact]
        public void GuardedChestStartsTheFightAgainstItsMonster()
        {
            using (var game = new GameRun("\"ResOpenFortressBox\": {", "\"ResOpenFortressBox\": {\"IsMonster\": true, \"MonsterId\": 9101, \"MonsterLevel\": 1, ", PastStage1, PastStage2))
            {
                game.LogIn("tester");
                NewGame();
                game.Click(Castle + "intendedPanel/banner/crusadeButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressWindow>());
                WaitForMain(game);
                GoTo(game, 3);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFortressEventPopup>());
                game.Click(Popup + "FortressEventPopup(Clone)/Bg/choicesBar/item0");
                game.Until(() => HUSingleton<WorldManager>.Instance.CurrentGameplay is GameplayFortressEliteMonsterFight, 30f);
                Assert.Single(UIFortressWindowData.Instance.UserData.FortressRelics);
                game.Until(() => game.Requested(0x2ea4), 120f);
                Assert.Equal(3, Gamelogic.ReqFortressGridBattle.Parser.ParseFrom(game.Payload(0x2ea4)).GridId);
            }
        }

        // Moves the run to the node before n (the stand-in keeps no run state) and clicks node n on the map.
        private static void GoTo(GameRun game, int n)
        {
            FortressUserData data = UIFortressWindowData.Instance.UserData;
            data.CurrentNodeId = n == 1 ? -1 : n - 1;
            data.MovePath = new int[n - 1];
            for (int i = 0; i < n - 1; i++)
            {
                data.MovePath[i] = i + 1;
            }
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressRouteUpdate, "Fortress_L2U");
            game.Click(Fortress + "mapScroll/Viewport/Content/FortressMap1(Clone)/NodeParent/" + n);
            game.Until(() => data.CurrentNodeId == n);
        }

        // A fortress hero in six pieces of set 1 and two of set 2 (counted after it) keeps set 1's six-piece skill.
        [Fact]
        public void FortressHeroKeepsItsSixPieceSetSkillBesideAnotherSet()
        {
            TableBattle.WithSetOneSixPieceSkill(skillId =>
            {
                Gamelogic.ReplayUserHeroInfo replay = TableBattle.Hero(1001, 1);
                var hero = new Gamelogic.ReplayFortressHeroInfo { UserHeroID = 1, HeroBaseID = 1001, PositionId = 1, Level = 10, Rank = 1, AttriData = replay.AttriData };
                hero.EquipBaseId.AddRange(new[] { 1406, 1406, 1406, 1406, 1406, 1406, 1416, 1416 });
                var data = new FortressUserData();
                data.ResetHeroes(new Google.Protobuf.Collections.RepeatedField<Gamelogic.ReplayFortressHeroInfo> { hero });

                Assert.Equal(skillId, data.FortressHeros[0].FortressOptionData.SuitSkill.SkillId);
            });
        }
    }
}
