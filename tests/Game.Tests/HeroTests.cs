using System.Collections.Generic;
using BELVOLOR;
using Xunit;
using MsgId = Gamelogic.MsgId;

namespace Game.Tests
{
    // Issue 10: heroes and equipment, run from the menu against the stand-in servers.
    public class HeroTests
    {
        private const string Menu = "UICanvas/Dynamic/FixedWindow/MenuWindow(Clone)/";
        private const string List = "UICanvas/Dynamic/NormalWindow/HeroSelectWindow(Clone)/content/";
        private const string Detail = "UICanvas/Dynamic/NormalWindow/HeroDetailWindow(Clone)/content/contentPanel/";
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";

        // J-F-HERO: the list and detail show the server's heroes with their table stats; level-up, rebirth, lock,
        // comments, capacity and the other hero requests go out and their answers change the heroes.
        [Fact]
        public void HeroListDetailAndEveryHeroRequestRoundTrips()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");

                // Fragments become a hero; the altar's quick put places it (not the team's heroes), the preview leaves
                // it, the break-down removes it.
                CS2GSHandler.ReqHeroFragmentConvert(1001, 1);
                game.Until(() => User.Me.GetHeroes().Count == 4);
                int made = User.Me.GetHeroes().Find(h => h.UserHeroId > 3).UserHeroId;
                game.Click("UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/ContentPanel/altarButton/icon");
                const string altar = "UICanvas/Dynamic/NormalWindow/AltarWindow(Clone)/content/";
                game.Click(altar + "bg/operateBar/quickPutButton");
                game.Click(altar + "bg/operateBar/preCheckButton");
                game.Until(() => game.Find(Popup + "MessageBoxPopup(Clone)") != null);
                Assert.NotNull(User.Me.GetHeroById(made));
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                game.Click(altar + "bg/operateBar/resolveButton");
                game.Until(() => User.Me.GetHeroById(made) == null);
                Assert.Equal(3, User.Me.GetHeroes().Count);
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                game.Click(altar + "buttonBar/backButton");

                game.Click(Menu + "BottomPanel/heroInfoButton");
                game.Until(() => game.Find(List + "bg/herosScrollRect/Viewport/Content") != null);
                Assert.Equal(3, game.Find(List + "bg/herosScrollRect/Viewport/Content").transform.childCount);
                Assert.Equal("3/100", game.Text(List + "heroNumBar/heroNumBg/heroNumLabel"));

                // Capacity: the page answer opens the purchase popup, the purchase raises the cap shown.
                game.Click(List + "heroNumBar/addHeroNumButton");
                game.Until(() => game.Find(Popup + "HeroCapacityPurchasePopup(Clone)/bg/buyButton") != null);
                game.Click(Popup + "HeroCapacityPurchasePopup(Clone)/bg/buyButton");
                game.Until(() => User.Me.Diamond == 630);
                Assert.Equal("3/110", game.Text(List + "heroNumBar/heroNumBg/heroNumLabel"));
                DQWindowManager.Instance.CloseWindow<UIHeroCapacityPurchasePopup>();

                // The first cell (Celeste, four stars, in resonance at level 3) opens its detail with the stats from the tables.
                game.Click(List + "bg/herosScrollRect/Viewport/Content/" + game.Find(List + "bg/herosScrollRect/Viewport/Content").transform.GetChild(0).name + "/heroIcon");
                HeroInfo celeste = User.Me.GetHeroById(3);
                Assert.Equal("Lv.3", game.Text(Detail + "TopHalf/heroAttributes/heroLevel"));
                Assert.NotEqual("0", game.Text(Detail + "TopHalf/heroAttributes/blood/bloodValue"));

                // Rank-up: the answer raises the rank and opens the success popup.
                CS2GSHandler.ReqHeroRankUp(3);
                game.Until(() => celeste.UserData.Rank == 2);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<HeroRankUpSuccessPopupUI>());
                DQWindowManager.Instance.CloseWindow<HeroRankUpSuccessPopupUI>();

                // Rebirth: the preview opens its popup; a hero of the attack team is refused there; the reset itself
                // brings the hero back to level 1 out of the resonance and pays out.
                game.Click(Detail + "TopHalf/heroModelPanel/rebirthButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIHeroRebirthPopup>());
                int resets = game.Count((int)MsgId.EMsgToGsfromCsHeroReset);
                game.Click(Popup + "HeroRebirthPopup(Clone)/Bg/comfirmButton");
                Assert.Equal(resets, game.Count((int)MsgId.EMsgToGsfromCsHeroReset));
                CS2GSHandler.ReqHeroRebirth(3, 2);
                game.Until(() => User.Me.GetHeroById(3).UserData.Level == 1);
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIHeroRebirthPopup>());
                Assert.Equal(25800, User.Me.Gold);

                // Level-up: with gold and souls for several levels the multi button stands in for the single one.
                const string levelUp = Detail + "BottomHalf/attributeBottom/heroLevelBlock/levelUpContent/";
                Assert.Null(game.Find(levelUp + "levelUpButton"));
                game.Click(levelUp + "levelUpMoreButton");
                game.Until(() => celeste.UserData.Level == 4);
                Assert.Equal("Lv.4", game.Text(Detail + "TopHalf/heroAttributes/heroLevel"));
                Assert.Equal(24700, User.Me.Gold);

                // Lock: the answer locks the hero on display.
                game.Click(Detail + "TopHalf/heroModelPanel/lockButton");
                game.Until(() => User.Me.GetHeroById(3).UserData.IsLocked);

                // Star-up: fragments become a three-star hero; the material slot opens the choice of three-star heroes,
                // where a hero of the attack team is refused; the chosen one is eaten and Celeste comes back with five stars.
                CS2GSHandler.ReqHeroFragmentConvert(1001, 1);
                game.Until(() => User.Me.GetHeroById(made) != null);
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

                // Comments and team recommendations open their popups with the server's records.
                game.Click(Detail + "TopHalf/heroModelPanel/commentBtn");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIHeroCommentPopup>());
                DQWindowManager.Instance.CloseWindow<UIHeroCommentPopup>();
                GS2CSHandler.BlackBoard.WriteInfo("TeamRecHeroInfo", User.Me.GetHeroById(3));
                CS2GSHandler.ReqTeamRecPageData(1003);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIHeroTeamRecommendPopup>());
                DQWindowManager.Instance.CloseWindow<UIHeroTeamRecommendPopup>();

                // The artifact page opens from level 40 only.
                game.Click("UICanvas/Dynamic/NormalWindow/HeroDetailWindow(Clone)/content/topPanel/artifactButton");
                Assert.Null(game.Find(Detail + "BottomHalf/artifactBottom"));

                // Traits, engraving and the artifact change hero 1.
                HeroInfo arthur = User.Me.GetHeroById(1);
                CS2GSHandler.ReqGetSpeData(1, 1, false);
                game.Until(() => arthur.UserData.SpecialityArray.Length == 1);
                CS2GSHandler.ReqHeroEngravingLevelUp(1);
                game.Until(() => arthur.UserData.HeroEngravingInfo != null && arthur.UserData.HeroEngravingInfo.Level == 1);
                CS2GSHandler.ReqArtifactLevelUp(1);
                game.Until(() => arthur.UserData.Artifact != null && arthur.UserData.Artifact.ArtiId == 102);
                CS2GSHandler.ReqArtifactExchange(1);
                game.Until(() => arthur.UserData.Artifact.ArtiId == 201);

                // The diamond exchange: cost, roll, save; the saved hero (four-star Celeste) replaces hero 3.
                CS2GSHandler.ReqGetHeroDiamondChangeCostInfo(3);
                game.Until(() => GS2CSHandler.BlackBoard.GetInfo<int>("HeroDiamondChangeCost", 0) == 20);
                CS2GSHandler.ReqDealHeroDiamondChange(3);
                game.Until(() => GS2CSHandler.BlackBoard.GetInfo<int>("HeroDiamondChangeResultHeroID", 0) == 1002);
                CS2GSHandler.ReqSaveHeroDiamondChangeResult();
                game.Until(() => User.Me.GetHeroById(3).HeroTemplate.Star == 4);

                // The normal exchange runs in its window: the chooser picks Celeste, whose cost answer shows the change
                // button; without potions the change is refused; with them the roll and the keep replace her.
                List<HeroInfo> valid = User.Me.GetHeroes().FindAll(h => h.HeroTemplate.Star >= 2 && h.HeroTemplate.Star <= 5);
                DQWindowManager.Instance.OpenWindow<UIHeroChangeWindow>(new HeroChangeWindowData { validHeroList = valid });
                const string change = "UICanvas/Dynamic/NormalWindow/HeroChangeWindow(Clone)/";
                game.Click(change + "bg/addHeroButton");
                const string chooser = change + "chooseChangeHeroPopup/bg/";
                game.Click(chooser + "frame/heroScroll/Viewport/Content/" + game.Find(chooser + "frame/heroScroll/Viewport/Content").transform.GetChild(valid.FindIndex(h => h.UserHeroId == 3)).name + "/heroIcon");
                game.Click(chooser + "checkButton");
                game.Until(() => game.Find(change + "bg/waitState/changeHeroButton") != null);
                int calls = game.Count((int)MsgId.EMsgToGsfromCsHeroExchangeCall);
                game.Click(change + "bg/waitState/changeHeroButton");
                Assert.Equal(calls, game.Count((int)MsgId.EMsgToGsfromCsHeroExchangeCall));
                User.Me.UpdateGoodData(new Gamelogic.GoodData { Type = 4, TypeDetailID = 16, Num = 20 });
                game.Click(change + "bg/waitState/changeHeroButton");
                game.Until(() => game.Find(change + "bg/preSeeState/keepChangeButton") != null);
                game.Click(change + "bg/preSeeState/keepChangeButton");
                game.Until(() => User.Me.GetHeroById(3).HeroTemplate.BaseConfigId == 1002);
                DQWindowManager.Instance.CloseAllActiveWindow();

                // The advanced exchange turns Arthur into Celeste.
                CS2GSHandler.ReqAdvancedHeroChange(1, new List<int>(), 1003);
                game.Until(() => User.Me.GetHeroById(1).HeroTemplate.BaseConfigId == 1003);
            }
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

                // Target suit: its icon opens the suit list; the chosen suit goes out and the answer sets it on the hero.
                game.Click(equips + "targetSuit/frame/iconMask/targetSuitIcon");
                const string suits = Popup + "SetHeroTargetSuitPopup(Clone)/bg/";
                game.Click(suits + "suitShow/suitRectScroll/Viewport/Content/" + game.Find(suits + "suitShow/suitRectScroll/Viewport/Content").transform.GetChild(1).name + "/iconMask/targetSuitIcon");
                game.Click(suits + "chooseButton");
                game.Until(() => User.Me.GetHeroById(3).UserData.TargetSuitId == 1);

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

                // Level-up: refused with 10 gold, sent and shown with enough.
                int levelUps = game.Count((int)MsgId.EMsgToGsfromCsEquipLevelUp);
                User.Me.UpdateGold(10);
                game.Click(popup + "eventPanel/strongButton");
                Assert.Equal(levelUps, game.Count((int)MsgId.EMsgToGsfromCsEquipLevelUp));
                User.Me.UpdateGold(25000);
                game.Click(popup + "eventPanel/strongButton");
                game.Until(() => helmet.UserData.Level == 2);
                Assert.Equal("2", game.Text(popup + "equipItem/equipLevel/equipLevelValue"));

                // Lock toggles: locked by the first answer, unlocked by the second.
                game.Click(popup + "lockButton");
                game.Until(() => helmet.UserData.IsLocked);
                game.Click(popup + "lockButton");
                game.Until(() => !helmet.UserData.IsLocked);

                // Star-up: the button opens the star-up popup, its material slot the choice of pieces; without the
                // helmet gems the star-up is refused, with them the answer eats piece 3 and makes the helmet two-star.
                game.Click(popup + "eventPanel/starUpButton");
                const string starUp = Popup + "EquipStarupPopup(Clone)/bg/";
                game.Click(starUp + "materialBar/materialBar/material1/icon");
                const string choice = Popup + "ChooseEquipStarUpMaterialPopup(Clone)/bg/";
                game.Click(choice + "frame/heroScroll/Viewport/Content/" + game.Find(choice + "frame/heroScroll/Viewport/Content").transform.GetChild(0).name + "/equipIcon");
                game.Click(choice + "checkButton");
                int starUps = game.Count((int)MsgId.EMsgToGsfromCsEquipStarUp);
                game.Click(starUp + "starUpButton");
                Assert.Equal(starUps, game.Count((int)MsgId.EMsgToGsfromCsEquipStarUp));
                User.Me.UpdateGoodData(new Gamelogic.GoodData { Type = 4, TypeDetailID = UIUtil.GetEquipGemIDByEquip(EquipType.Helmet), Num = 5 });
                game.Click(starUp + "starUpButton");
                game.Until(() => User.Me.GetEquipById(3) == null);
                Assert.Equal(2, User.Me.GetEquipById(1).EquipTemplate.EquipStar);
                Assert.NotNull(User.Me.GetEquipById(1).HeroOwner);
                DQWindowManager.Instance.CloseWindow<EquipStarUpSuccessPopupUI>();
                DQWindowManager.Instance.CloseWindow<UIEquipStarupPopup>();

                // Reforge (two stars and up): the detail's refine button opens the rebuild popup, whose answer gives the
                // helmet its new extra attribute.
                game.Click(popup + "eventPanel/refineButton");
                game.Click(Popup + "EquipRebuildPopup(Clone)/refineDetail/refineButton");
                game.Until(() => User.Me.GetEquipById(1).GetExtraDisplayAttri().Count == 1);
                DQWindowManager.Instance.CloseWindow<UIEquipRebuildPopup>();

                // Rarity exchange: the detail offers it for suit pieces of four stars and up only; its cost answer opens the
                // exchange popup, the roll shows the new piece, keeping it replaces the worn helmet.
                game.Click(equips + "myEquips/equipCellItem0/bg");
                Assert.Null(game.Find(popup + "eventPanel/exchangeButton"));
                GS2CSHandler.BlackBoard.WriteInfo("EquipExchangeWaitEquip", User.Me.GetEquipById(1));
                CS2GSHandler.ReqGetEquipChangeCostData(1);
                const string exchange = Popup + "EquipExchangePopup(Clone)/bg/";
                game.Until(() => game.Find(exchange + "unChoosePart/unEquipButton") != null);
                game.Click(exchange + "unChoosePart/unEquipButton");
                game.Until(() => game.Find(exchange + "preseePart/keepBtn") != null);
                game.Click(exchange + "preseePart/keepBtn");
                game.Until(() => User.Me.GetEquipById(1).UserData.ExtraAttriList.Contains((AttriType)3));
                Assert.NotNull(User.Me.GetEquipById(1).HeroOwner);
                DQWindowManager.Instance.CloseAllActiveWindow();

                // Break-down: the preview leaves the piece, the break-down removes it.
                CS2GSHandler.ReqEquipBreakDown(new List<int> { 2 }, 1);
                game.Until(() => game.Find(Popup + "MessageBoxPopup(Clone)") != null);
                Assert.NotNull(User.Me.GetEquipById(2));
                DQWindowManager.Instance.CloseAllActiveWindow();
                CS2GSHandler.ReqEquipBreakDown(new List<int> { 2 }, 2);
                game.Until(() => User.Me.GetEquipById(2) == null);
                DQWindowManager.Instance.CloseAllActiveWindow();

                // Convert: the page opens its popup with the helmets to convert into; without a choice nothing is sent,
                // the chosen one brings piece 4.
                CS2GSHandler.ReqEquipConvertPageData();
                const string convert = Popup + "EquipConvertPopup(Clone)/bg/";
                game.Until(() => game.Find(convert + "convertButton") != null);
                int converts = game.Count((int)MsgId.EMsgToGsfromCsEquipRedeemMake);
                game.Click(convert + "convertButton");
                Assert.Equal(converts, game.Count((int)MsgId.EMsgToGsfromCsEquipRedeemMake));
                game.Click(convert + "ScrollBg/equipSroll/Viewport/Content/" + game.Find(convert + "ScrollBg/equipSroll/Viewport/Content").transform.GetChild(0).name + "/equipIcon");
                game.Click(convert + "convertButton");
                game.Until(() => User.Me.GetEquipById(4) != null);

                // Bag extension: its page opens the popup.
                CS2GSHandler.ReqEquipCapExtendPageData();
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIEquipBagExtendPopup>());
            }
        }
    }
}
