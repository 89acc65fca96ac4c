using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELVOLOR;
using MMLib;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // J-F-ACTIVITY: the castle's activity button opens the activity popup on the server's tabs; each tab
    // sends its request and shows its page with what came back. The limited, festival and level-gift buttons open
    // their own tab lists; the daily and weekly sign-ins and the countdown gift give their rewards (the carnival and a
    // redeem code: MenuWindowsTests, from the castle's carnival button and the user info's redeem panel).
    public class ActivityTests
    {
        private const string Castle = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/";
        private const string Activity = "UICanvas/Dynamic/PopupWindow/ActivityPopup(Clone)/bg/content/";

        [Fact]
        public void ActivityTabsEachRequestAndShowTheirPage()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Castle + "topPanel/leftButton/line1/activityButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIActivityPopup>());
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetWonderEnterData));

                // Each tab: the page it shows, and a text of its answer where the page shows one.
                // The daily sign-in page (the popup opens on it): signing today gives the third day's gold.
                game.Click(Activity + "activityContent/loginActivityContent/signPanel/signButton");
                game.Until(() => User.Me.Gold == 28000);
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsSignToday));

                var pages = Tabs(game);
                Assert.Equal("loginActivityContent", pages[LocalizationHelper.FormatString("Local_CS_ZYY_78")]);
                Assert.Equal("KingdomPrivilegeContent", pages[LocalizationHelper.FormatString("Local_CS_ZYY_105")]);
                Assert.Equal("lifeCardActivityContent", pages["Lifetime Card"]);
                Assert.Equal("sampleActivityContent", pages[LocalizationHelper.FormatString("Local_CS_ZYY_111")]);
                Assert.Equal("ListActivityContent", pages["Weekly sign-in"]);
                Assert.Equal("ListActivityContent", pages["Limited gifts"]);
                Assert.Equal("ListActivityContent", pages["Activity tasks"]);
                Assert.Equal("sampleActivityContent", pages["Monthly card"]);
                Assert.Equal("sampleActivityContent", pages["Extra drops"]);
                Assert.Equal("sampleActivityContent", pages["Guild gift mail"]);
                Assert.Equal("RankActivityContent", pages["Power ranking"]);
                Assert.Equal("summonActivityContent", pages["Summon festival"]);
                Assert.Equal("SingleItemActivityContent", pages["Piggy bank"]);
                Assert.Equal("DiamondRollActivityContent", pages["Diamond wheel"]);
                Assert.Equal("FirstChargeRollActivityContent", pages["First-charge wheel"]);
                Assert.Equal("DailyChargeRollActivityContent", pages["Daily-charge wheel"]);
                Assert.Equal("chargeReturnActivityContent", pages["Charge return"]);
                Assert.Equal("KingdomPrivilegeContent", pages["Kingdom privilege"]);
                Assert.Equal("ListActivityContent", pages["Timed value pack"]);
                Assert.Equal("ListActivityContent", pages["Daily supply"]);
                Assert.Contains("Brisk", pages["Power ranking texts"]);

                // The weekly sign-in: today's row (day 2, not yet taken) is claimed.
                Transform tabs = game.Find(Activity + "tabScrollPanel/Viewport/Content").transform;
                foreach (Text label in tabs.GetComponentsInChildren<Text>())
                {
                    if (label.text == "Weekly sign-in")
                    {
                        game.Click(label.transform.parent);
                    }
                }
                string rows = Activity + "activityContent/ListActivityContent/taskScrollRect/Viewport/Content";
                Transform today = null;
                game.Until(() => (today = Collectable(game.Find(rows).transform)) != null);
                game.Click(today.Find("collectButton"));
                game.Until(() => User.Me.Diamond == 700 && game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsWeeklySignToday));
                DQWindowManager.Instance.CloseWindow<UIActivityPopup>();

                // The card, limited and festival activities: each its own tab list from the common activity page.
                game.Click(Castle + "topPanel/leftButton/line1/cardActivityBtn/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIActivityPopup>());
                pages = Tabs(game);
                Assert.Equal(new[] { "Monthly card", "Kingdom privilege" }, TabNames(pages));
                Assert.Equal("sampleActivityContent", pages["Monthly card"]);
                Assert.Equal("KingdomPrivilegeContent", pages["Kingdom privilege"]);
                DQWindowManager.Instance.CloseWindow<UIActivityPopup>();
                game.Click(Castle + "topPanel/leftButton/line1/timeLimitActivityBtn/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIActivityPopup>());
                pages = Tabs(game);
                Assert.Equal(new[] { "Limited-time tasks", "Limited-time store" }, TabNames(pages));
                Assert.Equal("ListActivityContent", pages["Limited-time store"]);
                DQWindowManager.Instance.CloseWindow<UIActivityPopup>();
                game.Click(Castle + "topPanel/leftButton/line2/festivalActivityBtn/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIActivityPopup>());
                pages = Tabs(game);
                Assert.Equal(new[] { "Festival tasks", "Festival store" }, TabNames(pages));
                Assert.Equal("ListActivityContent", pages["Festival tasks"]);
                DQWindowManager.Instance.CloseWindow<UIActivityPopup>();

                // Level gifts.
                game.Click(Castle + "topPanel/leftButton/levelGiftBtn/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIActivityPopup>());
                Assert.Equal("levelGiftActivityContent", Tabs(game)["Level gifts"]);
                DQWindowManager.Instance.CloseWindow<UIActivityPopup>();

                // The countdown gift on the castle: its reward arrives.
                game.Click(Castle + "topPanel/rightButton/timeReward/bg");
                game.Until(() => User.Me.Gold == 25500);

                // A page whose time runs out has the popup ask for it again: the piggy bank and the ranking, 2 s left.
                game.Answer("ResGetBuyBankPage", "{ \"Pirce\": 30, \"AmountLimit\": 3000, \"ImmediatelyGet\": 300, \"LeftTime\": 2 }");
                game.Answer("ResGetActivityRankPage", "{ \"ActivityID\": 107, \"ModelDetailId\": 1, \"IconId\": 1, \"LeftSec\": 2 }");
                var ending = new Dictionary<string, int> { { "Piggy bank", (int)Gamelogic.MsgId.EMsgToGsfromCsGetBuyBankPage }, { "Power ranking", (int)Gamelogic.MsgId.EMsgToGsfromCsGetActivityRankPage } };
                foreach (var page in ending)
                {
                    game.Click(Castle + "topPanel/leftButton/line1/activityButton/icon");
                    game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIActivityPopup>());
                    int asked = game.Count(page.Value);
                    Transform tab = null;
                    game.Until(() => (tab = Tab(game, page.Key)) != null);
                    game.Click(tab);
                    game.Until(() => game.Count(page.Value) > asked);
                    asked = game.Count(page.Value);
                    game.Until(() => game.Count(page.Value) > asked, 6f);
                    game.Frames(0.5f);
                    DQWindowManager.Instance.CloseWindow<UIActivityPopup>();
                }
            }
        }

        // The charge return as the last tab: its claim removes the tab and the popup moves to the tab before it.
        [Fact]
        public void ClaimedChargeReturnAsLastTabMovesToTheTabBefore()
        {
            using (var game = new GameRun())
            {
                // The records up to the charge return (the 13th), so that it is the last tab.
                var enter = System.Text.Json.Nodes.JsonNode.Parse(game.Answer("ResGetWonderEnterData"));
                var records = enter["RecordList"].AsArray();
                while (records.Count > 13)
                {
                    records.RemoveAt(13);
                }
                game.Answer("ResGetWonderEnterData", enter.ToJsonString());
                // The claim's badge reward (type 7) names the badge that the answer's level goes to.
                game.Answer("ResOtherGiftRedeem", game.Answer("ResOtherGiftRedeem").Replace("{ \"Type\": 2, \"Diamond\": 0 }", "{ \"Type\": 2, \"Diamond\": 0 }, { \"Type\": 7, \"Good\": { \"Type\": 7, \"TypeDetailID\": 1, \"Num\": 100 } }"));
                game.LogIn("tester");
                game.Click(Castle + "topPanel/leftButton/line1/activityButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIActivityPopup>());
                game.Click(Tab(game, "Charge return"));
                string claim = Activity + "activityContent/chargeReturnActivityContent/activityBanner/collectButton";
                game.Until(() => game.Find(claim) != null);
                game.Click(claim);
                game.Until(() => Tab(game, "Charge return") == null);
                game.Frames(0.5f);
                Assert.NotNull(game.Find(Activity + "activityContent/DailyChargeRollActivityContent"));
            }
        }

        // The open activity popup's tab of that name.
        private static Transform Tab(GameRun game, string name)
        {
            GameObject tabs = game.Find(Activity + "tabScrollPanel/Viewport/Content");
            foreach (Text label in tabs == null ? new Text[0] : tabs.GetComponentsInChildren<Text>())
            {
                if (label.text == name)
                {
                    return label.transform.parent;
                }
            }
            return null;
        }

        // The first active row whose collect button shows.
        private static Transform Collectable(Transform rows)
        {
            for (int i = 0; i < rows.childCount; i++)
            {
                Transform button = rows.GetChild(i).Find("collectButton");
                if (rows.GetChild(i).gameObject.activeSelf && button != null && button.gameObject.activeSelf)
                {
                    return rows.GetChild(i);
                }
            }
            return null;
        }

        // Clicks each tab of the open activity popup in turn; the page each shows, by tab name (and its texts, by name + " texts"). Each tab but the
        // sign-in (whose data came with the popup) sends one request.
        private static Dictionary<string, string> Tabs(GameRun game)
        {
            Transform tabs = game.Find(Activity + "tabScrollPanel/Viewport/Content").transform;
            Transform pages = game.Find(Activity + "activityContent").transform;
            var shown = new Dictionary<string, string>();
            for (int i = 0; i < tabs.childCount; i++)
            {
                Transform tab = tabs.GetChild(i);
                if (!tab.gameObject.activeSelf)
                {
                    continue;
                }
                string name = tab.Find("Text").GetComponent<Text>().text;
                int before = game.RequestCount();
                game.Click(tab);
                if (name != "Local_CS_ZYY_78" && i > 0)
                {
                    game.Until(() => game.RequestCount() > before);
                }
                game.Frames(0.2f, 2);
                var page = new StringBuilder();
                var texts = new StringBuilder();
                for (int p = 0; p < pages.childCount; p++)
                {
                    if (pages.GetChild(p).gameObject.activeSelf)
                    {
                        page.Append(pages.GetChild(p).name);
                        texts.Append(GameRun.Texts(pages.GetChild(p)));
                    }
                }
                shown[name] = page.ToString();
                shown[name + " texts"] = texts.ToString();
            }
            return shown;
        }

        // The tab names of a Tabs result, in the popup's order.
        private static string[] TabNames(Dictionary<string, string> pages)
        {
            return pages.Keys.Where(k => !k.EndsWith(" texts")).ToArray();
        }
    }
}
