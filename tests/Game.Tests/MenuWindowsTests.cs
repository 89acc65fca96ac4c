using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BELVOLOR;
using MMLib;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // The menu's own windows (settings, user info, castle popups) open from their buttons with real data.
    public class MenuWindowsTests
    {
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";
        private const string Menu = "UICanvas/Dynamic/FixedWindow/MenuWindow(Clone)/";
        private const string Castle = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/";
        private const string UserInfo = Popup + "UserInfoPopup(Clone)/";

        // J-F-SETTINGS: the portrait opens the user info popup; its icon and frame pickers list the table's icons and
        // send ReqSetUserIcon; the redeem code goes out and its reward shows; the server button lists the login
        // server's districts; the sound button opens the sound popup, whose close returns to the user info; picking the
        // other server asks the login server for it, and the game resets and logs in again.
        [Fact]
        public void UserInfoIconFrameRedeemServerListAndSound()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Menu + "TopPanel/iconBanner/icon_bg/iconMask/icon");
                Assert.Equal(User.Me.UserName, game.Text(UserInfo + "UserInfoPanel/content/userNameEditBg/userName"));

                game.Click(UserInfo + "UserInfoPanel/content/changeIconButton");
                Transform icons = game.Find(UserInfo + "UserIconChangePanel/contentBg/userIconScrollRect/Viewport/Content").transform;
                Assert.True(icons.childCount > 0);
                game.Click(icons.GetChild(0).Find("iconMask/icon"));
                game.Click(UserInfo + "UserIconChangePanel/changeButton");
                game.Until(() => game.Find(UserInfo + "UserInfoPanel") != null);
                string sent = Gamelogic.ReqSetUserIcon.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsSetUserIcon)).UserIconId;
                Assert.Contains("\"HeadIconId\":" + User.Me.MyPDData.HeadIconId + ",", sent);

                game.Click(UserInfo + "UserInfoPanel/content/changeFrameButton");
                Transform frames = game.Find(UserInfo + "UserFrameChangePanel/contentBg/userIconScrollRect/Viewport/Content").transform;
                Assert.True(frames.childCount > 0);
                game.Click(UserInfo + "UserFrameChangePanel/closeButton");

                // A notice still showing would take the reward box's place.
                game.Until(() => game.Find(Popup + "MessageBoxPopup(Clone)") == null);
                game.Click(UserInfo + "UserInfoPanel/content/btnPanel/redeemCodeButton");
                game.Type(UserInfo + "RedeemCoodPanel/content/redeemCodeInput", "STANDIN7");
                game.Click(UserInfo + "RedeemCoodPanel/confirmButton");
                game.Until(() => GameRun.Texts(game.Find(Popup + "MessageBoxPopup(Clone)")?.transform).Contains("50"));
                Assert.Equal(730, User.Me.Diamond);
                Assert.Equal("STANDIN7", Gamelogic.ReqGiftCodeRedeem.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsGiftCodeRedeem)).GiftCode);

                game.Click(UserInfo + "UserInfoPanel/content/userServer/changeServerButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIServerListPopup>());
                Transform servers = game.Find(Popup + "ServerListPopup(Clone)/ServerListPanel/content/serverListScrollRect/Viewport/Content").transform;
                Assert.Contains("S2 Ironvale", GameRun.Texts(servers));
                game.Click(Popup + "ServerListPopup(Clone)/ServerListPanel/closeButton");

                game.Click(UserInfo + "UserInfoPanel/content/btnPanel/soundButton");
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UISoundControlPopup>());
                game.Click(Popup + "SoundControlPopup(Clone)/bg/closeButton");
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UIUserInfoPopWindow>());

                // Switching to the other server asks the login server for it, then the game resets and logs in again.
                game.Click(UserInfo + "UserInfoPanel/content/userServer/changeServerButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIServerListPopup>());
                servers = game.Find(Popup + "ServerListPopup(Clone)/ServerListPanel/content/serverListScrollRect/Viewport/Content").transform;
                Transform second = null;
                for (int i = 0; i < servers.childCount; i++)
                {
                    Transform row = servers.GetChild(i);
                    if (row.gameObject.activeSelf && row.Find("serverName").GetComponent<Text>().text == "S2 Ironvale")
                    {
                        second = row;
                    }
                }
                game.Click(second);
                int logins = game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsLogin);
                game.Click(Popup + "ServerListPopup(Clone)/ServerChangePanel/bg/checkButton");
                const string Start = "UICanvas/Dynamic/NormalWindow/LoginWindow(Clone)/startButton";
                game.Until(() => game.Find(Start) != null);
                game.Click(Start);
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsLogin) > logins && game.Find(Menu + "TopPanel/iconBanner/userName") != null);
                game.Click(Menu + "TopPanel/iconBanner/icon_bg/iconMask/icon");
                Assert.Equal("S2 Ironvale", game.Text(UserInfo + "UserInfoPanel/content/userServer/userServerName"));
            }
        }

        // J-F-MENU: the castle's kanban button opens the mascot picker (the table's picture, the owned heroes) and saves
        // the picked hero; the resource dictionary lists the table's gain entries and its go button opens the tower.
        [Fact]
        public void CastleKanbanChangeAndResourceDictionary()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                int kanban = User.Me.LocalConfig.KanBanId;
                game.Click(Castle + "otherBtn/kanbanChangeBtn");
                const string Kanban = Popup + "KanbanChangePopup(Clone)/ChangePanel/bg/";
                Assert.Equal("Guide", game.Text(Kanban + "content/desPanel/desText"));
                Transform heroes = game.Find(Kanban + "content/modelPanel/herosScrollRect/Viewport/Content").transform;
                Assert.Equal(3, heroes.childCount);
                game.Click(heroes.GetChild(1));
                game.Click(Kanban + "changeButton");
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIKanbanChangePopup>());
                Assert.Equal(User.Me.MyHeroList[1].HeroTemplate.BaseConfigId, User.Me.LocalConfig.KanBanId);
                User.Me.LocalConfig.KanBanId = kanban;
                User.Me.SaveConfig();

                game.Click(Castle + "otherBtn/resDicBtn");
                Assert.True(DQWindowManager.Instance.CheckIsOpen<ResourceDicPopupUI>());
                const string Dic = Popup + "ResourceDicPopup(Clone)/bg/content/";
                Assert.Equal("Gold|Diamonds|", GameRun.Texts(game.Find(Dic + "tabScrollPanel").transform));
                Transform entries = game.Find(Dic + "detailScrollPanel/Viewport/Content").transform;
                Assert.Equal("Gold is earned in battle|Climb the trial tower|", GameRun.Texts(entries));
                // The tower entry's go button closes the dictionary and asks for the tower's page.
                game.Click(entries.GetChild(1).Find("goButton"));
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetTrainTowerData));
                Assert.False(DQWindowManager.Instance.CheckIsOpen<ResourceDicPopupUI>());
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITrainTowerWindow>());
            }
        }

        // The server's pushes open their windows: the rolling bulletin shows its text, the lantern shows the table's
        // line with the summoner and the hero's name, a badge level-up opens the new-badge popup; the castle's badge
        // button then opens the badge popup on the table's badge.
        [Fact]
        public void PushedBulletinLanternAndBadgeLevelUpOpenTheirPopups()
        {
            const string Login = "{ \"id\": 111346, \"class\": \"UnReceiveSign\", \"fields\": { \"Type\": 3, \"Amount\": 1 } }";
            const string Pushes = Login
                + ", { \"id\": 112309, \"class\": \"ResNotifyLantern\", \"fields\": { \"LanternType\": 1001, \"UserName\": \"Brannoc\", \"ExShow\": 1001 } }"
                + ", { \"id\": 111011, \"class\": \"SimpleMsg\", \"fields\": { \"Msg\": \"Maintenance at noon\" } }"
                + ", { \"id\": 112310, \"class\": \"ChangeVipCard\", \"fields\": { \"VipCard\": { \"CardType\": 1, \"CardLevel\": 1, \"AllExp\": 300 } } }";
            using (var game = new GameRun(Login, Pushes))
            {
                game.LogIn("tester");
                game.Until(() => DQWindowManager.Instance.GetWindow<UIPrivilegeBadgeGetNewPopup>() != null);
                Assert.Equal("Maintenance at noon", DQWindowManager.Instance.GetWindow<UIServerScrollMsgPopup>().transform.Find("UIContent/TextPart/iconMask/Text").GetComponent<Text>().text);
                string lantern = DQWindowManager.Instance.GetWindow<UIHorseRaceLampPopup>().transform.Find("UIContent/TextPart/iconMask/Text").GetComponent<Text>().text;
                Assert.Equal("Brannoc summoned " + HeroManager.Instance.GetTemplateHeroInfo(1001).LocalName + "!", lantern);
                Assert.Equal(1, User.Me.UserPrivilegeBadgeData[0].PbLevel);
                DQWindowManager.Instance.CloseWindow<UIPrivilegeBadgeGetNewPopup>();

                game.Click(Castle + "topPanel/leftButton/line2/privilegeBadgeBtn/icon");
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UIPrivilegeBadgePopup>());
            }
        }

        // Enable_PrivilegeBadge: the castle's badge button opens the badges; the one not reached has no wear button
        // and its detail steps through its levels; the reached one is worn (ReqSetUserIcon) and shows on the menu.
        [Fact]
        public void BadgePopupShowsTheBadgesAndWearsAReachedOne()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Castle + "topPanel/leftButton/line2/privilegeBadgeBtn/icon");
                const string Badges = Popup + "PrivilegeBadgePopup(Clone)/bg/";
                Assert.Equal("Bronze Badge|0/300|Not reached|", GameRun.Texts(game.Find(Badges + "pbContentBg/item0").transform));
                Assert.Null(game.Find(Badges + "pbContentBg/item0/status/equipBtn"));
                Assert.Null(game.Find(Menu + "TopPanel/iconBanner/pbIcon"));
                game.Click(Badges + "pbDetailBg/right");
                Assert.Equal("Silver Badge", game.Text(Badges + "pbDetailBg/pbName"));
                Assert.Equal("Not reached", game.Text(Badges + "pbDetailBg/desArea/status"));
                game.Click(Badges + "pbContentBg/item1/status/equipBtn");
                game.Until(() => game.Text(Badges + "pbContentBg/item1/status/curStatus") == "Wearing");
                Assert.Contains("\"PrivilegeBadgeId\":2", Gamelogic.ReqSetUserIcon.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsSetUserIcon)).UserIconId);
                Assert.NotNull(game.Find(Menu + "TopPanel/iconBanner/pbIcon"));
            }
        }

        // The windows nothing in the code opens (and the carnival, whose castle button the code keeps hidden): each
        // opens through OpenWindow on the data its Open reads, built from the stand-in's answers (the carnival from its
        // button and the page answer), shows that data, takes a tap on its button and closes, with no exception logged.
        [Fact]
        public void WindowsWithNoOpenerOpenOnServerDataAndClose()
        {
            TextWriter console = Console.Error;
            var errors = new StringWriter();
            Console.SetError(errors);
            try
            {
                using (var game = new GameRun())
                {
                    game.LogIn("tester");
                    DQWindowManager windows = DQWindowManager.Instance;

                    // Settings: the pushed unread mail count on the mail button, whose tap asks for the mails.
                    windows.OpenWindow<UISettingMenuPopup>();
                    const string Settings = Popup + "SettingMenuPopup(Clone)/bg/";
                    Assert.Equal("1", game.Text(Settings + "detailBar/mailBoxButton/newBg/Text"));
                    game.Click(Settings + "detailBar/mailBoxButton");
                    game.Until(() => windows.CheckIsOpen<UIMailBoxPopup>());
                    windows.CloseWindow<UIMailBoxPopup>();
                    game.Click(Settings + "closeButton");
                    Assert.False(windows.CheckIsOpen<UISettingMenuPopup>());

                    // Naming: the random button fills in a name; its check sends it and the answer closes the popup.
                    windows.OpenWindow<UISetUserNamePopup>();
                    const string Naming = Popup + "SetUserNamePopup(Clone)/bg/";
                    game.Click(Naming + "middleBg/randomButton");
                    string name = game.Find(Naming + "middleBg/InputField").GetComponent<InputField>().text;
                    Assert.False(string.IsNullOrEmpty(name));
                    game.Click(Naming + "checkButton");
                    game.Until(() => !windows.CheckIsOpen<UISetUserNamePopup>());
                    Assert.Equal(name, Gamelogic.ReqSetUserName.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsSetUserName)).UserName);
                    Assert.Equal(name, game.Text(Menu + "TopPanel/iconBanner/userName"));

                    // Carnival: the castle's button (shown while the carnival runs) asks for the page; its answer opens the
                    // popup on the server's day tabs and the first day's tasks.
                    Assert.True(game.Find(Castle + "topPanel/leftButton/line1").transform.Find("newPlayerActivityBtn").gameObject.activeSelf);
                    game.Click(Castle + "topPanel/leftButton/line1/newPlayerActivityBtn/icon");
                    game.Until(() => windows.CheckIsOpen<UICarnivalPopup>());
                    Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetNewcomerData));
                    const string Carnival = Popup + "CarnivalPopup(Clone)/bg/";
                    const string Rookie = Carnival + "content/rookieCarnivalPage/";
                    game.Frames(1.2f);
                    Assert.Equal(UIUtil.GetActivityDayTimeFormat(518399), game.Text(Carnival + "TimeRemain"));
                    Transform days = game.Find(Rookie + "tabScrollPanel/Viewport/Content").transform;
                    Assert.All(new[] { "First day|", "Second day|", "Third day|" }, day => Assert.Contains(day, GameRun.Texts(days)));
                    Assert.Contains("Reach level 5", GameRun.Texts(game.Find(Rookie + "listContent/taskScrollRect").transform));
                    Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetNewcomerTaskData));

                    // Another day's tab asks for its tasks and lists them; a finished task's claim sends the activity task reward.
                    game.Click(Array.Find(days.GetComponentsInChildren<Text>(), t => t.text == "Second day").transform.parent);
                    game.Until(() => GameRun.Texts(game.Find(Rookie + "listContent/taskScrollRect").transform).Contains("Summon 3 heroes"));
                    Assert.Equal(802, Gamelogic.ReqGetActivityDetailData.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsGetNewcomerTaskData)).ActivityID);
                    Transform tasks = game.Find(Rookie + "listContent/taskScrollRect/Viewport/Content").transform;
                    Transform summon = Array.Find(tasks.GetComponentsInChildren<Text>(), t => t.text == "Summon 3 heroes").transform.parent;
                    game.Click(summon.Find("collectButton"));
                    game.Until(() => User.Me.Gold == 28000 && windows.CheckIsOpen<UIMessageBoxPopup>());
                    var claim = Gamelogic.ReqGetActivityTaskReward.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsGetActivityTaskReward));
                    Assert.Equal((802, 3, 1), (claim.ActivityID, claim.TaskId, claim.TaskDetailId));
                    windows.CloseWindow<UIMessageBoxPopup>();

                    // The recharge tab asks for its tiers and lists them.
                    game.Click(Carnival + "TopTabs/rechargeTab");
                    game.Until(() => game.Find(Carnival + "content/ListCarnivalContent") != null);
                    Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetNewcomerStoreData));
                    Assert.Contains("Day 2", GameRun.Texts(game.Find(Carnival + "content/ListCarnivalContent/taskScrollRect").transform));
                    Assert.Equal("Top up over the days for a gift each day", game.Text(Carnival + "content/ListCarnivalContent/activityDes"));
                    game.Click(Carnival + "closeButton");
                    Assert.False(windows.CheckIsOpen<UICarnivalPopup>());

                    // Once the carnival has run out, a finished task's claim is refused on the spot: a notice, no request.
                    game.Answer("ResGetNewcomerData", game.Answer("ResGetNewcomerData").Replace("\"NewcomerLeftTime\": 518400", "\"NewcomerLeftTime\": 0"));
                    game.Click(Castle + "topPanel/leftButton/line1/newPlayerActivityBtn/icon");
                    Transform collect = null;
                    game.Until(() => windows.CheckIsOpen<UICarnivalPopup>() && (collect = Array.Find(game.Find(Rookie + "listContent/taskScrollRect/Viewport/Content").GetComponentsInChildren<Image>(), i => i.name == "collectButton")?.transform) != null);
                    int claims = game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetActivityTaskReward);
                    game.Click(collect);
                    Assert.Contains(LocalizationHelper.FormatString("Local_CS_ZYY_95"), GameRun.Texts(game.Find(Popup + "MessageBoxPopup(Clone)")?.transform));
                    game.Frames(0.5f);
                    Assert.Equal(claims, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetActivityTaskReward));
                    windows.CloseWindow<UIMessageBoxPopup>();
                    game.Click(Carnival + "closeButton");

                    // The boss banner: the current stage's bosses, a blank slot for each missing one.
                    BossInfo[] bosses = HUSingleton<StageManager>.Instance.GetBoss(User.Me.CurStageId);
                    var coming = new BossComingPopupData();
                    for (int i = 0; i < 5; i++)
                    {
                        coming.BossInfoDic[i + 1] = i < bosses.Length ? bosses[i] : null;
                    }
                    windows.OpenWindow<UIBossComingPopup>(coming);
                    Assert.NotNull(game.Find(Popup + "BossComingPopup(Clone)/UIContent/hero1/iconMask/headIcon1").GetComponent<Image>().sprite);
                    windows.CloseWindow<UIBossComingPopup>();

                    // An arena enemy's defence: the match answer's first enemy (the match list holds no guild: the placeholder shows)
                    // and its team from the enemy detail answer.
                    CS2GSHandler.ReqMatchArenaEnemies();
                    game.Until(() => windows.CheckIsOpen<ArenaSelectEnemyPageUI>());
                    var match = (ArenaSelectEnemyPageData)typeof(ArenaSelectEnemyPageUI).GetField("_pageData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(windows.GetWindow<ArenaSelectEnemyPageUI>());
                    CS2GSHandler.ReqGetArenaEnemyDetail(0);
                    game.Until(() => windows.CheckIsOpen<UISetTeamPosPopup>());
                    var team = (UISetTeamPosData)typeof(UISetTeamPosPopup).GetField("_uiData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(windows.GetWindow<UISetTeamPosPopup>());
                    windows.CloseWindow<UISetTeamPosPopup>();
                    windows.CloseWindow<ArenaSelectEnemyPageUI>();
                    ArenaHeroShowData enemy = match.CurrentEnemyInfoList[0];
                    var defence = new ArenaEnemyDefenseDetailPageData { pdData = enemy.pdData, Name = enemy.Name, FightPower = enemy.FightPower, Level = enemy.Level, GuildName = "" };
                    for (int i = 0; i < 5; i++)
                    {
                        defence.EnemyHeroID[i] = team.EnemyTeamHero[i] == null ? 0 : ((HeroInfoTemplate)team.EnemyTeamHero[i]).HeroId;
                        defence.EnemyHeroLevel[i] = team.EnemyTeamLevel[i];
                    }
                    windows.OpenWindow<ArenaEnemyDefenseDetailPageUI>(defence);
                    const string Defence = Popup + "ArenaEnemyDefenseDetailPage(Clone)/bg/";
                    Assert.Equal("Brannoc", game.Text(Defence + "content/commonInfo/nameLabel"));
                    Assert.Equal("2100", game.Text(Defence + "content/commonInfo/powerLabel"));
                    Assert.Equal("No guild", game.Text(Defence + "content/commonInfo/guildNameLabel"));
                    Assert.Equal(HeroManager.Instance.GetTemplateHeroInfo(1001).LocalTitle, game.Text(Defence + "content/frontRowBlock/FrontAddHeroButton1/heroItem/heroNameLabel"));
                    // Its close button only hides it; the manager then closes it.
                    game.Click(Defence + "closeButton");
                    Assert.Null(game.Find(Defence));
                    windows.CloseWindow<ArenaEnemyDefenseDetailPageUI>();

                    // A broken senior arena battle: the tickets the give-up answer hands back, and its confirm button.
                    int tickets = User.Me.ArenaTicket;
                    CS2GSHandler.ReqGiveUpSeniorArenaResult();
                    game.Until(() => windows.CheckIsOpen<UIMessageBoxPopup>());
                    windows.CloseWindow<UIMessageBoxPopup>();
                    var broken = new SeniorArenaBattleExceptionPopupdata();
                    broken.returnReward = CommonRewardHelper.SetCommonRewardFromData((int)RewardType.道具, 9, User.Me.ArenaTicket - tickets);
                    windows.OpenWindow<SeniorArenaBattleExceptionPopup>(broken);
                    Assert.Equal("3", game.Text(Popup + "SeniorArenaBattleExceptionPopup(Clone)/mainPart/reward/num"));
                    game.Click(Popup + "SeniorArenaBattleExceptionPopup(Clone)/confirmButton");
                    Assert.False(windows.CheckIsOpen<SeniorArenaBattleExceptionPopup>());
                }
            }
            finally
            {
                Console.SetError(console);
            }
            Assert.DoesNotContain("[Exception]", errors.ToString());
        }
    }
}
