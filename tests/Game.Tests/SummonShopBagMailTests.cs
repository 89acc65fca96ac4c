using System.Collections.Generic;
using BELVOLOR;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using MsgId = Gamelogic.MsgId;

namespace Game.Tests
{
    // Summons, tavern, wish pool, shops, bag and mail, run from the castle against the stand-in servers.
    public class SummonShopBagMailTests
    {
        private const string Castle = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/";
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";
        private const string Summon = "UICanvas/Dynamic/NormalWindow/SummonWindow(Clone)/allContent/";
        private const string Tavern = "UICanvas/Dynamic/NormalWindow/TavernWindow(Clone)/content/";
        private const string Wish = "UICanvas/Dynamic/NormalWindow/WishPoolWindow(Clone)/";
        private const string Shop = Popup + "ShopWindow(Clone)/content/";
        private const string Bag = "UICanvas/Dynamic/NormalWindow/BagWindow(Clone)/content/";
        private const string Mail = Popup + "MailBoxPopup(Clone)/";
        private const string Tip = Popup + "TipWindow(Clone)/";
        private const string Ticket = Popup + "TicketPurchasePopup(Clone)/";
        private const string Reward = Popup + "MessageBoxPopup(Clone)/sample5/bg5/checkBtn5";
        private const string Confirm = Popup + "MessageBoxPopup(Clone)/sample4/bg4/checkBtn4";

        // J-F-MAIL: the list, a mail's detail, claiming one, claiming all and deleting the claimed ones.
        [Fact]
        public void MailBoxListsClaimsAndDeletesTheMails()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Castle + "topPanel/rightButton/mailBtn/icon");
                game.Until(() => game.Find(Mail + "bg/content/mailScroll") != null);
                Transform scroll = game.Find(Mail + "bg/content/mailScroll").transform;
                Assert.Equal(new[] { "Arena season reward", "Welcome", "Maintenance notice" }, Texts(scroll, "title"));
                Assert.Equal(2, ActiveButtons(scroll, "recieveButton").Count);

                // A row opens its detail: the title and text of that mail.
                Click(game, Texts(scroll, "title", true)[1].transform.parent);
                Assert.Equal("Welcome", game.Text(Mail + "MailDetail/MailDetailPage/title"));
                Assert.Equal("A small gift to start your journey.", game.Text(Mail + "MailDetail/MailDetailPage/content/contentLabel"));
                game.Click(Mail + "MailDetail/MailDetailPage/closeButton");

                // Claim the first row's mail: the answer sets the diamonds and the row shows it claimed.
                Click(game, ActiveButtons(scroll, "recieveButton")[0].transform);
                game.Until(() => User.Me.Diamond == 730);
                Assert.Single(ActiveButtons(scroll, "recieveButton"));

                game.Click(Mail + "bg/refreshButton");
                game.Until(() => User.Me.Diamond == 830);
                Assert.Empty(ActiveButtons(scroll, "recieveButton"));

                // Deleting the claimed mails: the answer's list (none left) empties the box.
                game.Click(Mail + "bg/deleteButton");
                game.Until(() => game.Requested((int)MsgId.EMsgToGsfromCsDelMails));
                game.Until(() => game.Find(Mail + "bg/emptyTag") != null);
                Assert.Empty(Texts(scroll, "title"));
            }
        }

        // J-F-BAG: the tabs list what the player holds; an equipment box, a pet fragment box and a hero fragment
        // convert open from their tips, and the answers show what came out.
        [Fact]
        public void BagListsTheTabsOpensBoxesAndConvertsFragments()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Castle + "ContentPanel/bagButton/icon");
                game.Until(() => game.Find(Bag + "bg/tagBar/itemTag") != null);
                Transform cells = game.Find(Bag + "bg/contentBg/bagScrollView").GetComponent<LoopVerticalScrollRect>().content;
                Assert.Equal(User.Me.GetEquips().FindAll(e => e.HeroOwner == null).Count, ActiveChildren(cells));
                game.Click(Bag + "bg/tagBar/petFragTag");
                Assert.Equal(User.Me.PetFragData.Count, ActiveChildren(cells));

                // Items first, then the equipment boxes and the pet fragment boxes.
                game.Click(Bag + "bg/tagBar/itemTag");
                int items = User.Me.ItemData.Count;
                Assert.Equal(items + 2, ActiveChildren(cells));
                Click(game, GameRun.ActiveChild(cells, items).Find("icon"));
                Assert.Equal("3-star Equipment Chest", game.Text(Tip + "BoxOpenTip/boxDetailTip/name"));
                game.Click(Tip + "BoxOpenTip/boxDetailTip/openButton");
                game.Click(Tip + "BoxOpenTip/boxOpenTip/openPanel/openButton");
                game.Until(() => User.Me.GetEquipBoxNum(1) == 2);
                Assert.Contains(User.Me.GetEquips(), e => e.UserData.UserEquipId == 10);
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();

                Click(game, GameRun.ActiveChild(cells, items + 1).Find("icon"));
                Assert.Equal("Pet Fragment Box", game.Text(Tip + "PetBoxTip/petBoxSummonTip/fragName"));
                game.Click(Tip + "PetBoxTip/petBoxSummonTip/summonPanel/summonButton");
                game.Until(() => User.Me.PetFragData[1] == 22);
                Assert.Equal(1, User.Me.PetFragBoxData[1]);
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                DQWindowManager.Instance.CloseWindow<UITipWindow>();

                // 45 fragments of a hero that needs 30: one hero comes out and 15 fragments stay.
                game.Click(Bag + "bg/tagBar/fragTag");
                Assert.Equal(User.Me.FragData.Count, ActiveChildren(cells));
                Click(game, GameRun.ActiveChild(cells, 0).Find("icon"));
                game.Until(() => game.Find(Tip + "HeroFragTip/fragDetailTip/summonButton") != null);
                game.Click(Tip + "HeroFragTip/fragDetailTip/summonButton");
                game.Click(Tip + "HeroFragTip/fragSummonTip/summonPanel/summonButton");
                game.Until(() => User.Me.MyHeroList.Exists(h => h.UserHeroId == 9));
                Assert.Equal(15, User.Me.FragData[1001]);
            }
        }

        // J-F-SHOP: the ticket purchase popup (from the wish pool's coin bar), then the shop on each page: goods from
        // the answer with names from the item table, buys with the page's coin, a refused buy, the paid and free refresh.
        [Fact]
        public void ShopPagesBuyRefreshAndTicketPurchase()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Castle + "ContentPanel/wishPoolButton/icon");
                game.Until(() => game.Find(Wish + "content/buttonBar/coinButton/ticketNumBg/addButton") != null);

                // The wish coin ticket page (ReqTicketPurchasePage 17): 50 diamonds each; at a count of 0 nothing is bought.
                game.Click(Wish + "content/buttonBar/coinButton/ticketNumBg/addButton");
                game.Until(() => game.Find(Ticket + "bg/butButton") != null);
                Assert.Equal("Wish Coin", game.Text(Ticket + "bg/contentBar/itemIcon/itemNameLabel"));
                game.Click(Ticket + "bg/butButton");
                Assert.False(game.Requested((int)MsgId.EMsgToGsfromCsPurchaseModuleTicket));
                game.Click(Ticket + "bg/contentBar/buySlider/addButton");
                Assert.Equal("50", game.Text(Ticket + "bg/butButton/costBg/coinNumLabel"));
                game.Click(Ticket + "bg/butButton");
                game.Until(() => User.Me.WishCrystal == 6);
                Assert.Equal(630, User.Me.Diamond);
                game.Click(Ticket + "bg/closeButton");

                // The wish pool's shop button opens the shop on its wish page.
                game.Click(Wish + "content/buttonBar/shopButton");
                game.Until(() => game.Find(Shop + "bg/middleBg/itemParent") != null);
                Transform items = game.Find(Shop + "bg/middleBg/itemParent").transform;
                Assert.Equal(new[] { "Summon Scroll" }, Names(items));
                Assert.Equal(new[] { "300" }, Texts(items, "coinNumLabel"));

                // The altar page: bought with altar coins (ReqPurchaseAltarGood); the answer sets the coins and the goods.
                game.Click(Shop + "bg/topBg/shopTagBar/Viewport/Content/soulShopTag");
                Assert.Equal(new[] { "Tower Ticket", "Hero Soul" }, Names(items));
                Click(game, items.GetChild(0).Find("bg/buyBtn"));
                game.Until(() => User.Me.AltarCoin == 200);
                Assert.Equal(50, User.Me.ItemData[7]);
                game.Click(Shop + "bg/topBg/shopTagBar/Viewport/Content/arenaShopTag");
                Assert.Equal(new[] { "Equipment Stone" }, Names(items));
                game.Click(Shop + "bg/topBg/shopTagBar/Viewport/Content/guildShopTag");
                Assert.Equal(new[] { "Breakthrough Stone" }, Names(items));

                game.Click(Shop + "bg/topBg/shopTagBar/Viewport/Content/normalShopTag");
                Assert.Equal(new[] { "Hero Soul", "Summon Scroll", "Tower Ticket" }, Names(items));
                Assert.Equal(new[] { "50", "2000", "100K" }, Texts(items, "coinNumLabel"));
                // Gold priced: the buy button sends ReqPurchaseCommonGood at once; the answer sets the gold and the item count.
                Click(game, items.GetChild(1).Find("bg/buyBtn"));
                game.Until(() => User.Me.Gold == 23000);
                Assert.Equal(13, User.Me.ItemData[4]);
                game.Until(() => game.Find(Reward) != null);
                game.Click(Reward);
                // 99999 gold is more than the player holds: refused, nothing goes out.
                int buys = game.Count((int)MsgId.EMsgToGsfromCsPurchaseCommonGood);
                Click(game, items.GetChild(2).Find("bg/buyBtn"));
                Assert.Equal(buys, game.Count((int)MsgId.EMsgToGsfromCsPurchaseCommonGood));
                Assert.Equal(23000, User.Me.Gold);
                // The refusal offers the ways to get gold; declined.
                game.Click(Popup + "MessageBoxPopup(Clone)/sample4/bg4/giveUpBtn4");

                // A paid refresh (20 diamonds) asks first; the answer brings new goods and a free next refresh, sent at once.
                game.Click(Shop + "buttonBar/refreshButton");
                game.Click(Confirm);
                game.Until(() => User.Me.Diamond == 660);
                Assert.Equal(new[] { "Hero Soul", "Equipment Stone", "Altar Coin" }, Names(items));
                // The new gold good (200 hero souls for 3000): its own answer lowers the gold, the diamonds stay.
                Click(game, items.GetChild(0).Find("bg/buyBtn"));
                game.Until(() => User.Me.Gold == 22000);
                Assert.Equal(4, Gamelogic.ReqPurchaseCommonGood.Parser.ParseFrom(game.Payload((int)MsgId.EMsgToGsfromCsPurchaseCommonGood)).CommodityId);
                Assert.Equal(700, User.Me.ItemData[1]);
                Assert.Equal(660, User.Me.Diamond);
                game.Until(() => game.Find(Reward) != null);
                game.Click(Reward);
                game.Click(Shop + "buttonBar/refreshButton");
                game.Until(() => game.Count((int)MsgId.EMsgToGsfromCsRefreshStore) == 2);
            }
        }

        // J-F-SUMMON: the normal summon, the chest redeem, the time-limited and daily-change pages and their summons,
        // the tavern's eggs (open, hatch in time, speed up, receive the hero, refresh), then the wish pool (wish, refresh).
        [Fact]
        public void SummonPagesAndTavernShowTheNewHeroes()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Castle + "ContentPanel/tavernButton/icon");
                game.Until(() => game.Find(Summon + "content/advanceSummon/advanceSummonButton") != null);
                int heroes = User.Me.MyHeroList.Count;

                // One advanced summon with twelve scrolls in the bag: ReqSummonLottery goes out, a scroll is used, the
                // 680 diamonds stay.
                game.Click(Summon + "content/advanceSummon/advanceSummonButton");
                game.Until(() => User.Me.MyHeroList.Count == heroes + 1);
                Assert.Equal(10013, User.Me.MyHeroList.Find(h => h.UserHeroId == 4).HeroTemplate.HeroId);
                Assert.Equal(11, User.Me.AdvanSummonTicket);
                Assert.Equal(680, User.Me.Diamond);
                Assert.NotNull(game.Find(Summon + "summonSuccessPop"));
                Assert.Equal("1000/1000", game.Text(Summon + "content/summonProgressSlider/summonProgressText"));
                // Ten at once with ten of the twelve scrolls: ten heroes.
                game.Click(Summon + "content/advanceSummon/advanceSummonTenButton");
                game.Until(() => User.Me.MyHeroList.Count == heroes + 11);
                Assert.Equal(2, User.Me.AdvanSummonTicket);

                // The full chest with its privilege redeems a hero (ReqSummonRedeem); the answer's hero is shown.
                User.Me.UserPbExtraValue = (int)PbExtraBonusType.高级召唤宝箱解锁;
                game.Click(Summon + "content/summonChest/chest");
                game.Until(() => User.Me.MyHeroList.Exists(h => h.UserHeroId == 7));
                Assert.Equal("0/1000", game.Text(Summon + "content/summonProgressSlider/summonProgressText"));
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();

                // Right of the normal page: the time-limited summon, its answer and its row from the table.
                game.Click(Summon + "rightArrow");
                game.Until(() => game.Find(Summon + "timeLimitContent") != null);
                // The player holds advanced summon scrolls: the prices show them, not diamonds.
                Assert.Equal("1", game.Text(Summon + "timeLimitContent/activityBg/timeLimitedSummonOneButton/summonCost/summonCostValue"));
                Assert.Equal("Crimson heroes up", game.Text(Summon + "timeLimitContent/activityBg/simpleDesBg/simpleDesLabel"));
                game.Click(Summon + "timeLimitContent/activityBg/timeLimitedSummonOneButton");
                game.Until(() => User.Me.MyHeroList.Exists(h => h.UserHeroId == 5));
                Assert.Equal(430, User.Me.Diamond);

                // Right again: the daily-change summon; its lottery adds the hero and the extra gold.
                game.Click(Summon + "rightArrow");
                game.Until(() => game.Find(Summon + "dailyChangeContent") != null);
                Assert.Equal("Today: the northern heroes", game.Text(Summon + "dailyChangeContent/activityBg/simpleDesBg/upLabel"));
                game.Click(Summon + "dailyChangeContent/activityBg/SummonOneButton");
                game.Until(() => User.Me.MyHeroList.Exists(h => h.UserHeroId == 6));
                Assert.Equal(25500, User.Me.Gold);
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsTargetSummonLottery));
                // The page's return button puts the castle back in its place.
                game.Click(Summon + "returnButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UICastleWindow>());
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UISummonWindow>());
                game.Click(Castle + "ContentPanel/tavernButton/icon");

                // The tavern: four eggs (waiting, hatching in 1 s, hatching in 2 h, hatched).
                game.Click(Summon + "topBar/tavernTag/icon");
                game.Until(() => game.Find(Tavern + "bg/chooseBar") != null);
                Transform eggs = game.Find(Tavern + "bg/chooseBar").transform;
                Assert.Equal(new[] { "Crimson recruit", "Frost recruit", "Tide recruit", "Wolf recruit" }, Texts(eggs, "HeroName"));
                // The egg hatching in 1 s asks for itself (ReqGetOneEgg) and comes back hatched.
                game.Until(() => game.Requested((int)MsgId.EMsgToGsfromCsGetOneEgg));
                game.Until(() => ActiveNodes(eggs, "waitGetButton") == 2);

                Click(game, eggs.GetChild(0).Find("trainButton"));
                game.Until(() => Egg(eggs, "Crimson recruit").Find("instantFinishButton").gameObject.activeSelf);
                Assert.Equal("1", game.Text(Tavern + "buttonBar/ticketNumButton/ticketNumBg/ticketNumLabel"));

                Click(game, Egg(eggs, "Tide recruit").Find("instantFinishButton"));
                game.Until(() => User.Me.Diamond == 630);
                Assert.True(Egg(eggs, "Tide recruit").Find("waitGetButton").gameObject.activeSelf);

                Click(game, Egg(eggs, "Wolf recruit").Find("waitGetButton"));
                game.Until(() => User.Me.MyHeroList.Exists(h => h.UserHeroId == 8));
                game.Until(() => Texts(eggs, "HeroName").Contains("Ember recruit"));
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UIMessageBoxPopup>());
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();

                // Refresh for 20 diamonds: four new eggs and the next cost.
                game.Click(Tavern + "buttonBar/refreshButton");
                game.Until(() => User.Me.Diamond == 660);
                Assert.Equal(new[] { "Ash recruit", "Reef recruit", "Fang recruit", "Flame recruit" }, Texts(eggs, "HeroName"));
                Assert.Equal("40", game.Text(Tavern + "buttonBar/refreshButton/refreshBg/refreshTimeLabel"));

                // Back to the castle and on to the wish pool: eight rewards on the wheel, one wish for a wish coin.
                game.Click(Tavern + "buttonBar/backButton");
                game.Click(Castle + "ContentPanel/wishPoolButton/icon");
                game.Until(() => game.Find(Wish + "content/bg/onceButton") != null);
                Assert.Equal(8, game.Find(Wish + "content/bg/coloredPart").transform.childCount - 1);
                // The wheel's idle turn starts within the first second; a wish stops it.
                game.Frames(1.2f);
                game.Click(Wish + "content/bg/onceButton");
                game.Until(() => game.Find(Wish + "wishResultPopup") != null);
                Assert.Equal(28000, User.Me.Gold);
                Assert.Equal(4, User.Me.WishCrystal);
                game.Click(Wish + "wishResultPopup/confirmButton");
                // The free refresh goes out at once; its answer prices the next one at 20 diamonds, which asks first.
                game.Click(Wish + "content/bg/roundBg/refreshButton");
                game.Until(() => game.Text(Wish + "content/bg/roundBg/refreshButton/refreshBg/refreshCostLabel") == "20");
                game.Click(Wish + "content/bg/roundBg/refreshButton");
                game.Click(Confirm);
                game.Until(() => game.Count((int)MsgId.EMsgToGsfromCsWishPoolRefresh) == 2);
            }
        }

        // The daily-change page's two countdowns: the round (3600 s in the answer) and the whole activity (86400 s).
        [Fact]
        public void DailyChangeSummonShowsTheRoundAndActivityTimes()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Castle + "ContentPanel/tavernButton/icon");
                game.Until(() => game.Find(Summon + "rightArrow") != null);
                game.Click(Summon + "rightArrow");
                game.Until(() => game.Find(Summon + "timeLimitContent") != null);
                game.Click(Summon + "rightArrow");
                game.Until(() => game.Find(Summon + "dailyChangeContent/activityBg/simpleDesBg/upLabel") != null);
                game.Frames(1.2f);
                Assert.StartsWith("00:59:", game.Text(Summon + "dailyChangeContent/activityBg/roundRemainTimeLabel"));
                Assert.StartsWith("23:59:", game.Text(Summon + "dailyChangeContent/activityBg/activityRemainTimeLabel"));
            }
        }

        // The names of the shop's goods in the slots that hold one (the window keeps the name's background hidden).
        private static List<string> Names(Transform items)
        {
            var names = new List<string>();
            for (int i = 0; i < items.childCount; i++)
            {
                if (!items.GetChild(i).Find("mask").gameObject.activeSelf)
                {
                    names.Add(items.GetChild(i).Find("bg/nameBg/resText").GetComponent<Text>().text);
                }
            }
            return names;
        }

        private static Transform Egg(Transform eggs, string name)
        {
            return Texts(eggs, "HeroName", true).Find(t => t.text == name).transform.parent;
        }

        private static void Click(GameRun game, Transform node)
        {
            Assert.True(node.gameObject.activeInHierarchy, "inactive " + node.name);
            Assert.True(EventSystem.SimulateClick(node.gameObject), "nothing handled the click at " + node.name);
            game.Frames(0.2f);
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

        private static List<string> Texts(Transform root, string name)
        {
            return Texts(root, name, true).ConvertAll(t => t.text);
        }

        private static List<Text> Texts(Transform root, string name, bool active)
        {
            var texts = new List<Text>();
            foreach (Text text in root.GetComponentsInChildren<Text>())
            {
                if (text.name == name && text.gameObject.activeInHierarchy == active) texts.Add(text);
            }
            return texts;
        }

        private static int ActiveNodes(Transform root, string name)
        {
            int count = 0;
            foreach (Transform node in root.GetComponentsInChildren<Transform>())
            {
                if (node.name == name && node.gameObject.activeInHierarchy) count++;
            }
            return count;
        }

        private static List<GameObject> ActiveButtons(Transform root, string name)
        {
            var buttons = new List<GameObject>();
            foreach (Button button in root.GetComponentsInChildren<Button>())
            {
                if (button.name == name && button.gameObject.activeInHierarchy) buttons.Add(button.gameObject);
            }
            return buttons;
        }

        // The hero popup lays out five heroes or fewer in one row and more in the ten-hero grid: reopened with the
        // other count, it keeps none of the items the last layout showed.
        [Fact]
        public void HeroPopupReopenedWithTheOtherLayoutDropsTheLastItems()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                var hero = new CommonReward(User.Me.GetHeroes()[0]);
                var layouts = new List<CommonReward>[] { new List<CommonReward> { hero, hero, hero, hero, hero, hero }, new List<CommonReward> { hero }, new List<CommonReward> { hero, hero, hero, hero, hero, hero } };
                foreach (List<CommonReward> heroes in layouts)
                {
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(new MessageBoxPopupData { MessageType = MessageBoxType.获得英雄弹窗, RewardList = heroes });
                    game.Frames(0.2f);
                    Transform content = game.Find(Popup + "MessageBoxPopup(Clone)/summonSuccess/bg/mainPart/content").transform;
                    Transform shown = content.Find(heroes.Count > 5 ? "tenSummonContent" : "oneSummonContent");
                    Transform other = content.Find(heroes.Count > 5 ? "oneSummonContent" : "tenSummonContent");
                    Assert.NotNull(GameRun.ActiveChild(shown, heroes.Count - 1));
                    Assert.Null(GameRun.ActiveChild(shown, heroes.Count));
                    Assert.Null(GameRun.ActiveChild(other, 0));
                    DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                }
            }
        }
    }
}
