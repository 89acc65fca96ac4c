using System.Collections.Generic;
using BELVOLOR;
using UnityEngine;
using Xunit;
using MsgId = Gamelogic.MsgId;

namespace Game.Tests
{
    // Heroes and equipment, run from the menu against the stand-in servers.
    public class HeroTests
    {
        private const string Menu = "UICanvas/Dynamic/FixedWindow/MenuWindow(Clone)/";
        private const string List = "UICanvas/Dynamic/NormalWindow/HeroSelectWindow(Clone)/content/";
        private const string Detail = "UICanvas/Dynamic/NormalWindow/HeroDetailWindow(Clone)/content/contentPanel/";
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";

        // J-F-HERO: the list and detail show the server's heroes with their table stats; every hero request goes out
        // from its window (detail tabs and buttons, rank-up, artifact, bag tips, exchange pages, team
        // recommendations) and the answers show in the windows. Arthur is at level 150 (artifacts from 40), Brunhild
        // at 15 (the top of her rank); a spare Arthur (4) stands outside the team; engraving, fate and trait stones
        // are in the bag.
        [Fact]
        public void HeroListDetailAndEveryHeroRequestRoundTrips()
        {
            using (var game = new GameRun(
                "{ \"UserHeroID\": 1, \"HeroBaseID\": 1001, \"Level\": 5, \"Rank\": 1,", "{ \"UserHeroID\": 1, \"HeroBaseID\": 1001, \"Level\": 150, \"Rank\": 2,",
                "{ \"UserHeroID\": 2, \"HeroBaseID\": 1002, \"Level\": 4, \"Rank\": 1,", "{ \"UserHeroID\": 4, \"HeroBaseID\": 1001, \"Level\": 1, \"Rank\": 0 }, { \"UserHeroID\": 2, \"HeroBaseID\": 1002, \"Level\": 15, \"Rank\": 1,",
                "\"MyItemDataList\": [ ", "\"MyItemDataList\": [ { \"Type\": 4, \"TypeDetailID\": 38, \"Num\": 3 }, { \"Type\": 4, \"TypeDetailID\": 17, \"Num\": 10 }, { \"Type\": 4, \"TypeDetailID\": 40, \"Num\": 2 }, "))
            {
                game.LogIn("tester");
                HeroFlows(game);
            }
        }

        // Enable_HeroEngraving: the attribute page's engraving icon refuses Celeste (below level 150); the popups of
        // Arthur and Brunhild (150 here) level their engravings up from 0 to 1.
        [Fact]
        public void EngravingLevelsUpTwoHeroesFromTheAttributePage()
        {
            using (var game = new GameRun(
                "{ \"UserHeroID\": 1, \"HeroBaseID\": 1001, \"Level\": 5, \"Rank\": 1,", "{ \"UserHeroID\": 1, \"HeroBaseID\": 1001, \"Level\": 150, \"Rank\": 2,",
                "{ \"UserHeroID\": 2, \"HeroBaseID\": 1002, \"Level\": 4, \"Rank\": 1,", "{ \"UserHeroID\": 2, \"HeroBaseID\": 1002, \"Level\": 150, \"Rank\": 2,",
                "\"MyItemDataList\": [ ", "\"MyItemDataList\": [ { \"Type\": 4, \"TypeDetailID\": 38, \"Num\": 3 }, "))
            {
                game.LogIn("tester");
                OpenDetail(game);
                const string icon = Detail + "BottomHalf/attributeBottom/skillBlock/heroEngraving/heroEngravingIcon";
                const string engrave = Popup + "HeroEngravingLevelUpPopup(Clone)/bg/";
                game.Click(icon);
                Assert.Equal("Unlocks at hero level 150.", game.Text(Popup + "MessageBoxPopup(Clone)/sample1/bg1/text1"));
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIHeroEngravingLevelUpPopup>());
                foreach (int id in new[] { 1, 2 })
                {
                    ShowHero(game, id);
                    game.Click(icon);
                    Assert.Equal("Lv.0", game.Text(engrave + "lvlChange/oldValue"));
                    game.Click(engrave + "levelUpButton");
                    game.Until(() => User.Me.GetHeroById(id).UserData.HeroEngravingInfo.Level == 1);
                    Assert.Equal("Lv.1", game.Text(engrave + "lvlChange/oldValue"));
                    game.Click(engrave + "closeButton");
                }
            }
        }

        // The detail's country icon opens the country tip: its text names the countries and which beats which; the
        // class icon's tip shows without it.
        [Fact]
        public void HeroDetailCountryIconOpensTheCountryTip()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                OpenDetail(game);
                game.Click(Detail + "TopHalf/heroModelPanel/heroMajor");
                Assert.DoesNotContain("Hero Countries", GameRun.Texts(game.Find(Popup + "TipWindow(Clone)").transform));
                game.Click(Popup + "TipWindow(Clone)/mask");
                game.Click(Detail + "TopHalf/heroModelPanel/heroCountry");
                string shown = GameRun.Texts(game.Find(Popup + "TipWindow(Clone)/CountryTip/heroCountryTip").transform);
                Assert.Contains("Hero Countries", shown);
                Assert.Contains("Crimson Empire beats Northern Alliance", shown);
            }
        }

        // The attribute page's level-up raises the hero on display: Arthur five levels by the five-level button, then
        // Brunhild, whose five levels the souls left no longer cover, one by the single button; the others, Celeste in
        // resonance at level 3 among them, stay as they were.
        [Fact]
        public void LevelUpRaisesTheChosenHeroOnly()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                OpenDetail(game);
                foreach ((int id, string button, int up) in new[] { (1, "levelUpMoreButton", 5), (2, "levelUpButton", 1) })
                {
                    var levels = new Dictionary<int, int>();
                    User.Me.GetHeroes().ForEach(h => levels[h.UserHeroId] = h.UserData.Level);
                    ShowHero(game, id);
                    game.Click(Detail + "BottomHalf/attributeBottom/heroLevelBlock/levelUpContent/" + button);
                    game.Until(() => User.Me.GetHeroById(id).UserData.Level == levels[id] + up);
                    Assert.Equal("Lv." + User.Me.GetHeroById(id).UserData.Level, game.Text(Detail + "TopHalf/heroAttributes/heroLevel"));
                    Assert.All(User.Me.GetHeroes().FindAll(h => h.UserHeroId != id), h => Assert.Equal(levels[h.UserHeroId], h.UserData.Level));
                }
            }
        }

        // Enable_StarUpFromLow: the star page opens for the three-star Arthur and Brunhild; short of gold the star-up
        // is refused, with it each goes out and its answer makes that hero four-star, the others left as they were.
        [Fact]
        public void StarUpFromLowRaisesTwoThreeStarHeroes()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                OpenDetail(game);
                const string tab = "UICanvas/Dynamic/NormalWindow/HeroDetailWindow(Clone)/content/topPanel/risingStarButton";
                const string button = Detail + "BottomHalf/raisingStarBottom/valid/raisingStarButton";
                ShowHero(game, 1);
                game.Click(tab);
                game.Click(button);
                Assert.Equal("Not enough gold. Go and get more?", game.Text(Popup + "MessageBoxPopup(Clone)/sample4/bg4/frame4/text4"));
                Assert.False(game.Requested((int)MsgId.EMsgToGsfromCsHeroStarUp));
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                foreach (int id in new[] { 1, 2 })
                {
                    User.Me.UpdateGold(100000);
                    HeroInfo hero = User.Me.GetHeroById(id);
                    List<HeroInfo> others = User.Me.GetHeroes().FindAll(h => h.UserHeroId != id);
                    ShowHero(game, id);
                    game.Click(tab);
                    game.Click(button);
                    game.Until(() => User.Me.GetHeroById(id).HeroTemplate.Star == 4);
                    Assert.Equal(hero.HeroTemplate.BaseConfigId, User.Me.GetHeroById(id).HeroTemplate.BaseConfigId);
                    Assert.Equal(hero.UserData.Level, User.Me.GetHeroById(id).UserData.Level);
                    Assert.All(others, h => Assert.Same(h, User.Me.GetHeroById(h.UserHeroId)));
                    DQWindowManager.Instance.CloseWindow<HeroStarUpSuccessPopupUI>();
                    DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                }
            }
        }

        // Enable_HeroDiamondChange: the diamond page of the exchange window offers the four-star heroes (Brunhild is
        // four-star here, and Celeste). Each goes through cost, roll and keep; leaving before the keep is refused; the
        // keep turns the chosen hero into the one rolled for it and leaves the other as it was.
        [Fact]
        public void DiamondChangeReplacesTwoFourStarHeroes()
        {
            using (var game = new GameRun("\"HeroBaseID\": 1002, \"Level\": 4,", "\"HeroBaseID\": 10024, \"Level\": 4,"))
            {
                game.LogIn("tester");
                const string change = "UICanvas/Dynamic/NormalWindow/HeroChangeWindow(Clone)/";
                const string diamond = change + "diamondBg/";
                const string chooser = change + "chooseChangeHeroPopup/bg/";
                OpenExchange(game, "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/ContentPanel/");
                game.Click(change + "rightArrow");
                foreach (int id in new[] { 2, 3 })
                {
                    HeroInfo other = User.Me.GetHeroById(5 - id);
                    List<HeroInfo> fours = User.Me.GetHeroes().FindAll(h => h.HeroTemplate.Star == 4);
                    game.Click(diamond + "addHeroButton");
                    game.Click(GameRun.ActiveChild(game.Find(chooser + "frame/heroScroll/Viewport/Content").transform, fours.FindIndex(h => h.UserHeroId == id)).Find("heroIcon"));
                    game.Click(chooser + "checkButton");
                    game.Until(() => game.Find(diamond + "waitState/changeHeroButton") != null);
                    game.Click(diamond + "waitState/changeHeroButton");
                    game.Until(() => game.Find(diamond + "preSeeState/keepChangeButton") != null);
                    game.Click(change + "buttonBar/backButton");
                    Assert.Equal("Finish the current hero change first.", game.Text(Popup + "MessageBoxPopup(Clone)/sample1/bg1/text1"));
                    DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                    int rolled = GS2CSHandler.BlackBoard.GetInfo<int>("HeroDiamondChangeResultHeroID");
                    game.Click(diamond + "preSeeState/keepChangeButton");
                    game.Until(() => User.Me.GetHeroById(id).HeroTemplate.HeroId == rolled);
                    Assert.Same(other, User.Me.GetHeroById(5 - id));
                    DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                }
            }
        }

        private static void HeroFlows(GameRun game)
        {
            const string castle = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/ContentPanel/";
            const string bag = "UICanvas/Dynamic/NormalWindow/BagWindow(Clone)/content/";
            const string tip = Popup + "TipWindow(Clone)/";
            const string change = "UICanvas/Dynamic/NormalWindow/HeroChangeWindow(Clone)/";

            const string chooser = change + "chooseChangeHeroPopup/bg/";
            game.Click(Menu + "BottomPanel/castleButton");

            // The altar's quick put places the spare Arthur (not the team's heroes), the preview leaves him, the
            // break-down removes him.
            game.Click(castle + "altarButton/icon");
            const string altar = "UICanvas/Dynamic/NormalWindow/AltarWindow(Clone)/content/";
            game.Click(altar + "bg/operateBar/quickPutButton");
            game.Click(altar + "bg/operateBar/preCheckButton");
            game.Until(() => game.Find(Popup + "MessageBoxPopup(Clone)") != null);
            Assert.NotNull(User.Me.GetHeroById(4));
            DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
            game.Click(altar + "bg/operateBar/resolveButton");
            game.Until(() => User.Me.GetHeroById(4) == null);
            Assert.Equal(3, User.Me.GetHeroes().Count);
            DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
            game.Click(altar + "buttonBar/backButton");

            // Traits from the bag: the trait stone's tip leads to its page, where the stone is refused with no hero
            // chosen; the hero chooser picks Arthur and the answer gives him his first trait.
            HeroInfo arthur = User.Me.GetHeroById(1);
            game.Click(castle + "bagButton/icon");
            game.Until(() => game.Find(bag + "bg/tagBar/itemTag") != null);
            game.Click(bag + "bg/tagBar/itemTag");
            Transform cells = game.Find(bag + "bg/contentBg/bagScrollView").GetComponent<UnityEngine.UI.LoopVerticalScrollRect>().content;
            game.Click(GameRun.ActiveChild(cells, 2).Find("icon"));
            Assert.Equal("Trait Stone", game.Text(tip + "SpeItemTip/speItemDetailTip/itemName"));
            game.Click(tip + "SpeItemTip/speItemDetailTip/openButton");
            int traits = game.Count((int)MsgId.EMsgToGsfromCsHeroTraitGet);
            game.Click(tip + "SpeItemTip/getSpeTip/comfirmButton");
            Assert.Equal(traits, game.Count((int)MsgId.EMsgToGsfromCsHeroTraitGet));
            game.Click(tip + "SpeItemTip/getSpeTip/content/heroPanel/heroItem");
            const string chooseHero = Popup + "TipSelectedHeroPopup(Clone)/Bg/";
            Transform tipHeroes = game.Find(chooseHero + "contentBg/herosScrollRect/Viewport/Content").transform;
            game.Click(tipHeroes.GetChild(User.Me.MyHeroList.IndexOf(arthur)).Find("heroIcon"));
            game.Click(chooseHero + "selectButton");
            game.Click(tip + "SpeItemTip/getSpeTip/comfirmButton");
            game.Until(() => arthur.UserData.SpecialityArray.Length == 1);
            Assert.Equal(1, User.Me.GetItemNum(40));
            DQWindowManager.Instance.CloseWindow<UITipWindow>();

            // Fragments become a hero (9, outside the team) from their bag tip. The tip's icon opens the info window of
            // the hero it makes; its team recommendation button opens the teams the server recommends.
            game.Click(bag + "bg/tagBar/fragTag");
            game.Click(GameRun.ActiveChild(cells, 0).Find("icon"));
            game.Until(() => game.Find(tip + "HeroFragTip/fragDetailTip/fragItem/Icon") != null);
            game.Click(tip + "HeroFragTip/fragDetailTip/fragItem/Icon");
            const string info = Popup + "HeroInfoWindow(Clone)/";
            Assert.Equal(arthur.HeroTemplate.LocalName, game.Text(info + "content/heroModelPanel/heroName"));
            game.Click(info + "content/heroModelPanel/teamRecBtn");
            game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIHeroTeamRecommendPopup>());
            Assert.Contains("Front line.", GameRun.Texts(game.Find(Popup + "HeroTeamRecommendPopup(Clone)").transform));
            DQWindowManager.Instance.CloseWindow<UIHeroTeamRecommendPopup>();
            game.Click(info + "closeButton");
            Assert.False(DQWindowManager.Instance.CheckIsOpen<UIHeroInfoWindow>());
            game.Click(GameRun.ActiveChild(cells, 0).Find("icon"));
            game.Until(() => game.Find(tip + "HeroFragTip/fragDetailTip/summonButton") != null);
            game.Click(tip + "HeroFragTip/fragDetailTip/summonButton");
            game.Click(tip + "HeroFragTip/fragSummonTip/summonPanel/summonButton");
            game.Until(() => User.Me.GetHeroes().Count == 4);
            int made = User.Me.GetHeroes().Find(h => h.UserHeroId > 3).UserHeroId;
            DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
            DQWindowManager.Instance.CloseWindow<UITipWindow>();
            game.Click(bag + "backButton");

            game.Click(Menu + "BottomPanel/heroInfoButton");
            game.Until(() => game.Find(List + "bg/herosScrollRect/Viewport/Content") != null);
            Assert.Equal(4, game.Find(List + "bg/herosScrollRect/Viewport/Content").transform.childCount);
            Assert.Equal("4/100", game.Text(List + "heroNumBar/heroNumBg/heroNumLabel"));

            // Capacity: the page answer opens the purchase popup, the purchase raises the cap shown.
            game.Click(List + "heroNumBar/addHeroNumButton");
            game.Until(() => game.Find(Popup + "HeroCapacityPurchasePopup(Clone)/bg/buyButton") != null);
            game.Click(Popup + "HeroCapacityPurchasePopup(Clone)/bg/buyButton");
            game.Until(() => User.Me.Diamond == 630);
            Assert.Equal("4/110", game.Text(List + "heroNumBar/heroNumBg/heroNumLabel"));
            DQWindowManager.Instance.CloseWindow<UIHeroCapacityPurchasePopup>();

            // The first cell (Celeste, four stars, in resonance at level 3) opens its detail with the stats from the tables.
            game.Click(List + "bg/herosScrollRect/Viewport/Content/" + game.Find(List + "bg/herosScrollRect/Viewport/Content").transform.GetChild(0).name + "/heroIcon");
            HeroInfo celeste = User.Me.GetHeroById(3);
            Assert.Equal("Lv.3", game.Text(Detail + "TopHalf/heroAttributes/heroLevel"));
            Assert.NotEqual("0", game.Text(Detail + "TopHalf/heroAttributes/blood/bloodValue"));

            // Rank-up from Brunhild's attribute page at the top of her rank: the window shows level 15 going to 20;
            // without breakthrough stones the upgrade is refused, with them the answer closes it and raises her rank.
            const string attri = Detail + "BottomHalf/attributeBottom/";
            ShowHero(game, 2);
            game.Click(attri + "rankUpBlock/rankUpButton");
            const string rankUp = Popup + "HeroRankUpWindow(Clone)/bg/";
            Assert.Equal("15", game.Text(rankUp + "detailBar/lvlChange/oldLvl"));
            Assert.Equal("20", game.Text(rankUp + "detailBar/lvlChange/newLvl"));
            int rankUps = game.Count((int)MsgId.EMsgToGsfromCsHeroRankUp);
            game.Click(rankUp + "upgradeButton");
            Assert.Equal(rankUps, game.Count((int)MsgId.EMsgToGsfromCsHeroRankUp));
            User.Me.UpdateGoodData(new Gamelogic.GoodData { Type = 4, TypeDetailID = 6, Num = 10 });
            game.Click(rankUp + "upgradeButton");
            game.Until(() => User.Me.GetHeroById(2).UserData.Rank == 2);
            game.Until(() => DQWindowManager.Instance.CheckIsOpen<HeroRankUpSuccessPopupUI>());
            Assert.False(DQWindowManager.Instance.CheckIsOpen<UIHeroRankUpWindow>());
            DQWindowManager.Instance.CloseWindow<HeroRankUpSuccessPopupUI>();

            ShowHero(game, 3);

            // Rebirth: the preview opens its popup, where Celeste (attack team) is refused.
            game.Click(Detail + "TopHalf/heroModelPanel/rebirthButton");
            game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIHeroRebirthPopup>());
            int resets = game.Count((int)MsgId.EMsgToGsfromCsHeroReset);
            game.Click(Popup + "HeroRebirthPopup(Clone)/Bg/comfirmButton");
            Assert.Equal(resets, game.Count((int)MsgId.EMsgToGsfromCsHeroReset));
            game.Click(Popup + "HeroRebirthPopup(Clone)/Bg/closeButton");
            Assert.False(DQWindowManager.Instance.CheckIsOpen<UIHeroRebirthPopup>());

            // Level-up of the fragment hero: with gold and souls for several levels the multi button stands in for
            // the single one. His rebirth from the popup brings him back to level 1 and pays out.
            ShowHero(game, made);
            const string levelUp = Detail + "BottomHalf/attributeBottom/heroLevelBlock/levelUpContent/";
            Assert.Null(game.Find(levelUp + "levelUpButton"));
            game.Click(levelUp + "levelUpMoreButton");
            game.Until(() => User.Me.GetHeroById(made).UserData.Level == 4);
            Assert.Equal("Lv.4", game.Text(Detail + "TopHalf/heroAttributes/heroLevel"));
            Assert.Equal(24700, User.Me.Gold);
            game.Click(Detail + "TopHalf/heroModelPanel/rebirthButton");
            game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIHeroRebirthPopup>());
            Assert.Equal("4", game.Text(Popup + "HeroRebirthPopup(Clone)/Bg/content/heroNow/level"));
            game.Click(Popup + "HeroRebirthPopup(Clone)/Bg/comfirmButton");
            game.Until(() => User.Me.GetHeroById(made).UserData.Level == 1);
            Assert.False(DQWindowManager.Instance.CheckIsOpen<UIHeroRebirthPopup>());
            Assert.Equal(25800, User.Me.Gold);
            ShowHero(game, 3);

            // The level-up window (nothing in the code opens it) shows the level's gold and sends a single level-up.
            DQWindowManager.Instance.OpenWindow<UIHeroLevelUpWindow>(new UIHeroLevelUpWindowData { PageHeroData = celeste });
            const string levelWindow = Popup + "HeroLevelUpWindow(Clone)/bg/";
            Assert.Equal("25800", game.Text(levelWindow + "currentGoldBar/currentGoldLabel"));
            int levelUps = game.Count((int)MsgId.EMsgToGsfromCsHeroLevelUp);
            game.Click(levelWindow + "levelUpButton");
            game.Until(() => game.Count((int)MsgId.EMsgToGsfromCsHeroLevelUp) == levelUps + 1);
            game.Click(levelWindow + "closeButton");
            Assert.False(DQWindowManager.Instance.CheckIsOpen<UIHeroLevelUpWindow>());

            // Lock: the answer locks the hero on display.
            game.Click(Detail + "TopHalf/heroModelPanel/lockButton");
            game.Until(() => User.Me.GetHeroById(3).UserData.IsLocked);

            // Star-up: the material slot opens the choice of three-star heroes, where a hero of the attack team is
            // refused; the chosen fragment hero is eaten and Celeste comes back with five stars.
            User.Me.UpdateGold(50000);
            game.Click("UICanvas/Dynamic/NormalWindow/HeroDetailWindow(Clone)/content/topPanel/risingStarButton");
            const string star = Detail + "BottomHalf/raisingStarBottom/";
            game.Click(star + "valid/materialBlock/material1/icon");
            const string choice = star + "chooseMaterialPopup/bg/frame/heroScroll/Viewport/Content";
            Assert.Equal(3, game.Find(choice).transform.childCount);
            game.Click(choice + "/" + game.Find(choice).transform.GetChild(0).name + "/heroIcon");
            Assert.Equal("0/1", game.Text(star + "chooseMaterialPopup/bg/alreadyLabel"));
            game.Click(choice + "/" + game.Find(choice).transform.GetChild(2).name + "/heroIcon");
            Assert.Equal("1/1", game.Text(star + "chooseMaterialPopup/bg/alreadyLabel"));
            game.Click(star + "chooseMaterialPopup/bg/checkButton");
            game.Click(star + "valid/raisingStarButton");
            game.Until(() => User.Me.GetHeroById(made) == null);
            Assert.Equal(5, User.Me.GetHeroById(3).HeroTemplate.Star);

            // Comments and team recommendations from the model panel: a hero below level 100 may neither post a
            // comment nor upload a team; a liked team may not be disliked. Arthur's comment goes out and its answer
            // (the new list) shows in the comment popup; his team goes out from the upload popup, whose answer closes
            // it and shows his team in the list.
            const string comments = Popup + "HeroCommentPopup(Clone)/Bg/";
            game.Click(Detail + "TopHalf/heroModelPanel/commentBtn");
            game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIHeroCommentPopup>());
            Assert.Contains("Great tank.", GameRun.Texts(game.Find(comments + "Scroll").transform));
            // A like counts; a vote's answer counts it on the comment voted (Brisk's, not Cobalt's) and marks it liked,
            // so a second tap takes the like back; taking back Cobalt's like leaves Brisk's count.
            game.Click(comments + "heroPanel/loveButton");
            game.Until(() => game.Text(comments + "heroPanel/loveCount") == "13");
            const string brisk = comments + "Scroll/Viewport/Content/CommentItem_0/", cobalt = comments + "Scroll/Viewport/Content/CommentItem_1/";
            game.Click(brisk + "goodPanel");
            game.Until(() => game.Text(brisk + "goodPanel/count") == "6");
            Assert.Equal("2", game.Text(cobalt + "goodPanel/count"));
            game.Click(brisk + "goodPanel");
            game.Until(() => game.Text(brisk + "goodPanel/count") == "5");
            Assert.Equal(0, Gamelogic.ReqHeroCommentOperationOne.Parser.ParseFrom(game.Payload((int)MsgId.EMsgToGsfromCsHeroCommentOperationOne)).MyOperation);
            game.Click(cobalt + "goodPanel");
            game.Until(() => game.Text(cobalt + "goodPanel/count") == "1");
            Assert.Equal("5", game.Text(brisk + "goodPanel/count"));
            game.Type(comments + "bottomBar/NormalPart/inputField", "Holds any line.");
            int posts = game.Count((int)MsgId.EMsgToGsfromCsHeroCommentAdd);
            game.Click(comments + "bottomBar/sendButton");
            Assert.Equal(posts, game.Count((int)MsgId.EMsgToGsfromCsHeroCommentAdd));
            game.Click(comments + "closeButton");
            const string recommend = Popup + "HeroTeamRecommendPopup(Clone)/Bg/";
            game.Click(Detail + "TopHalf/heroModelPanel/teamRecBtn");
            game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIHeroTeamRecommendPopup>());
            const string team = recommend + "bgScroll/Scroll/Viewport/Content/TeamRecItem_0/";
            game.Click(team + "goodPanel");
            game.Until(() => game.Text(team + "goodPanel/count") == "4");
            int votes = game.Count((int)MsgId.EMsgToGsfromCsHeroRecommendOperationOne);
            game.Click(team + "badPanel");
            Assert.Equal(votes, game.Count((int)MsgId.EMsgToGsfromCsHeroRecommendOperationOne));
            game.Click(recommend + "uploadBtn");
            Assert.False(DQWindowManager.Instance.CheckIsOpen<UIHeroTeamUploadPopup>());
            DQWindowManager.Instance.CloseWindow<UIHeroTeamRecommendPopup>();
            ShowHero(game, 1);
            game.Click(Detail + "TopHalf/heroModelPanel/commentBtn");
            game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIHeroCommentPopup>());
            Assert.DoesNotContain("Holds any line.", GameRun.Texts(game.Find(comments + "Scroll").transform));
            game.Type(comments + "bottomBar/NormalPart/inputField", "Holds any line.");
            game.Click(comments + "bottomBar/sendButton");
            game.Until(() => GameRun.Texts(game.Find(comments + "Scroll").transform).Contains("Holds any line."));
            game.Click(comments + "closeButton");
            game.Click(Detail + "TopHalf/heroModelPanel/teamRecBtn");
            game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIHeroTeamRecommendPopup>());
            game.Click(recommend + "uploadBtn");
            const string upload = Popup + "HeroTeamUploadPopup(Clone)/bg/";
            game.Type(upload + "content/bg/inputField", "Arthur holds the line.");
            game.Click(upload + "selectButton");
            game.Until(() => !DQWindowManager.Instance.CheckIsOpen<UIHeroTeamUploadPopup>());
            Assert.Contains("Arthur holds the line.", GameRun.Texts(game.Find(Popup + "HeroTeamRecommendPopup(Clone)").transform));
            // The dislike of his team (the second) counts on it, the first team keeps its counts.
            const string arthurTeam = recommend + "bgScroll/Scroll/Viewport/Content/TeamRecItem_1/";
            game.Click(arthurTeam + "badPanel");
            game.Until(() => game.Text(arthurTeam + "badPanel/count") == "1");
            Assert.Equal("3", game.Text(team + "goodPanel/count"));
            Assert.Equal("0", game.Text(team + "badPanel/count"));
            DQWindowManager.Instance.CloseWindow<UIHeroTeamRecommendPopup>();

            // The artifact page opens from level 40 only: Celeste's click keeps her page; Arthur's checks his
            // artifact, levels it up and exchanges it.
            ShowHero(game, 3);
            const string top = "UICanvas/Dynamic/NormalWindow/HeroDetailWindow(Clone)/content/topPanel/";
            game.Click(top + "artifactButton");
            Assert.Null(game.Find(Detail + "BottomHalf/artifactBottom"));
            ShowHero(game, 1);
            game.Click(top + "artifactButton");
            game.Until(() => arthur.UserData.Artifact != null && arthur.UserData.Artifact.ArtiId == 101);
            const string artifact = Detail + "BottomHalf/artifactBottom/Artifact/";
            game.Until(() => game.Find(artifact + "levelUpPanel/levelUpButton") != null);
            game.Click(artifact + "levelUpPanel/levelUpButton");
            game.Until(() => arthur.UserData.Artifact.ArtiId == 102);
            Assert.Equal(arthur.UserData.Artifact.LocalName, game.Text(artifact + "artifactPanel/title"));
            game.Click(artifact + "changePanel/changeButton");
            game.Until(() => arthur.UserData.Artifact.ArtiId == 201);
            Assert.Equal(arthur.UserData.Artifact.LocalName, game.Text(artifact + "artifactPanel/title"));
            game.Click(Menu + "BottomPanel/castleButton");

            // The normal exchange page: the chooser picks Celeste, whose cost answer shows the change button; short of
            // potions the change is refused; with them the roll costs its potions and the keep turns her into the hero
            // rolled for her, Arthur left as he was.
            OpenExchange(game, castle);
            List<HeroInfo> valid = User.Me.GetHeroes().FindAll(h => h.HeroTemplate.Star >= 2 && h.HeroTemplate.Star <= 5);
            game.Click(change + "bg/addHeroButton");
            game.Click(chooser + "frame/heroScroll/Viewport/Content/" + game.Find(chooser + "frame/heroScroll/Viewport/Content").transform.GetChild(valid.FindIndex(h => h.UserHeroId == 3)).name + "/heroIcon");
            game.Click(chooser + "checkButton");
            game.Until(() => game.Find(change + "bg/waitState/changeHeroButton") != null);
            int calls = game.Count((int)MsgId.EMsgToGsfromCsHeroExchangeCall);
            int potions = User.Me.MysteryPotion;
            User.Me.UpdateGoodData(new Gamelogic.GoodData { Type = 4, TypeDetailID = 16, Num = 10 });
            game.Click(change + "bg/waitState/changeHeroButton");
            Assert.Equal(calls, game.Count((int)MsgId.EMsgToGsfromCsHeroExchangeCall));
            User.Me.UpdateGoodData(new Gamelogic.GoodData { Type = 4, TypeDetailID = 16, Num = potions });
            int cost = GS2CSHandler.BlackBoard.GetInfo<int>("HeroChangeCost");
            game.Click(change + "bg/waitState/changeHeroButton");
            game.Until(() => game.Find(change + "bg/preSeeState/keepChangeButton") != null);
            Assert.Equal(potions - cost, User.Me.MysteryPotion);
            int rolled = GS2CSHandler.BlackBoard.GetInfo<int>("HeroChangeResultHeroID");
            game.Click(change + "bg/preSeeState/keepChangeButton");
            game.Until(() => User.Me.GetHeroById(3).HeroTemplate.HeroId == rolled);
            Assert.Same(arthur, User.Me.GetHeroById(1));
            DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();

            // The advanced exchange page: Arthur is the source, Celeste the only target in the target popup; the
            // change is refused without the material; the material popup picks Brunhild and the answer turns Arthur
            // into Celeste.
            const string advanced = change + "advancedBg/";
            game.Click(change + "rightArrow");
            game.Click(change + "rightArrow");
            game.Click(advanced + "addHeroButton");
            List<HeroInfo> threes = User.Me.GetHeroes().FindAll(h => h.HeroTemplate.Star == 3);
            game.Click(GameRun.ActiveChild(game.Find(chooser + "frame/heroScroll/Viewport/Content").transform, threes.FindIndex(h => h.UserHeroId == 1)).Find("heroIcon"));
            game.Click(chooser + "checkButton");
            Assert.Equal(arthur.HeroTemplate.LocalTitle, game.Text(advanced + "sceneBg/preHeroInfo/preNameLabel"));
            game.Click(advanced + "chooseTargetButton");
            const string target = Popup + "ChooseAdvancedHeroChangeTargetPopup(Clone)/bg/";
            Transform targets = game.Find(target + "frame/heroScroll/Viewport/Content").transform;
            Assert.Equal(1, targets.childCount);
            game.Click(targets.GetChild(0).Find("heroIcon"));
            game.Click(target + "checkButton");
            Assert.Equal(HeroManager.Instance.GetTemplateHeroInfo(1003).LocalTitle, game.Text(advanced + "sceneBg/afterHeroInfo/afterNameLabel"));
            int advancedChanges = game.Count((int)MsgId.EMsgToGsfromCsHeroExchangeTarget);
            game.Click(advanced + "changeHeroButton");
            Assert.Equal(advancedChanges, game.Count((int)MsgId.EMsgToGsfromCsHeroExchangeTarget));
            game.Click(advanced + "material/icon");
            const string material = Popup + "ChooseHeroAdvancedChangeMaterialPopup(Clone)/bg/";
            game.Click(game.Find(material + "frame/heroScroll/Viewport/Content").transform.GetChild(0).Find("heroIcon"));
            game.Click(material + "checkButton");
            game.Click(advanced + "changeHeroButton");
            game.Until(() => User.Me.GetHeroById(1).HeroTemplate.BaseConfigId == 1003);
        }

        // The exchange window opens from the summon window's tab, which the castle's tavern opens.
        private static void OpenExchange(GameRun game, string castle)
        {
            game.Click(castle + "tavernButton/icon");
            game.Until(() => game.Find("UICanvas/Dynamic/NormalWindow/SummonWindow(Clone)/allContent/topBar/heroChangeTag/icon") != null);
            game.Click("UICanvas/Dynamic/NormalWindow/SummonWindow(Clone)/allContent/topBar/heroChangeTag/icon");
            game.Until(() => game.Find("UICanvas/Dynamic/NormalWindow/HeroChangeWindow(Clone)/bg/addHeroButton") != null);
        }

        // Opens the detail window from the menu's hero list on its first hero (Celeste).
        private static void OpenDetail(GameRun game)
        {
            game.Click(Menu + "BottomPanel/heroInfoButton");
            game.Until(() => game.Find(List + "bg/herosScrollRect/Viewport/Content") != null);
            game.Click(game.Find(List + "bg/herosScrollRect/Viewport/Content").transform.GetChild(0).Find("heroIcon"));
        }

        // Shows the hero in the detail window by a tap on its cell in the window's hero row.
        private static void ShowHero(GameRun game, int heroId)
        {
            Transform row = game.Find(Detail + "HeroList/HeroScroll/Viewport/Content").transform;
            UIHeroDetailWindow window = DQWindowManager.Instance.GetWindow<UIHeroDetailWindow>();
            for (int i = 0; GameRun.ActiveChild(row, i) != null && window.GetCurrentHero().UserHeroId != heroId; i++)
            {
                game.Click(GameRun.ActiveChild(row, i).Find("frame"));
            }
            Assert.Equal(heroId, window.GetCurrentHero().UserHeroId);
        }

        // J-F-EQUIP: the equipment page wears and takes off pieces (auto, all, one by hand); the detail popup shows the
        // base row first and levels up, locks and unlocks; star-up, reforge, exchange, break-down, convert and the bag
        // extension go out and their answers change the bag.
        [Fact]
        public void EquipmentPageDetailAndEveryEquipRequestRoundTrips()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Menu + "BottomPanel/heroInfoButton");
                game.Until(() => game.Find(List + "bg/herosScrollRect/Viewport/Content") != null);
                game.Click(List + "bg/herosScrollRect/Viewport/Content/" + game.Find(List + "bg/herosScrollRect/Viewport/Content").transform.GetChild(0).name + "/heroIcon");
                game.Click("UICanvas/Dynamic/NormalWindow/HeroDetailWindow(Clone)/content/topPanel/equipmentButton");
                const string equips = Detail + "BottomHalf/equipBottom/";
                EquipInfo helmet = User.Me.GetEquipById(1);

                // Target suit: its icon opens the suit list; the chosen suit goes out, the answer sets it on the hero and its
                // name shows.
                game.Click(equips + "targetSuit/frame/iconMask/targetSuitIcon");
                const string suits = Popup + "SetHeroTargetSuitPopup(Clone)/bg/";
                game.Click(suits + "suitShow/suitRectScroll/Viewport/Content/" + game.Find(suits + "suitShow/suitRectScroll/Viewport/Content").transform.GetChild(1).name + "/iconMask/targetSuitIcon");
                game.Click(suits + "chooseButton");
                game.Until(() => User.Me.GetHeroById(3).UserData.TargetSuitId == 1);
                game.Until(() => game.Text(equips + "targetSuit/Text") == "Suit 1");

                // Auto-wear puts on the bag's pieces, take-off-all removes them.
                game.Click(equips + "autoWear");
                game.Until(() => helmet.HeroOwner != null);
                game.Click(equips + "autoTakeOff");
                game.Until(() => helmet.HeroOwner == null);

                // One piece by hand: the empty slot opens the bag's pieces of its kind, the chosen one is worn.
                game.Click(equips + "myEquips/equipCellItem0/bg");
                const string replace = Popup + "EquipReplaceWindow(Clone)/bg/";
                game.Click(replace + "scrollBg/equipScrollView/Viewport/Content/" + game.Find(replace + "scrollBg/equipScrollView/Viewport/Content").transform.GetChild(0).name + "/equipIcon");
                Assert.Equal("50", game.Text(replace + "selectedEquip/attriBar/baseAttri/unlockPanel/attriValue"));
                game.Click(replace + "selectedEquip/changeButton");
                game.Until(() => helmet.HeroOwner != null);

                // The worn piece opens its detail popup: the base stat is its first row.
                game.Click(equips + "myEquips/equipCellItem0/bg");
                const string popup = Popup + "EquipDetailPopup(Clone)/equipDetail/";
                Assert.Equal(helmet.EquipTemplate.RefName, game.Text(popup + "equipName"));
                Assert.Equal("equipAttriItem", game.Find(popup + "equipAttri").transform.GetChild(0).name);
                Assert.Equal("50", game.Text(popup + "equipAttri/equipAttriItem/equipAttriValue"));

                // Level-up: its cost row shows level 1's gold and stones (EquipLevelUpCostData); refused with 10 gold,
                // sent and shown with enough, and the row follows to level 2's.
                const string cost = popup + "eventPanel/levelUpCostPanel/";
                Assert.Equal("50", game.Text(cost + "coinCost/coinCostValue"));
                Assert.Equal("1", game.Text(cost + "itemCost/itemCostValue"));
                int levelUps = game.Count((int)MsgId.EMsgToGsfromCsEquipLevelUp);
                User.Me.UpdateGold(10);
                game.Click(popup + "eventPanel/strongButton");
                Assert.Equal(levelUps, game.Count((int)MsgId.EMsgToGsfromCsEquipLevelUp));
                User.Me.UpdateGold(25000);
                game.Click(popup + "eventPanel/strongButton");
                game.Until(() => helmet.UserData.Level == 2);
                Assert.Equal("2", game.Text(popup + "equipItem/equipLevel/equipLevelValue"));
                Assert.Equal("100", game.Text(cost + "coinCost/coinCostValue"));
                Assert.Equal("2", game.Text(cost + "itemCost/itemCostValue"));

                // Lock toggles: locked by the first answer, unlocked by the second.
                game.Click(popup + "lockButton");
                game.Until(() => helmet.UserData.IsLocked);
                game.Click(popup + "lockButton");
                game.Until(() => !helmet.UserData.IsLocked);

                // Star-up: the button opens the star-up popup, its material slot the choice of the two spare armours: one
                // is needed, so a second pick is not taken and a tap on the pick takes it back. The star-up is refused
                // without the helmet gems and with nothing chosen; then the answer eats the chosen armour only.
                game.Click(popup + "eventPanel/starUpButton");
                const string starUp = Popup + "EquipStarupPopup(Clone)/bg/";
                const string choice = Popup + "ChooseEquipStarUpMaterialPopup(Clone)/bg/";
                game.Click(starUp + "materialBar/materialBar/material1/icon");
                Assert.Equal("0/1", game.Text(choice + "alreadyLabel"));
                game.Click(GameRun.ActiveChild(game.Find(choice + "frame/heroScroll/Viewport/Content").transform, 0).Find("equipIcon"));
                game.Click(GameRun.ActiveChild(game.Find(choice + "frame/heroScroll/Viewport/Content").transform, 1).Find("equipIcon"));
                Assert.Equal("1/1", game.Text(choice + "alreadyLabel"));
                game.Click(choice + "checkButton");
                int starUps = game.Count((int)MsgId.EMsgToGsfromCsEquipStarUp);
                game.Click(starUp + "starUpButton");
                Assert.Equal(starUps, game.Count((int)MsgId.EMsgToGsfromCsEquipStarUp));
                User.Me.UpdateGoodData(new Gamelogic.GoodData { Type = 4, TypeDetailID = UIUtil.GetEquipGemIDByEquip(EquipType.Helmet), Num = 5 });
                game.Click(starUp + "materialBar/materialBar/material1/icon");
                game.Click(GameRun.ActiveChild(game.Find(choice + "frame/heroScroll/Viewport/Content").transform, 0).Find("equipIcon"));
                Assert.Equal("0/1", game.Text(choice + "alreadyLabel"));
                game.Click(choice + "checkButton");
                game.Click(starUp + "starUpButton");
                Assert.Equal(starUps, game.Count((int)MsgId.EMsgToGsfromCsEquipStarUp));
                game.Click(starUp + "materialBar/materialBar/material1/icon");
                game.Click(GameRun.ActiveChild(game.Find(choice + "frame/heroScroll/Viewport/Content").transform, 1).Find("equipIcon"));
                game.Click(choice + "checkButton");
                game.Click(starUp + "starUpButton");
                game.Until(() => game.Count((int)MsgId.EMsgToGsfromCsEquipStarUp) > starUps);
                int eaten = Gamelogic.ReqEquipStarUp.Parser.ParseFrom(game.Payload((int)MsgId.EMsgToGsfromCsEquipStarUp)).MeltEquipIDList[0];
                game.Until(() => User.Me.GetEquipById(eaten) == null);
                Assert.NotNull(User.Me.GetEquipById(eaten == 3 ? 5 : 3));
                Assert.Equal(2, User.Me.GetEquipById(1).EquipTemplate.EquipStar);
                Assert.NotNull(User.Me.GetEquipById(1).HeroOwner);
                DQWindowManager.Instance.CloseWindow<EquipStarUpSuccessPopupUI>();
                DQWindowManager.Instance.CloseWindow<UIEquipStarupPopup>();

                // Reforge (two stars and up): the detail's refine button opens the rebuild popup with the two-star wash
                // cost; without the wash water it is refused, with it the answer gives the helmet its new extra attribute
                // and leaves no water.
                game.Click(popup + "eventPanel/refineButton");
                const string rebuild = Popup + "EquipRebuildPopup(Clone)/refineDetail/";
                Assert.Equal("10", game.Text(rebuild + "itemCostPanel/value"));
                int reforges = game.Count((int)MsgId.EMsgToGsfromCsEquipExchangeAttr);
                game.Click(rebuild + "refineButton");
                Assert.Equal(reforges, game.Count((int)MsgId.EMsgToGsfromCsEquipExchangeAttr));
                User.Me.UpdateGoodData(new Gamelogic.GoodData { Type = 4, TypeDetailID = 22, Num = 10 });
                game.Click(rebuild + "refineButton");
                game.Until(() => User.Me.GetEquipById(1).GetExtraDisplayAttri().Count == 1);
                Assert.Equal("0", game.Text(rebuild + "userItemPanel/value"));
                Assert.Empty(User.Me.GetEquipById(6).GetExtraDisplayAttri());
                DQWindowManager.Instance.CloseWindow<UIEquipRebuildPopup>();

                // Rarity exchange: the detail offers it for suit pieces of four stars and up only (not the helmet). The
                // Lion Ring (four stars, suit 1) is worn from its slot; its exchange button asks for the cost, whose answer
                // opens the exchange popup; without upgrade stones the roll is refused, with them it shows the Wolf
                // Ring, and keeping it replaces the worn ring.
                game.Click(equips + "myEquips/equipCellItem0/bg");
                Assert.Null(game.Find(popup + "eventPanel/exchangeButton"));
                DQWindowManager.Instance.CloseWindow<UIEquipDetailPopup>();
                game.Click(equips + "myEquips/equipCellItem5/bg");
                game.Click(replace + "scrollBg/equipScrollView/Viewport/Content/" + game.Find(replace + "scrollBg/equipScrollView/Viewport/Content").transform.GetChild(0).name + "/equipIcon");
                game.Click(replace + "selectedEquip/changeButton");
                game.Until(() => User.Me.GetEquipById(6).HeroOwner != null);
                game.Click(equips + "myEquips/equipCellItem5/bg");
                Assert.Equal("Lion Ring", game.Text(popup + "equipName"));
                // Its reforge (four stars, no wash water needed) gives the ring two extra attributes; the helmet keeps its one.
                game.Click(popup + "eventPanel/refineButton");
                game.Click(rebuild + "refineButton");
                game.Until(() => User.Me.GetEquipById(6).GetExtraDisplayAttri().Count == 2);
                Assert.Single(User.Me.GetEquipById(1).GetExtraDisplayAttri());
                DQWindowManager.Instance.CloseWindow<UIEquipRebuildPopup>();
                game.Click(equips + "myEquips/equipCellItem5/bg");
                game.Click(popup + "eventPanel/exchangeButton");
                const string exchange = Popup + "EquipExchangePopup(Clone)/bg/";
                game.Until(() => game.Find(exchange + "unChoosePart/unEquipButton") != null);
                Assert.Equal("5", game.Text(exchange + "unChoosePart/costUpgradeItemBar/costUpgradeItemLabel"));
                int stones = User.Me.GetItemNum((int)MaterialItemId.UpgradeStone);
                User.Me.UpdateGoodData(new Gamelogic.GoodData { Type = 4, TypeDetailID = (int)MaterialItemId.UpgradeStone, Num = 4 });
                int calls = game.Count((int)MsgId.EMsgToGsfromCsEquipExchangeCall);
                game.Click(exchange + "unChoosePart/unEquipButton");
                Assert.Equal(calls, game.Count((int)MsgId.EMsgToGsfromCsEquipExchangeCall));
                User.Me.UpdateGoodData(new Gamelogic.GoodData { Type = 4, TypeDetailID = (int)MaterialItemId.UpgradeStone, Num = stones });
                game.Click(exchange + "unChoosePart/unEquipButton");
                game.Until(() => game.Find(exchange + "preseePart/keepBtn") != null);
                Assert.Equal("Wolf Ring", game.Text(exchange + "targetEquip/equipName"));
                game.Click(exchange + "preseePart/keepBtn");
                game.Until(() => User.Me.GetEquipById(6).EquipTemplate.EquipId == 1416);
                Assert.NotNull(User.Me.GetEquipById(6).HeroOwner);
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIEquipExchangePopup>());
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                DQWindowManager.Instance.CloseWindow<UIEquipDetailPopup>();

                // Break-down from the bag: its break button opens the altar on its equipment page. With nothing placed the
                // preview is refused; the chosen sword's preview leaves it, its break-down removes it, and the altar and
                // the bag count one piece fewer and show the stones that came out.
                const string castle = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/ContentPanel/bagButton/icon";
                const string bag = "UICanvas/Dynamic/NormalWindow/BagWindow(Clone)/content/";
                const string altar = "UICanvas/Dynamic/NormalWindow/AltarWindow(Clone)/content/";
                game.Click(Menu + "BottomPanel/castleButton");
                game.Click(castle);
                List<EquipInfo> spare = User.Me.GetEquips().FindAll(e => e.HeroOwner == null);
                Assert.Equal(spare.Count + "/100", game.Text(bag + "bg/capacity/capacityNumShow/Text"));
                game.Click(bag + "breakButton");
                int breakDowns = game.Count((int)MsgId.EMsgToGsfromCsEquipBreakDown);
                game.Click(altar + "bg/operateBar/preCheckButton");
                Assert.Equal(breakDowns, game.Count((int)MsgId.EMsgToGsfromCsEquipBreakDown));
                spare.Sort(new EquipResolveValueCompare(false));
                game.Click(GameRun.ActiveChild(game.Find(altar + "bg/scrollBar/barBg/heroScroll/Viewport/Content").transform, spare.FindIndex(e => e.UserData.UserEquipId == 2)).Find("equipIcon"));
                game.Click(altar + "bg/operateBar/preCheckButton");
                game.Until(() => game.Find(Popup + "MessageBoxPopup(Clone)") != null);
                Assert.NotNull(User.Me.GetEquipById(2));
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                game.Click(altar + "bg/operateBar/resolveButton");
                game.Until(() => User.Me.GetEquipById(2) == null);
                Assert.Equal((spare.Count - 1) + "/100", game.Text(altar + "bg/scrollBar/heroNumText"));
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                game.Click(altar + "buttonBar/backButton");
                game.Click(castle);
                Assert.Equal((spare.Count - 1) + "/100", game.Text(bag + "bg/capacity/capacityNumShow/Text"));
                Assert.Equal("35", game.Text(bag + "itemShow/Iconpanel/Value"));

                // Convert: the bag's button opens the popup with the helmets to convert into; without a choice nothing is
                // sent, the chosen one brings piece 4 into the bag.
                game.Click(bag + "convertButton");
                const string convert = Popup + "EquipConvertPopup(Clone)/bg/";
                game.Until(() => game.Find(convert + "convertButton") != null);
                int converts = game.Count((int)MsgId.EMsgToGsfromCsEquipRedeemMake);
                game.Click(convert + "convertButton");
                Assert.Equal(converts, game.Count((int)MsgId.EMsgToGsfromCsEquipRedeemMake));
                game.Click(GameRun.ActiveChild(game.Find(convert + "ScrollBg/equipSroll/Viewport/Content").transform, 0).Find("equipIcon"));
                game.Click(convert + "convertButton");
                game.Until(() => User.Me.GetEquipById(4) != null);
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                DQWindowManager.Instance.CloseWindow<UIEquipConvertPopup>();
                Assert.Equal(spare.Count + "/100", game.Text(bag + "bg/capacity/capacityNumShow/Text"));

                // Bag extension: the capacity's add button asks for the page; the answer names the cards that widen the
                // bag, and the confirm goes to the activity page that sells them.
                game.Click(bag + "bg/capacity/capacityNumShow/addButton");
                const string extend = Popup + "EquipExtendPopup(Clone)/Bg/";
                game.Until(() => game.Find(extend + "comfirmButton") != null);
                Assert.Equal("Get Mercenary Hunters、Trade Council to expand your equipment bag.", game.Text(extend + "content/des"));
                game.Click(extend + "comfirmButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIActivityPopup>());
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsGetWonderEnterData));
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIEquipBagExtendPopup>());
            }
        }
    }
}
