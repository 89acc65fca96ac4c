using BELVOLOR;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // The adventure and the mine, run from the menu against the stand-in servers.
    public class AdventureMineTests
    {
        private const string Menu = "UICanvas/Dynamic/FixedWindow/MenuWindow(Clone)/";
        private const string Adv = "UICanvas/Dynamic/NormalWindow/AdventureWindow(Clone)/content/";
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";
        private const string Confirm = Popup + "MessageBoxPopup(Clone)/sample4/bg4/checkBtn4";

        // J-F-ADVENTURE: the menu's adventure tab opens the grid map from the server's data; a guarded cell is refused,
        // an unexplored cell is unlocked, and each kind of event opens its popup, sends its request and shows the answer.
        [Fact]
        public void AdventureMapOpensAndItsCellsRunTheirEvents()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Menu + "BottomPanel/adventureButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdventureWindow>());
                game.Frames(0.3f);
                Assert.Equal("20/30", game.Text(Adv + "topView/lifePanel/bg/value"));

                // Cell 19 lies next to the monster of cell 20: refused without a request.
                Cell(game, 19);
                Assert.Equal("A monster guards this cell.", game.Text(Popup + "MessageBoxPopup(Clone)/sample1/bg1/text1"));
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsUnlockAdventureGrid));
                Close<UIMessageBoxPopup>(game);
                // Cell 1 is unlocked: the answer reveals a silver chest, which opens on arrival; with no key it stays shut.
                Cell(game, 1);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdventureBoxPopup>());
                Assert.Equal("19/30", game.Text(Adv + "topView/lifePanel/bg/value"));
                game.Click(Popup + "BoxPopup(Clone)/BoxBg/openButton");
                Assert.Equal("You need a silver key.", game.Text(Popup + "MessageBoxPopup(Clone)/sample1/bg1/text1"));
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsOpenAdventureBox));
                game.Click(Popup + "BoxPopup(Clone)/BoxBg/closeButton");

                // A free reward (cell 3): the event popup, its confirmation, the result with a key and a jewel.
                Cell(game, 3);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdvEventPopup>());
                Assert.Equal("An unguarded chest.", game.Text(Popup + "AdvEventPopup(Clone)/Bg/content/des"));
                game.Click(Popup + "AdvEventPopup(Clone)/Bg/comfirmButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdvResultPopup>());
                Assert.Equal(1, User.Me.SilverKey);
                game.Click(Popup + "AdvResultPopup(Clone)/Bg/comfirmButton");

                // Now the chest opens.
                Cell(game, 1);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdventureBoxPopup>());
                game.Click(Popup + "BoxPopup(Clone)/BoxBg/openButton");
                game.Until(() => User.Me.Gold == 25700);
                Close<UIMessageBoxPopup>(game);

                // A campfire (cell 9) restores the stamina; the horn (cell 7) clears the floor's monsters.
                Cell(game, 9);
                game.Click(Popup + "AdvEventPopup(Clone)/Bg/comfirmButton");
                game.Until(() => game.Text(Adv + "topView/lifePanel/bg/value") == "30/30");
                Assert.Equal("Your stamina is full again.", game.Text(Popup + "AdvResultPopup(Clone)/Bg/contentMes/des"));
                game.Click(Popup + "AdvResultPopup(Clone)/Bg/comfirmButton");
                Cell(game, 7);
                game.Click(Popup + "AdvEventPopup(Clone)/Bg/comfirmButton");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsOpenAdventureMonsterClear));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdvResultPopup>());
                game.Click(Popup + "AdvResultPopup(Clone)/Bg/comfirmButton");

                // The merchant (cell 6) names the cost of this floor group; the compass (cell 8) shows the portal.
                Cell(game, 6);
                Assert.Equal("A merchant offers a reward for 500 gold.", game.Text(Popup + "AdvEventPopup(Clone)/Bg/content/des"));
                game.Click(Popup + "AdvEventPopup(Clone)/Bg/closeButton");
                Cell(game, 8);
                game.Click(Popup + "AdvEventPopup(Clone)/Bg/comfirmButton");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsOpenAdventureCompass));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdvResultPopup>());
                game.Click(Popup + "AdvResultPopup(Clone)/Bg/comfirmButton");

                // The discount store (cell 11) and its purchase.
                Cell(game, 11);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdventureStorepopup>());
                game.Click(Popup + "StorePopup(Clone)/StoreBg/comfirmButton");
                game.Click(Confirm);
                game.Until(() => User.Me.Diamond == 640);
                Close<UIMessageBoxPopup>(game);

                // The throne (cell 12): refused with no hero, then a hero fills in and it opens.
                Cell(game, 12);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIThroneOrSwordPopup>());
                game.Click(Popup + "ThroneOrSwordPopup(Clone)/ThroneBg/comfirmButton");
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsOpenAdventureThrone));
                game.Click(Popup + "ThroneOrSwordPopup(Clone)/ThroneBg/content/addAutoButton");
                game.Click(Popup + "ThroneOrSwordPopup(Clone)/ThroneBg/comfirmButton");
                game.Until(() => User.Me.Diamond == 690);
                Close<UIMessageBoxPopup>(game);

                // The idol (cell 10): a hero picked, a trait asked for with the jewel.
                Cell(game, 10);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdventureGodPopup>());
                // The hero picker lists the user's heroes with the first one chosen; the second one picked goes back.
                game.Click(Popup + "GodPopup(Clone)/GodBg/content/heroPanel/heroItem");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdventureHeroSelectedPopup>());
                Transform picks = game.Find(Popup + "SelectedHeroPopup(Clone)/Bg/contentBg/herosScrollRect/Viewport/Content").transform;
                Assert.Equal(User.Me.MyHeroList.Count, picks.childCount);
                Assert.True(picks.GetChild(0).Find("selectedFrame").gameObject.activeSelf);
                Assert.Equal(User.Me.MyHeroList[1].UserData.Level.ToString(), picks.GetChild(1).Find("lvlBg/lvlText").GetComponent<StyleText>().text);
                game.Click(picks.GetChild(1).Find("heroIcon"));
                Assert.True(picks.GetChild(1).Find("selectedFrame").gameObject.activeSelf);
                Assert.False(picks.GetChild(0).Find("selectedFrame").gameObject.activeSelf);
                game.Click(Popup + "SelectedHeroPopup(Clone)/Bg/selectButton");
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIAdventureHeroSelectedPopup>());
                game.Click(Popup + "GodPopup(Clone)/GodBg/comfirmButton");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsOpenAdventureIdol));
                Assert.Equal(User.Me.MyHeroList[1].UserData.UserHeroId, Gamelogic.ReqOpenAdventureIdol.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsOpenAdventureIdol)).UserHeroID);
                Close<UIAdventureGodPopup>(game);

                // A hero joins the team of two (cell 13).
                Cell(game, 13);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdvSelectHeroTeamPopup>());
                Transform heroes = game.Find(Popup + "AdvSelectHeroTeamPopup(Clone)/Bg/content/HeroList/HeroScroll/Viewport/Content").transform;
                for (int i = 0; i < heroes.childCount; i++)
                {
                    EventSystem.SimulateClick(heroes.GetChild(i).Find("heroIcon").gameObject);
                }
                game.Click(Popup + "AdvSelectHeroTeamPopup(Clone)/Bg/openButton");
                game.Until(() => !DQWindowManager.Instance.CheckIsOpen<UIAdvSelectHeroTeamPopup>());
                game.Frames(0.3f);
                Assert.True(game.Find(Adv + "showHeroTeam/heroList/item2") != null);

                // The team's order saved.
                game.Click(Adv + "showHeroTeam/changeButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISetTeamPosPopup>());
                // Saving an unchanged team sends nothing; the first two heroes swapped are saved.
                game.Click(Popup + "SetTeamPosWindow(Clone)/saveButton");
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsUpdateAdventureTeam));
                game.Click(Adv + "showHeroTeam/changeButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISetTeamPosPopup>());
                game.Frames(0.2f);
                Transform candidates = game.Find(Popup + "SetTeamPosWindow(Clone)/BottomBg/heroShowPanel/heroSelectScroll/Viewport/Content").transform;
                foreach (int i in new[] { 0, 1, 0, 1 })
                {
                    Assert.True(EventSystem.SimulateClick(candidates.GetChild(i).Find("heroIcon").gameObject));
                    game.Frames(0.1f);
                }
                game.Click(Popup + "SetTeamPosWindow(Clone)/saveButton");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsUpdateAdventureTeam));
                Close<UISetTeamPosPopup>(game);

                // The smash spends stamina for rewards.
                game.Click(Adv + "topView/smashBtn");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdvSmashPopup>());
                game.Click(Popup + "AdvSmashPopup(Clone)/bg/butButton");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsAdventureFastConsume));
                game.Until(() => User.Me.Gold == 31600);
                Close<UIMessageBoxPopup>(game);

                // The portal (cell 4) leads to the second floor.
                Cell(game, 4);
                game.Click(Popup + "AdvEventPopup(Clone)/Bg/comfirmButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdvResultPopup>());
                Assert.Equal("Floor 2", game.Text(Adv + "topView/topTitle/Text"));
                game.Click(Popup + "AdvResultPopup(Clone)/Bg/comfirmButton");

                // Leaving the adventure reports a lost run and reloads the map.
                game.Click(Adv + "showHeroTeam/exitButton");
                game.Click(Confirm);
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsAdventureEnemyLose));
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetAdventureData) == 2);
            }
        }

        // J-B-ADV: a monster cell's enemy answer opens the fight popup; its fight runs GameplayAdventureMonster to the
        // end, sends ReqAdvMonsterFightWin, shows the reward and, once confirmed, reloads the map.
        [Fact]
        public void AdventureMonsterFightEndsWithTheWinRequest()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Menu + "BottomPanel/adventureButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdventureWindow>());
                Cell(game, 20);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdventureFightPopup>());
                game.Click(Popup + "AdventureFightPopup(Clone)/FightBg/fightButton");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsAdventureMonsterWin), 120f);
                game.Until(() => game.Find(Popup + "MessageBoxPopup(Clone)/sample5/bg5/checkBtn5") != null);
                game.Click(Popup + "MessageBoxPopup(Clone)/sample5/bg5/checkBtn5");
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetAdventureData) == 2, 30f);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdventureWindow>());
            }
        }

        // J-B-ADV, the boss: a hero bought with diamonds joins the team; a boss cell's fight runs GameplayAdventureBoss and ends with ReqAdvBossFightWin.
        [Fact]
        public void AdventureBossFightEndsWithTheBossWinRequest()
        {
            using (var game = new GameRun("\"MonsterRank\": 0, \"GridType\": 116}", "\"MonsterRank\": 0, \"GridType\": 117}"))
            {
                game.LogIn("tester");
                game.Click(Menu + "BottomPanel/adventureButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdventureWindow>());
                // A hero bought with diamonds for the fourth slot joins the fight (the buy-back Enable_AdvHeroBuyBack names):
                // the price comes first (ReqBuyAdventureFightersCost); an add with no hero picked is refused.
                game.Click(Adv + "showHeroTeam/heroAddBtnList/item3/heroIcon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdvSelectHeroTeamPopup>());
                game.Frames(0.2f);
                Assert.Equal("Spend 50 diamonds to add a hero?", game.Text(Popup + "AdvSelectHeroTeamPopup(Clone)/Bg/content/des"));
                game.Click(Popup + "AdvSelectHeroTeamPopup(Clone)/Bg/openButton");
                Assert.Equal("Choose a hero to add.", game.Text(Popup + "MessageBoxPopup(Clone)/sample1/bg1/text1"));
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsBuyAdventureFightersMake));
                Transform heroes = game.Find(Popup + "AdvSelectHeroTeamPopup(Clone)/Bg/content/HeroList/HeroScroll/Viewport/Content").transform;
                for (int i = 0; i < heroes.childCount; i++)
                {
                    EventSystem.SimulateClick(heroes.GetChild(i).Find("heroIcon").gameObject);
                }
                game.Click(Popup + "AdvSelectHeroTeamPopup(Clone)/Bg/openButton");
                game.Until(() => User.Me.Diamond == 630);
                Assert.Equal(4, Gamelogic.ReqAddAdventureFighter.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsBuyAdventureFightersMake)).NewHeroTeamPos);
                Cell(game, 22);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdventureFightPopup>());
                game.Click(Popup + "AdventureFightPopup(Clone)/FightBg/fightButton");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsAdventureBossWin), 120f);
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsAdventureMonsterWin));
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetAdventureData) == 2, 30f);
            }
        }

        // J-F-ADVENTURE, the entrance: with no run under way the entrance popup opens and its team picker asks for five
        // heroes; the player's three are refused and nothing goes out.
        [Fact]
        public void AdventureEntranceRefusesATeamOfFewerThanFive()
        {
            using (var game = new GameRun("\"Status\": 1, \"FloorGroup\": 1", "\"Status\": 0, \"FloorGroup\": 1"))
            {
                game.LogIn("tester");
                game.Click(Menu + "BottomPanel/adventureButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAdvEntrancePopup>());
                game.Click(Popup + "AdvEntrancePopup(Clone)/AdvEntrance/content/comfirmButton");
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UIAdvSelectHeroTeamPopup>());
                Transform heroes = game.Find(Popup + "AdvSelectHeroTeamPopup(Clone)/Bg/content/HeroList/HeroScroll/Viewport/Content").transform;
                for (int i = 0; i < heroes.childCount; i++)
                {
                    EventSystem.SimulateClick(heroes.GetChild(i).Find("heroIcon").gameObject);
                }
                game.Click(Popup + "AdvSelectHeroTeamPopup(Clone)/Bg/openButton");
                Assert.Equal("The adventure team needs five heroes.", game.Text(Popup + "MessageBoxPopup(Clone)/sample1/bg1/text1"));
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsSetAdventureFighters));
            }
        }

        private const string Mine = "UICanvas/Dynamic/NormalWindow/MinerWindow(Clone)/content/";
        private const string Homeland = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/ContentPanel/homelandButton";
        private const string Detail = Popup + "MineDetailPopup(Clone)/Bg/";

        // J-F-MINE: the castle's homeland button opens the homeland, whose mine button opens the mine window with its
        // pits; sign-in, a locked pit refused for want of items, a working pit's levy, inspiration, level-up and release, the hire list and its search, a miner's
        // detail, the products, the log, the retirement and the employer's detail with a revolt each go out and show their answers.
        [Fact]
        public void MineWindowOpensAndItsPitsAndMinersAnswer()
        {
            using (var game = new GameRun("\"StageId\": 1,", "\"StageId\": 3,"))
            {
                game.LogIn("tester");
                OpenMine(game);
                Assert.Equal("4/5", game.Text(Mine + "userDataPanel/levyTimesRemain/value"));
                Assert.Equal("Gold Mine", game.Text(Mine + "mineList/item0/mineName"));
                Assert.Equal("Brannoc", game.Text(Mine + "mineList/item0/minerName/name"));
                Assert.Equal("Iron Mine", game.Text(Mine + "mineList/item2/mineName"));

                // Sign-in.
                game.Click(Mine + "userDataPanel/signButton");
                game.Until(() => User.Me.Diamond == 690);
                Close<UIMessageBoxPopup>(game);

                // The locked pit costs 500 altar coins; the player has 300: refused.
                game.Click(Mine + "mineList/item2");
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UIMineUnlockPopup>());
                game.Click(Popup + "UnlockMinePopup(Clone)/Bg/content/unlockButton");
                Assert.False(game.Requested(12423));
                game.Click(Popup + "MessageBoxPopup(Clone)/sample4/bg4/giveUpBtn4");
                game.Click(Popup + "UnlockMinePopup(Clone)/Bg/closeButton");

                // The products of the working pit.
                game.Click(Mine + "mineList/item0/progressSlider/collectButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIMineGetProductPopup>());
                game.Click(Popup + "MineGetProductPopup(Clone)/Bg/comfirmButton");
                game.Until(() => User.Me.Gold == 26800);
                Close<UIMessageBoxPopup>(game);

                // The working pit: its detail, a levy, an inspiration, a level-up, the release.
                game.Click(Mine + "mineList/item0");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIMineDetailPopup>());
                game.Click(Detail + "minerDetail/levyButton");
                game.Click(Confirm);
                game.Until(() => User.Me.Gold == 26000);
                Close<UIMessageBoxPopup>(game);
                Assert.Equal("3/5", game.Text(Detail + "levyTimesRemain/value"));
                game.Click(Detail + "minerDetail/inspireButton");
                game.Click(Confirm);
                game.Until(() => User.Me.Diamond == 660);
                Assert.Equal("2/3", game.Text(Detail + "inspireTimesRemain/value"));
                game.Click(Detail + "mineDetail/levelUpShow/levelUpButton");
                game.Until(() => game.Requested(12423));
                game.Until(() => User.Me.GetItemNum(5) == 290);
                game.Click(Detail + "minerDetail/releaseButton");
                game.Until(() => game.Find(Detail + "minerEmpty/employButton") != null);

                // The hire list, its search and a miner's detail.
                game.Click(Detail + "minerEmpty/employButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISelectMinerPopup>());
                game.Frames(0.2f);
                Assert.Equal(2, game.Find(Popup + "SelectMinerPopup(Clone)/bg/content/minerScrollRect/Viewport/Content").transform.childCount);
                game.Type(Popup + "SelectMinerPopup(Clone)/bg/content/searchPanel/searchBar", "20002");
                game.Click(Popup + "SelectMinerPopup(Clone)/bg/content/searchPanel/searchButton");
                game.Until(() => game.Requested(12436));
                Transform first = game.Find(Popup + "SelectMinerPopup(Clone)/bg/content/minerScrollRect/Viewport/Content").transform.GetChild(0);
                EventSystem.SimulateClick(first.Find("minerIcon/iconMask/icon").gameObject);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIMinerDetailPopup>());
                Close<UIMinerDetailPopup>(game);
                Close<UISelectMinerPopup>(game);
                Close<UIMineDetailPopup>(game);

                // The log, the employer, the retirement.
                game.Click(Mine + "userDataPanel/eventButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIEventListPopup>());
                game.Frames(0.2f);
                string log = GameRun.Texts(game.Find(Popup + "EventListPopup(Clone)").transform);
                Assert.Contains("You levied Brannoc for 100Altar Coin", log);
                Assert.Contains("You hired Sefira: won", log);
                Assert.Contains("Gold Mine rose to level 2", log);
                Close<UIEventListPopup>(game);
                game.Click(Mine + "userDataPanel/exitButton");
                game.Click(Confirm);
                game.Until(() => game.Find("UICanvas/Dynamic/NormalWindow/MinerWindow(Clone)/WaitingBackPanel") != null);
                // The employer's detail and a revolt against him: the battle data goes out and the fight begins.
                game.Click(Mine + "userDataPanel/employerButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIEmployerDetailPopup>());
                Assert.Equal("2/3", game.Text(Popup + "EmployerDetailPopup(Clone)/Bg/revoltRemain/valueBg/value"));
                game.Click(Popup + "EmployerDetailPopup(Clone)/Bg/comfirmButton");
                game.Until(() => game.Requested(12431));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFightWindow>());
            }
        }

        // J-B-MINE: a free miner's fight button fetches both teams, GameplayMiniFight runs to its end and sends
        // ReqUpdateMineBattleResult; the result popup shows and its confirmation reloads the mine. A battle in the log
        // replays.
        [Fact]
        public void MineFightEndsWithTheResultRequestAndItsReplayPlays()
        {
            using (var game = new GameRun("\"StageId\": 1,", "\"StageId\": 3,"))
            {
                game.LogIn("tester");
                OpenMine(game);
                game.Click(Mine + "mineList/item0");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIMineDetailPopup>());
                game.Click(Detail + "minerDetail/releaseButton");
                game.Until(() => game.Find(Detail + "minerEmpty/employButton") != null);
                game.Click(Detail + "minerEmpty/employButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISelectMinerPopup>());
                game.Frames(0.2f);
                Transform first = game.Find(Popup + "SelectMinerPopup(Clone)/bg/content/minerScrollRect/Viewport/Content").transform.GetChild(0);
                Assert.True(EventSystem.SimulateClick(first.Find("fightButton").gameObject));
                game.Until(() => game.Requested(12432), 120f);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIMineBattleResultPopup>());
                game.Click(Popup + "MineBattleResultPopup(Clone)/confirmButton");
                game.Until(() => game.Count(12421) == 2, 30f);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIMinerWindow>());

                game.Click(Mine + "userDataPanel/eventButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIEventListPopup>());
                game.Frames(0.2f);
                Transform hire = game.Find(Popup + "EventListPopup(Clone)/bg/content/eventScrollRect/Viewport/Content").transform.GetChild(2);
                Assert.True(EventSystem.SimulateClick(hire.Find("record").gameObject));
                game.Until(() => game.Requested(12435));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIReplayFightWindow>(), 30f);
            }
        }

        // J-F-MINE: the mine (like the whole homeland) opens at the third stage; before it the castle's homeland button
        // shows its lock and takes no tap.
        [Fact]
        public void MineIsRefusedBeforeItsStage()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                Assert.NotNull(game.Find(Homeland + "/lockPanel"));
                Assert.False(EventSystem.SimulateClick(game.Find(Homeland + "/icon")));
                game.Frames(0.3f);
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIHomelandEntranceWindow>());
                Assert.False(game.Requested(12421));
            }
        }

        // The castle's homeland button, then the homeland's mine button, which asks for the mine page.
        private static void OpenMine(GameRun game)
        {
            game.Click(Homeland + "/icon");
            game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIHomelandEntranceWindow>());
            game.Click("UICanvas/Dynamic/NormalWindow/HomelandEntranceWindow(Clone)/content/bar/mineButton");
            game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIMinerWindow>());
            game.Frames(0.3f);
        }


        private static void Close<T>(GameRun game) where T : UIBaseWindow
        {
            DQWindowManager.Instance.CloseWindow<T>();
            game.Frames(0.1f);
        }

        private static void Cell(GameRun game, int index)
        {
            Transform content = game.Find(Adv + "bottomMap/adventureScrollRect/Viewport/Content").transform;
            Assert.True(EventSystem.SimulateClick(content.GetChild(index).gameObject));
            game.Frames(0.3f);
        }
    }
}
