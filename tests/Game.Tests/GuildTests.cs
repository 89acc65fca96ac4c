using BELVOLOR;
using MMLib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // The guild, the guild boss and the guild battle, run from the castle against the stand-in servers.
    public class GuildTests
    {
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";
        private const string Castle = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/";
        private const string Join = Popup + "CreateOrJoinGuildWindow(Clone)/";
        private const string Info = "UICanvas/Dynamic/NormalWindow/GuildInfoWindow(Clone)/";
        private const string Confirm = Popup + "MessageBoxPopup(Clone)/sample4/bg4/checkBtn4";
        private const string Tech = Popup + "GuildTechWindow(Clone)/";
        private const string Boss = "UICanvas/Dynamic/NormalWindow/GuildBossWindow(Clone)/";
        private const string Detail = Popup + "GuildBossDetailPopup(Clone)/";
        private const string Battle = "UICanvas/Dynamic/NormalWindow/GuildBattleWindow(Clone)/";
        private const string Guild = "UICanvas/Dynamic/NormalWindow/GuildWindow(Clone)/content/";
        private const string Chat = Popup + "ChatWindow(Clone)/bg/";
        private const string Menu = "UICanvas/Dynamic/FixedWindow/MenuWindow(Clone)/";

        // J-F-GUILD without a guild: the castle's guild button asks for the list, which shows the guilds; a search
        // asks again; a name under 3 bytes is refused, a good one creates the guild and its window opens.
        [Fact]
        public void WithoutAGuildTheListShowsAndAGuildIsCreated()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                Assert.Null(User.Me.MyGuildData);
                game.Click(Castle + "intendedPanel/banner/guildButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UICreateOrJoinGuildWindow>());
                game.Frames(0.3f);
                string texts = GameRun.Texts(DQWindowManager.Instance.GetWindow<UICreateOrJoinGuildWindow>().transform);
                Assert.Contains("Iron Lions", texts);
                Assert.Contains("Grey Wolves", texts);
                game.Type(Join + "bg/joinGuildPage/guildNameInput", "Iron");
                game.Click(Join + "bg/joinGuildPage/searchGuildButton");
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildList) == 2);

                game.Click(Join + "bg/topBar/createGuildTag");
                Assert.Equal("300", game.Text(Join + "bg/createGuildPage/createButton/costBar/diamondCountLabel"));
                game.Type(Join + "bg/createGuildPage/bg/nameBar/createNameInput", "ab");
                game.Click(Join + "bg/createGuildPage/createButton");
                game.Frames(0.3f);
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGuildBuild));
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();

                game.Click(Join + "bg/createGuildPage/bg/iconBar/changeIconButton");
                game.Click(Popup + "GuildIconChoosePopup(Clone)/bg2/frame2/icon3");
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIGuildIconChoosePopup>());
                game.Type(Join + "bg/createGuildPage/bg/nameBar/createNameInput", "Knights");
                game.Click(Join + "bg/createGuildPage/createButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildWindow>());
                Assert.Equal(3, Gamelogic.ReqGuildBuild.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsGuildBuild)).IconId);
                Assert.Equal(380, User.Me.Diamond);
                Assert.Equal("Knights", game.Text(Guild + "bg/GuildSimpleInfoBar/bg/nameBg/nameLabel"));
                Assert.Equal("Knights", User.Me.MyGuildData.GuildName);
                Assert.Equal(3, User.Me.MyGuildData.GuildIconID);
                Assert.Equal(GuildAuthorEnum.GuildOwner, User.Me.MyGuildData.MyGuildAuthority);
            }
        }

        // J-F-GUILD: with too few diamonds the create is refused; a guild not accepting members refuses the join; a
        // listed guild's join opens that guild's window; the simple detail of a recruiting guild (from the chat's
        // recruit line) then refuses a second join.
        [Fact]
        public void TooFewDiamondsRefuseTheCreateAndAJoinOpensTheGuild()
        {
            using (var game = new GameRun("\"Gold\": 25000, \"Diamond\": 680", "\"Gold\": 25000, \"Diamond\": 100"))
            {
                game.LogIn("tester");
                game.Click(Castle + "intendedPanel/banner/guildButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UICreateOrJoinGuildWindow>());
                game.Click(Join + "bg/topBar/createGuildTag");
                game.Type(Join + "bg/createGuildPage/bg/nameBar/createNameInput", "Stand-ins");
                game.Click(Join + "bg/createGuildPage/createButton");
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGuildBuild));

                game.Click(Join + "bg/topBar/joinGuildTag");
                Transform rows = game.Find(Join + "bg/joinGuildPage/guildShowScroll/Viewport/Content").transform;
                Assert.Equal(3, rows.childCount);
                // Iron Lions asks 250000 power: the list gives it in its unit of 10,000.
                Assert.Equal("Power required: 25 x 10,000", GameRun.Row(rows, "Iron Lions").Find("bg/infoPart/static3/needEnterLabel").GetComponent<Text>().text);
                // Grey Wolves (503) take no members: the join is refused and the list stays.
                game.Click(GameRun.Row(rows, "Grey Wolves").Find("bg/applyButton"));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIMessageBoxPopup>());
                Assert.Null(User.Me.MyGuildData);
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UICreateOrJoinGuildWindow>());
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                game.Click(GameRun.Row(rows, "Iron Lions").Find("bg/applyButton"));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildWindow>());
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UICreateOrJoinGuildWindow>());
                Assert.Equal(502, User.Me.MyGuildData.GuildID);
                Assert.Equal("Iron Lions", game.Text(Guild + "bg/GuildSimpleInfoBar/bg/nameBg/nameLabel"));
                Assert.Equal(GuildAuthorEnum.Member, User.Me.MyGuildData.MyGuildAuthority);

                // The chat's recruit room: a recruit line's apply button searches its guild; in a guild its join is refused.
                game.Click(Guild + "buttonBar/backButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UICastleWindow>());
                game.Click(Castle + "chatEnter/chatIcon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIChatWindow>());
                game.Click(Chat + "topBar/tagBar/recruitChatTag");
                Transform lines = game.Find(Chat + "contentBar/chatScroll/Viewport/Content").transform;
                Transform recruit = null;
                game.Until(() => (recruit = GameRun.Row(lines, "recruiting")) != null);
                game.Click(recruit.Find("contentBg/applyButton"));
                game.Until(() => game.Find(Popup + "GuildSimpleDetailPopup(Clone)/bg/joinButton") != null);
                Assert.Equal(501, Gamelogic.ReqGuildSearchData.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsGuildSearchData)).GuildId);
                game.Click(Popup + "GuildSimpleDetailPopup(Clone)/bg/joinButton");
                Assert.Equal(2, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsJoinGuild));
            }
        }

        // A login whose answer carries the user's guild (as its owner).
        private static GameRun InAGuild()
        {
            return new GameRun("\"IsRegister\": false,", "\"IsRegister\": false, \"GuildSimpleData\": { \"GuildId\": 501, \"Name\": \"Stand-ins\", \"IconId\": 1, \"Position\": 1, \"Level\": 3, \"Rank\": 4 },");
        }

        // J-F-GUILD in a guild: the guild button opens the guild window from the page answer; sign-in; the info
        // window with its log; the members with promote, demote, kick, a new leader, impeach and its cancel; quit.
        [Fact]
        public void InAGuildTheGuildWindowSignsInAndTheMembersAreManaged()
        {
            using (var game = InAGuild())
            {
                game.LogIn("tester");
                Assert.Equal("Stand-ins", User.Me.MyGuildData.GuildName);
                game.Click(Castle + "intendedPanel/banner/guildButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildWindow>());
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGuildPageData));
                Assert.Equal("300/1200", game.Text(Guild + "bg/GuildSimpleInfoBar/bg/expBg/expLabel"));

                // The tech tree: a first level costs gold only and goes out; the next needs guild coins the user lacks.
                game.Click(Guild + "bg/guildContentScroll/Viewport/Content/guildTechBar/bg/goGuildTechButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildTechWindow>());
                Transform line = DQWindowManager.Instance.GetWindow<UIGuildTechWindow>().transform.Find("bg/mainPartBg/nationTechPage/item0");
                Assert.Equal(6, line.Find("parent").childCount);
                EventSystem.SimulateClick(line.Find("parent").GetChild(0).Find("outLine/icon").gameObject);
                game.Click(Tech + "bg/mainPartBg/selectedBar/content/infoPart/rightPart/levelUpButton");
                game.Until(() => game.Text(Tech + "bg/mainPartBg/selectedBar/content/infoPart/middlePart/preLevel") == "1");
                Assert.Equal(24000, User.Me.Gold);
                Assert.Equal("10", game.Text(Tech + "bg/mainPartBg/selectedBar/content/infoPart/rightPart/guildCoinNum/coinNumLabel"));
                game.Click(Tech + "bg/mainPartBg/selectedBar/content/infoPart/rightPart/levelUpButton");
                Assert.Equal(1, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGuildTechLevelUp));
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UIMessageBoxPopup>());
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                // The line's reset: its cost answer asks to confirm; the reset answer returns the spent gold.
                EventSystem.SimulateClick(line.Find("resetButton").gameObject);
                game.Until(() => game.Find(Confirm) != null);
                game.Click(Confirm);
                game.Until(() => User.Me.GuildTechData.Count == 0);
                Assert.Equal(25000, User.Me.Gold);
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                game.Click(Tech + "buttonBar/backButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildWindow>());

                game.Click(Guild + "bg/GuildSimpleInfoBar/bg/signUpButton");
                game.Until(() => game.Text(Guild + "bg/GuildSimpleInfoBar/bg/expBg/expLabel") == "350/1200");
                Assert.Null(game.Find(Guild + "bg/GuildSimpleInfoBar/bg/signUpButton"));
                Assert.Equal(20, User.Me.GuildCoin);
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();

                // The guild shop: the store answer opens the shop window.
                game.Click(Guild + "buttonBar/guildShopButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIShopWindow>());
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetStoreData));
                DQWindowManager.Instance.CloseWindow<UIShopWindow>();

                game.Click(Guild + "buttonBar/guildInfoButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildInfoWindow>());
                Assert.Equal("We fight every night.", game.Text(Info + "bg/guildInfoPage/bg/desBar/desInput/desLabel"));
                Assert.Equal(3, game.Find(Info + "bg/guildInfoPage/bg/logBar/logScroll/Viewport/Content").transform.childCount);

                // The settings (as the owner): a new icon, the power rule and a description go out; the answer shows them.
                game.Click(Info + "bg/guildInfoPage/GuildSimpleInfoBar/bg/guildSettingButton");
                game.Click(Info + "guildSettingPage/bg2/bg/iconBar/changeIconButton");
                game.Click(Popup + "GuildIconChoosePopup(Clone)/bg2/frame2/icon2");
                game.Click(Info + "guildSettingPage/bg2/bg/enterBar/needPower");
                game.Type(Info + "guildSettingPage/bg2/bg/enterBar/needPower/needPowerInput", "250000");
                game.Type(Info + "guildSettingPage/bg2/bg/desBar/desInput", "Weekly bosses.");
                game.Click(Info + "guildSettingPage/bg2/uploadButton");
                game.Until(() => game.Text(Info + "bg/guildInfoPage/bg/desBar/desInput/desLabel") == "Weekly bosses.");
                Assert.Null(game.Find(Info + "guildSettingPage/bg2"));
                Gamelogic.ReqGuildSetting setting = Gamelogic.ReqGuildSetting.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsGuildSettingChange));
                Assert.Equal(2, setting.IconId);
                Assert.Equal(3, setting.JoinLimitType);

                // The members while an impeachment of the owner runs: his own row shows its time and the cancel, whose
                // answer takes the impeachment off.
                string members = game.Answer("ResGuildMembersPage");
                game.Answer("ResGuildMembersPage", members.Replace("\"ImpeachTime\": -1", "\"ImpeachTime\": 7384"));
                game.Click(Info + "bg/topBar/memberTag");
                game.Until(() => game.Find(Info + "bg/memberPage") != null);
                Assert.Equal("4/30", game.Text(Info + "bg/memberPage/memberCountLabel"));
                Assert.Equal("2h 3m", game.Text(Member(game, "Ardent") + "leaderPart/impeachingBar/status/timeLabel"));
                game.Answer("ResGuildMembersPage", members);
                game.Click(Member(game, "Ardent") + "leaderPart/cancelImpeachButton");
                game.Until(() => game.Find(Member(game, "Ardent") + "leaderPart") == null);
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGuildCancelImpeach));
                game.Click(Member(game, "Sefira") + "memberPart/promoteButton");
                game.Until(() => game.Find(Member(game, "Sefira") + "adminPart/demoteButton") != null);
                game.Click(Member(game, "Brannoc") + "adminPart/demoteButton");
                game.Until(() => game.Find(Member(game, "Brannoc") + "memberPart/kickButton") != null);
                game.Click(Member(game, "Tolvar") + "memberPart/kickButton");
                game.Click(Confirm);
                game.Until(() => game.Text(Info + "bg/memberPage/memberCountLabel") == "3/30");
                game.Click(Member(game, "Sefira") + "adminPart/giveLeaderButton");
                game.Click(Confirm);
                game.Until(() => User.Me.MyGuildData.MyGuildAuthority == GuildAuthorEnum.Admin);
                // Now an admin: the new leader, offline for two days, can be impeached; its answer marks him.
                game.Click(Member(game, "Brannoc") + "leaderPart/impeachButton");
                game.Click(Confirm);
                game.Until(() => game.Find(Member(game, "Brannoc") + "leaderPart/impeachingLabel") != null);
                Assert.Null(game.Find(Member(game, "Brannoc") + "leaderPart/impeachButton"));

                game.Click(Info + "buttonBar/exitGuildButton");
                game.Click(Confirm);
                game.Until(() => User.Me.MyGuildData == null);
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UICastleWindow>());
            }
        }

        // J-F-GUILDBOSS / J-B-GUILDBOSS: the guild window's boss button opens the boss window on the page answer; a killed
        // boss shows its damage rank; the current one its detail, current rank and prizes; the fight from the team popup
        // runs GameplayGuildBoss to its end and sends the damage with ReqUploadGuildBossFightResult; its answer shows the
        // rewards; the fast fight sends the next result without a battle scene.
        [Fact]
        public void GuildBossWindowShowsItsRanksAndTheBossFightSendsItsDamage()
        {
            using (var game = InAGuild())
            {
                game.LogIn("tester");
                game.Click(Castle + "intendedPanel/banner/guildButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildWindow>());
                game.Click(Guild + "bg/guildContentScroll/Viewport/Content/guildBossBar/bg/goGuildBossButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildBossWindow>());
                Assert.Equal("1/2", game.Text(Boss + "content/bg/mainPart/pageNumLabel"));

                game.Click(Boss + "content/bg/mainPart/Boss1/bossIcon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildBossDamangeRankPopup>());
                Assert.Contains("Tolvar", GameRun.Texts(DQWindowManager.Instance.GetWindow<UIGuildBossDamangeRankPopup>().transform));
                DQWindowManager.Instance.CloseWindow<UIGuildBossDamangeRankPopup>();

                game.Click(Boss + "content/bg/mainPart/Boss2/bossIcon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildBossDetailPopup>());
                game.Click(Detail + "bg/content/damageRankButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildBossDamangeRankPopup>());
                Assert.Contains("Sefira", GameRun.Texts(DQWindowManager.Instance.GetWindow<UIGuildBossDamangeRankPopup>().transform));
                DQWindowManager.Instance.CloseWindow<UIGuildBossDamangeRankPopup>();
                game.Click(Detail + "bg/content/prizeButton");
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UIGuildBossPrizePopup>());
                DQWindowManager.Instance.CloseWindow<UIGuildBossPrizePopup>();

                // The fast fight: its result goes out and the boss window is asked for again; the toggle is put back.
                game.Click(Detail + "bg/content/fastFight");
                Assert.True(User.Me.LocalConfig.GuildBossFastFight);
                game.Click(Detail + "bg/content/fightButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISetTeamPosPopup>());
                game.Fight(() => Press(game, DQWindowManager.Instance.GetWindow<UISetTeamPosPopup>().transform, "startFightButton"),
                    () => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildBossPageData) == 2);
                Assert.Equal(1, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsOverGuildBossBattle));
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                game.Frames(0.5f);
                game.Click(Boss + "content/bg/mainPart/Boss2/bossIcon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildBossDetailPopup>());
                game.Click(Detail + "bg/content/fastFight");
                Assert.False(User.Me.LocalConfig.GuildBossFastFight);

                game.Click(Detail + "bg/content/fightButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISetTeamPosPopup>());
                game.Fight(() => Press(game, DQWindowManager.Instance.GetWindow<UISetTeamPosPopup>().transform, "startFightButton"),
                    () => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsOverGuildBossBattle) == 2 && DQWindowManager.Instance.CheckIsOpen<UIMessageBoxPopup>());
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsStartGuildBossBattle));
                Gamelogic.ReqOverGuildBossBattle result = Gamelogic.ReqOverGuildBossBattle.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsOverGuildBossBattle));
                Assert.Equal(2, result.BossId);
                Assert.True(result.HurtHp > 0);
                Assert.Equal(730, User.Me.Diamond);
            }
        }

        // J-F-GUILDBATTLE / J-B-GUILDBATTLE: the guild window's battle button opens the main page on the season stage with
        // the enemy guild; another segment's rank and the play-offs; the members and attenders; the fight page's enemy,
        // previewed and fought: GameplayGuildBattle runs to its end, sends ReqUploadGuildBattleResult and its answer
        // opens the result popup.
        [Fact]
        public void GuildBattleMainPageMembersAndTheFightSendItsResult()
        {
            using (var game = InAGuild())
            {
                game.LogIn("tester");
                game.Click(Castle + "intendedPanel/banner/guildButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildWindow>());
                game.Click(Guild + "bg/guildContentScroll/Viewport/Content/guildBattleBar/bg/goGuildBattleButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildBattleWindow>());
                game.Frames(0.3f);
                Assert.Equal("Iron Lions", game.Text(Battle + "bottomBg/bg/counterInfoPart/bg/enemyInfoPart/enemyGuildName"));
                Assert.Contains("Grey Wolves", GameRun.Texts(DQWindowManager.Instance.GetWindow<UIGuildBattleWindow>().transform));

                // Another segment's tab asks for its season rank.
                game.Click(Battle + "bottomBg/bg/rankBar/item1");
                game.Until(() => GS2CSHandler.BlackBoard.GetInt("NewGuildBattleRankData'sRank") == 2);
                Assert.Equal(2, Gamelogic.ReqGuildBattleRankData.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsGuildBattleRankData)).Segment);
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildKnockoutInfo));

                game.Click(Battle + "bottomBg/bg/currentStageIcon/battleSetButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildBattleAttenderPopup>());
                Assert.Contains("Tolvar", GameRun.Texts(DQWindowManager.Instance.GetWindow<UIGuildBattleAttenderPopup>().transform));
                // A third attender (the cap is 3: a fourth pick is ignored) and the list goes out.
                Transform attender = DQWindowManager.Instance.GetWindow<UIGuildBattleAttenderPopup>().transform;
                Press(game, Row(attender.Find("bg/content/memberScroll"), "bg/nameLabel", "Sefira"), "bg/checkButton");
                Press(game, Row(attender.Find("bg/content/memberScroll"), "bg/nameLabel", "Tolvar"), "bg/checkButton");
                Assert.Equal("3/3", attender.Find("bg/memberCountLabel").GetComponent<Text>().text);
                Press(game, attender, "bg/uploadButton");
                game.Until(() => !DQWindowManager.Instance.CheckIsOpen<UIGuildBattleAttenderPopup>());
                Gamelogic.ReqSetGuildBattleFighter fighters = Gamelogic.ReqSetGuildBattleFighter.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsSetGuildBattleFighter));
                Assert.Equal(new[] { "10001", "20001", "20002" }, fighters.FighterIdList);

                game.Click(Battle + "buttonBar/rewardButton");
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UIGuildBattlePrizePopup>());
                DQWindowManager.Instance.CloseWindow<UIGuildBattlePrizePopup>();
                game.Click(Battle + "bottomBg/bg/counterInfoPart/bg/fightButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildBattleFightWindow>());
                Transform fight = DQWindowManager.Instance.GetWindow<UIGuildBattleFightWindow>().transform;
                Assert.Contains("Brannoc", GameRun.Texts(fight));
                Press(game, fight, "bg/enemyPageButton");
                Press(game, Row(fight.Find("bg/scrollBg/fightTeamScroll"), "nameLabel", "Mirelle"), "attackButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISetTeamPosPopup>());
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGuildBattlePreViewOne));
                game.Fight(() => Press(game, DQWindowManager.Instance.GetWindow<UISetTeamPosPopup>().transform, "startFightButton"),
                    () => DQWindowManager.Instance.CheckIsOpen<UIGuildBattleResultPopup>());
                Gamelogic.ReqGuildBattleSelectOne select = Gamelogic.ReqGuildBattleSelectOne.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsGuildBattleSelectOne));
                Assert.Equal("30001", select.EnemyUserId);
                Assert.Equal(1, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGuildBattleUpdateResult));
                Assert.Equal(27000, User.Me.Gold);

                // The result's confirm leaves the battle scene for the fight page; its back button for the main page.
                Press(game, DQWindowManager.Instance.GetWindow<UIGuildBattleResultPopup>().transform, "confirmButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildBattleFightWindow>());
                Press(game, DQWindowManager.Instance.GetWindow<UIGuildBattleFightWindow>().transform, "buttonBar/backButton");
                game.Until(() => game.Find(Battle + "bottomBg/bg/currentStageIcon/replayButton") != null);
                // The main page's replay button opens the season page's records; a record shared to the guild room goes
                // out as a replay message; a record's replay runs to its end.
                game.Click(Battle + "bottomBg/bg/currentStageIcon/replayButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildBattleReplayPopup>()
                    && GameRun.Texts(DQWindowManager.Instance.GetWindow<UIGuildBattleReplayPopup>().transform).Contains("Mirelle"));
                Transform replays = DQWindowManager.Instance.GetWindow<UIGuildBattleReplayPopup>().transform;
                Transform record = Row(replays.Find("bg/content/memberScroll"), "Ourframe/myNameLabel", "Ardent");
                Press(game, record, "shareButton");
                Transform share = DQWindowManager.Instance.GetWindow<UIReplaySharePopup>().transform;
                Press(game, share, "bg/toGuild");
                Press(game, share, "bg/ShareButton");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsSendReplayMsg));
                Assert.Equal("GuildChatRoom:", Gamelogic.ReqSendChatMsg.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsSendReplayMsg)).RoomKey);
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIReplaySharePopup>());
                game.Fight(() => Press(game, record, "replayButton"));
                Assert.Equal(1, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildBreplayDetail));

                // In the play-offs (the stand-in's stage now 3), from the menu's castle: the main page shows its own
                // segment's bracket; another segment's tab asks for its play-offs, whose map shows the champion; a guild's
                // icon on the map asks for its simple info, which the popup shows.
                game.Answer("ResGetGuildBattlePageData", game.Answer("ResGetGuildBattlePageData").Replace("\"CurStatus\": 2", "\"CurStatus\": 3"));
                game.Until(() => game.Find(Menu + "BottomPanel/castleButton") != null);
                game.Click(Menu + "BottomPanel/castleButton");
                game.Click(Castle + "intendedPanel/banner/guildButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildWindow>());
                game.Click(Guild + "bg/guildContentScroll/Viewport/Content/guildBattleBar/bg/goGuildBattleButton");
                game.Until(() => game.Find(Battle + "bottomBg/bg/PlayoffPage") != null);
                Assert.Equal("Ash Hawks", game.Text(Battle + "bottomBg/bg/counterInfoPart/bg/enemyInfoPart/enemyGuildName"));
                Assert.Equal("", game.Text(Battle + "bottomBg/bg/PlayoffPage/bg/treeBg/championThrone/championNameLabel"));
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildKnockoutInfo));
                game.Click(Battle + "bottomBg/bg/rankBar/item1");
                game.Until(() => game.Text(Battle + "bottomBg/bg/PlayoffPage/bg/treeBg/championThrone/championNameLabel") == "Iron Lions");
                Assert.Equal(2, Gamelogic.ReqGetGuildKnockoutInfo.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildKnockoutInfo)).Segment);
                game.Click(Battle + "bottomBg/bg/PlayoffPage/bg/treeBg/tree/round1/item0");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGuildBattleSimpleInfoPopup>());
                Assert.Equal(502, Gamelogic.ReqGetGuildBSimpleData.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildBsimpleData)).GuildId);
                Assert.Contains("Iron Lions", GameRun.Texts(DQWindowManager.Instance.GetWindow<UIGuildBattleSimpleInfoPopup>().transform));
            }
        }

        // The member row (under the member page's scroll) that shows the name.
        private static string Member(GameRun game, string name)
        {
            Transform content = game.Find(Info + "bg/memberPage/memberScroll/Viewport/Content").transform;
            for (int i = 0; i < content.childCount; i++)
            {
                Transform row = content.GetChild(i);
                if (row.gameObject.activeSelf && row.Find("infoPart/nameBg/nameLabel").GetComponent<Text>().text == name)
                {
                    return Info + "bg/memberPage/memberScroll/Viewport/Content/" + row.name + "/";
                }
            }
            return null;
        }

        // The active cell under a scroll's content whose label at labelPath shows the text.
        private static Transform Row(Transform scroll, string labelPath, string text)
        {
            Transform content = scroll.Find("Viewport/Content");
            for (int i = 0; i < content.childCount; i++)
            {
                Transform row = content.GetChild(i);
                if (row.gameObject.activeSelf && row.Find(labelPath).GetComponent<Text>().text == text)
                {
                    return row;
                }
            }
            Assert.Fail("no row " + text);
            return null;
        }

        private static void Press(GameRun game, Transform root, string path)
        {
            Transform node = root.Find(path);
            Assert.True(node != null, "no node " + path + " under " + root.name);
            Assert.True(EventSystem.SimulateClick(node.gameObject), "nothing handled the click at " + path);
            game.Frames(0.2f);
        }
    }
}
