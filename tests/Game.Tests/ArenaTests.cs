extern alias StandInServer;

using System;
using BELVOLOR;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Servers = StandInServer::Server.Servers;

namespace Game.Tests
{
    // The arenas (classic, auto, senior, warrior), the synced battle and the replays, run from the menu
    // against the stand-in servers.
    public class ArenaTests
    {
        private const string Castle = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/";

        // J-F-ARENA / J-B-ARENA: castle → entrance → arena window with the season's score; rank, champions, prizes and
        // own records open their pages; an enemy from the match list, its defence detail, the team, and the fight
        // (GameplayArena on the answer's teams and seed) runs to its end and sends ReqUpdateABattleResult, whose answer
        // opens the result popup; then the fast fight does the same without the fight window.
        [Fact]
        public void ArenaFromTheCastleToTheFightResult()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Castle + "intendedPanel/banner/arenaButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIArenaEntranceWindow>());
                // The auto arena opens at stage 3; at stage 1 its button sends nothing.
                Press(game, Window<UIArenaEntranceWindow>(), "content/bar/AutoArenaButton");
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetPersonalBattlePageData));
                Press(game, Window<UIArenaEntranceWindow>(), "content/bar/ArenaButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIArenaWindow>());
                Transform arena = Window<UIArenaWindow>();
                Assert.Equal("1040", arena.Find("content/bg/operateBar/myScoreBar/bg/myScoreText").GetComponent<Text>().text);

                Press(game, arena, "content/bg/operateBar/rankListButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIRankingListPopup>());
                Assert.Contains("Sefira", GameRun.Texts(Window<UIRankingListPopup>()));
                DQWindowManager.Instance.CloseWindow<UIRankingListPopup>();
                Press(game, arena, "content/bg/championBar");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<ArenaChampionHonorPageUI>());
                Assert.Contains("Brannoc", GameRun.Texts(Window<ArenaChampionHonorPageUI>()));
                DQWindowManager.Instance.CloseWindow<ArenaChampionHonorPageUI>();
                Press(game, arena, "content/bg/operateBar/prizeButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<ArenaPrizePageUI>());
                DQWindowManager.Instance.CloseWindow<ArenaPrizePageUI>();
                Press(game, arena, "content/bg/operateBar/recordButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<ArenaFightRecordPageUI>());
                Assert.Contains("Sefira", GameRun.Texts(Window<ArenaFightRecordPageUI>()));
                DQWindowManager.Instance.CloseWindow<ArenaFightRecordPageUI>();

                Press(game, arena, "content/bg/operateBar/top/startFightBar");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<ArenaSelectEnemyPageUI>());
                Transform select = Window<ArenaSelectEnemyPageUI>();
                Assert.Contains("Tolvar", GameRun.Texts(select));
                Press(game, select.Find("bg/content").GetChild(0), "fightButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISetTeamPosPopup>());
                bool won = game.Fight(() => Press(game, Window<UISetTeamPosPopup>(), "startFightButton"),
                    () => DQWindowManager.Instance.CheckIsOpen<UIArenaResultPopup>());
                Assert.True(won);
                Assert.Equal(7, GS2CSHandler.BlackBoard.GetInfo<int>("ArenaRandomSeed"));
                Assert.Equal(1, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsUpdateAbattleResult));
                Assert.Equal(1060, GS2CSHandler.BlackBoard.GetInt("Arena_user_new_score"));
                // The fight's result detail, then the fast fight (its switch on the enemy page) to a second result.
                Press(game, Window<UIArenaResultPopup>(), "detailBtn");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFightResultDetailPopup>());
                DQWindowManager.Instance.CloseWindow<UIFightResultDetailPopup>();
                Press(game, Window<UIArenaResultPopup>(), "confirmButton");
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetArenaSeasonData) == 2);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIArenaWindow>() && User.Me.IsFightModuleAvailable);
                Press(game, Window<UIArenaWindow>(), "content/bg/operateBar/top/startFightBar");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<ArenaSelectEnemyPageUI>());
                select = Window<ArenaSelectEnemyPageUI>();
                Press(game, select, "bg/fastFight");
                try
                {
                    Assert.True(User.Me.LocalConfig.ArenaFastFight);
                    Press(game, select.Find("bg/content").GetChild(1), "fightButton");
                    game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISetTeamPosPopup>());
                    game.Fight(() => Press(game, Window<UISetTeamPosPopup>(), "startFightButton"),
                        () => DQWindowManager.Instance.CheckIsOpen<UIArenaResultPopup>());
                    Assert.Equal(2, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsUpdateAbattleResult));
                    Assert.Equal(1, GS2CSHandler.BlackBoard.GetInt("IsFastMode"));
                    Assert.False(DQWindowManager.Instance.CheckIsOpen<UIFightWindow>());
                }
                finally
                {
                    // The switch is kept in the local config file: leave it off.
                    if (User.Me.LocalConfig.ArenaFastFight)
                    {
                        User.Me.SwitchArenaFastFightStatus();
                    }
                }
            }
        }

        // J-F-REPLAY / J-B-REPLAY: a record's replay (the same teams and seed as the fight above) re-runs to the same
        // winner, twice; the record shared to the world chat goes out as a replay message; a replay's exit leaves it.
        [Fact]
        public void ArenaReplayRerunsTheFightToTheSameWinner()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Castle + "intendedPanel/banner/arenaButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIArenaEntranceWindow>());
                Press(game, Window<UIArenaEntranceWindow>(), "content/bar/ArenaButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIArenaWindow>());
                Press(game, Window<UIArenaWindow>(), "content/bg/operateBar/recordButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<ArenaFightRecordPageUI>());
                Transform replay = Named(Window<ArenaFightRecordPageUI>(), "replayButton");
                bool first = game.Fight(() => Press(game, replay, ""));
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetOneReplayDetail));
                // The replay's end leaves it and asks for the records again; the same record replays to the same winner.
                game.Until(() => game.Count(11855) == 2 && DQWindowManager.Instance.CheckIsOpen<ArenaFightRecordPageUI>());
                replay = Named(Window<ArenaFightRecordPageUI>(), "replayButton");
                bool again = game.Fight(() => Press(game, replay, ""));
                Assert.True(first);
                Assert.Equal(first, again);

                // Sharing a record to the world chat: it goes out as a replay message and the popup closes.
                game.Until(() => !DQWindowManager.Instance.CheckIsOpen<UIReplayFightWindow>() && DQWindowManager.Instance.CheckIsOpen<ArenaFightRecordPageUI>());
                Press(game, Named(Window<ArenaFightRecordPageUI>(), "shareButton"), "");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIReplaySharePopup>());
                Transform share = Window<UIReplaySharePopup>();
                Press(game, share, "bg/toWorld");
                Press(game, share, "bg/ShareButton");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsSendReplayMsg));
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIReplaySharePopup>());
                // A replay left half-way by its exit button.
                Press(game, Named(Window<ArenaFightRecordPageUI>(), "replayButton"), "");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIReplayFightWindow>());
                // Holding a team's halo button fills the tip: this team has no halo, so it shows the empty placeholder.
                GameObject haloBtn = Window<UIReplayFightWindow>().Find("hostPanel/haloPanel/icon").gameObject;
                UIEventListener.Get(haloBtn).OnDown(haloBtn, null);
                Transform haloTip = Window<UIReplayFightWindow>().Find("haloTip");
                Assert.True(haloTip.gameObject.activeSelf && haloTip.Find("empty").gameObject.activeSelf);
                Assert.False(haloTip.Find("halo").gameObject.activeSelf, "the halo tip shows a blank halo, not the empty placeholder");
                Press(game, Window<UIReplayFightWindow>(), "exitBtn");
                game.Until(() => !DQWindowManager.Instance.CheckIsOpen<UIReplayFightWindow>() && DQWindowManager.Instance.CheckIsOpen<UIFightWindow>());
            }
        }

        // J-F-WARRIOR / J-B-WARRIOR: entrance → warrior window (unjoined); join → five heroes to pick; a hero → its
        // suits; a suit → the hero saved into the team (matching); match → the enemy; start → GameplayWarriorArena runs
        // to its end and sends ReqWarriorArenaBattleWin, whose answer opens the result popup; back on the page the chest
        // claims the reward, the join tip's quick battle (Enable_FastWarriorFight; refused before its unlock stage) sends
        // the fast battle, and the rank button opens the ranks.
        [Fact]
        public void WarriorArenaFromJoinToTheFightResult()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Castle + "intendedPanel/banner/arenaButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIArenaEntranceWindow>());
                Press(game, Window<UIArenaEntranceWindow>(), "content/bar/WarriorButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIWarriorArenaWindow>());
                Transform win = Window<UIWarriorArenaWindow>();
                Assert.Equal("3", win.Find("bottom/ticketShow/ticketNum/value").GetComponent<Text>().text);
                // Before its unlock stage (or the badge privilege) the quick battle toggle is refused with a note.
                Press(game, win, "tips/joinWarriorTip/bg/content/fastFight");
                Assert.Equal("Unlocks after Stage 2-3.", Window<UIMessageBoxPopup>().Find("sample1/bg1/text1").GetComponent<Text>().text);
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();

                Press(game, win, "tips/joinWarriorTip/bg/confirmButton");
                game.Until(() => GS2CSHandler.BlackBoard.GetInt("WarriorStatus") == (int)WarriorStatus.SelectHero);
                Assert.Equal("2", win.Find("bottom/ticketShow/ticketNum/value").GetComponent<Text>().text);
                Transform heroes = win.Find("content/joinPanel/selectedHeroContent/selectHeroPanel/selectHeroList");
                Assert.True(heroes.GetChild(4).gameObject.activeInHierarchy);
                Press(game, heroes.GetChild(0), "selectButton");
                game.Until(() => GS2CSHandler.BlackBoard.GetInt("WarriorStatus") == (int)WarriorStatus.SelectSuit);
                Transform suits = win.Find("content/joinPanel/selectedHeroContent/selectHeroPanel/suitList");
                game.Until(() => suits.gameObject.activeInHierarchy);
                Press(game, suits.GetChild(0), "selectButton");
                game.Until(() => GS2CSHandler.BlackBoard.GetInt("WarriorStatus") == (int)WarriorStatus.Matching);

                const string Start = "content/joinPanel/readyContent/userHeroPanel/startBattleButton";
                Press(game, win, Start);
                game.Until(() => GS2CSHandler.BlackBoard.GetInt("WarriorStatus") == (int)WarriorStatus.Ready);
                Assert.Equal("Brannoc", win.Find("content/joinPanel/readyContent/emeryPanel/emeryName/name").GetComponent<Text>().text);
                bool won = game.Fight(() => Press(game, win, Start), () => DQWindowManager.Instance.CheckIsOpen<UIWarriorArenaResultPopup>());
                Assert.True(won);
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsFairArenaBattleWin));
                // Back from the fight the page comes in with the chest to claim; its reward panel's confirm shows the
                // join tip again, where the quick battle (its privilege opened for everyone) sends the fast battle.
                game.Answer("ResGetFairArenaPageData", "{ \"FairArenaStatus\": 7, \"JoinFairArenaComsume\": 1, \"EnemyName\": \"Brannoc\", \"UserWinTimes\": 1, \"RemainTicket\": { \"Type\": 4, \"TypeDetailID\": 20, \"Num\": 2 } }");
                Press(game, Window<UIWarriorArenaResultPopup>(), "confirmButton");
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetFairArenaPageData) == 2 && DQWindowManager.Instance.CheckIsOpen<UIWarriorArenaWindow>());
                win = Window<UIWarriorArenaWindow>();
                Press(game, win, "content/joinPanel/readyContent/emeryPanel/winPanel/box");
                game.Until(() => User.Me.Gold == 28000);
                int open = GameConfig.VersionConfig.PbExtraBonusOpenValue;
                try
                {
                    GameConfig.VersionConfig.PbExtraBonusOpenValue |= (int)PbExtraBonusType.一键勇士赛解锁;
                    Press(game, win, "rewardPanel/confirmBtn");
                    game.Until(() => win.Find("tips/joinWarriorTip").gameObject.activeInHierarchy);
                    Press(game, win, "tips/joinWarriorTip/bg/content/fastFight");
                    Press(game, win, "tips/joinWarriorTip/bg/confirmButton");
                    game.Until(() => User.Me.WarriorStone == 1);
                }
                finally
                {
                    GameConfig.VersionConfig.PbExtraBonusOpenValue = open;
                }
                Assert.Equal(1, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsJoinFairArenaBattle));
                Press(game, win, "bottom/rankListButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIRankingListPopup>());
                Assert.Contains("Sefira", GameRun.Texts(Window<UIRankingListPopup>()));
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsFairArenaFastConsume));
            }
        }

        // J-F-SENIORARENA / J-B-SENIOR: entrance → senior window with its score; saving empty teams is refused; eleven
        // heroes tapped into the three teams (five, five, one), the first team's skill order changed in its popup, and
        // the page's save sends them; match → an enemy → three GameplaySeniorArena rounds on the answer's teams (each
        // round's popup leads to the next), then ReqGetSeniorArenaBattleResult: an unfinished result is given up and
        // its box leads back to the senior window; rank, champion honour, prize, records and a record's detail; a
        // quick match asks for the result without fights and opens the match result popup.
        [Fact]
        public void SeniorArenaPlaysThreeRoundsToTheMatchResult()
        {
            using (var game = new GameRun("\"StageId\": 1,", "\"StageId\": 3,", Hero3, ElevenHeroes()))
            {
                game.LogIn("tester");
                game.Click(Castle + "intendedPanel/banner/arenaButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIArenaEntranceWindow>());
                Press(game, Window<UIArenaEntranceWindow>(), "content/bar/SeniorArenaButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISeniorArenaWindow>());
                Transform senior = Window<UISeniorArenaWindow>();
                Assert.Equal("1200", senior.Find("content/bg/operateBar/myScoreBar/bg/myScoreText").GetComponent<Text>().text);

                const int SetTeam = (int)Gamelogic.MsgId.EMsgToGsfromCsSetAdvArenaFighters;
                Press(game, senior, "content/bg/operateBar/defendSettingButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<SeniorArenaSetTeamPageUI>());
                Transform page = Window<SeniorArenaSetTeamPageUI>();
                Press(game, page, "bg/saveButton");
                Assert.False(game.Requested(SetTeam));
                Transform cells = page.Find("bg/heroShowPanel/heroSelectScroll/Viewport/Content");
                Assert.Equal(11, cells.childCount);
                for (int i = 0; i < 11; i++)
                {
                    Press(game, cells.GetChild(i), "heroIcon");
                }
                Assert.True(cells.GetChild(10).Find("mask").gameObject.activeSelf);
                // The first team's skill order: its first skill switched off and on again goes last.
                Press(game, page, "bg/teamSetPanel/item0/skillOrder");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIBaseSkillOrderPopup>());
                Transform order = Window<UIBaseSkillOrderPopup>();
                Press(game, order, "bg/content/bg/itemPanel/item0/Toggle");
                Press(game, order, "bg/content/bg/itemPanel/item0/Toggle");
                Assert.Equal(-146f * 4, order.Find("bg/content/bg/itemPanel/item0").GetComponent<RectTransform>().anchoredPosition.y);
                Press(game, order, "bg/saveButton");
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIBaseSkillOrderPopup>());
                Press(game, page, "bg/saveButton");
                game.Until(() => game.Requested(SetTeam));
                var sent = Gamelogic.ReqSetAdvArenaFighters.Parser.ParseFrom(game.Payload(SetTeam));
                Assert.Equal(new[] { 5, 5, 1 }, new[] { sent.TeamList[0].HeroTeamPosList.Count, sent.TeamList[1].HeroTeamPosList.Count, sent.TeamList[2].HeroTeamPosList.Count });
                int first = sent.TeamList[0].HeroTeamPosList[0].UserHeroId;
                Assert.Equal(5, System.Linq.Enumerable.First(sent.TeamList[0].HeroSkillPosList, h => h.UserHeroId == first).TeamPosId);
                game.Until(() => User.Me.GetHeroById(sent.TeamList[2].HeroTeamPosList[0].UserHeroId).CheckIsInTeam(TeamPosType.SENIORARENA3));
                DQWindowManager.Instance.CloseWindow<SeniorArenaSetTeamPageUI>();

                // The stand-in has no final result for this match: it is given up.
                string result = game.Answer("ResGetAdvArenaMatchResult");
                game.Answer("ResGetAdvArenaMatchResult", result.Replace("\"BattleStatus\": 2", "\"BattleStatus\": 1"));
                Press(game, senior, "content/bg/operateBar/top/startFightBar");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<SeniorArenaSelectEnemyPageUI>());
                Assert.Contains("Tolvar", GameRun.Texts(Window<SeniorArenaSelectEnemyPageUI>()));
                Transform enemy = Window<SeniorArenaSelectEnemyPageUI>().Find("bg/content").GetChild(0);
                game.Fight(() => Press(game, enemy, "fightButton"), () => DQWindowManager.Instance.CheckIsOpen<SeniorArenaSingleResultPopupUI>());
                Assert.Equal(11, GS2CSHandler.BlackBoard.GetInfo<int>("SeniorArenaRandomSeed"));
                Assert.Equal(1, GS2CSHandler.BlackBoard.GetInt("NextSeniorFightIndex"));
                // The fight result detail of the round.
                Press(game, Window<SeniorArenaSingleResultPopupUI>(), "detailBtn");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFightResultDetailPopup>());
                DQWindowManager.Instance.CloseWindow<UIFightResultDetailPopup>();
                game.Fight(() => Press(game, Window<SeniorArenaSingleResultPopupUI>(), "confirmButton"),
                    () => DQWindowManager.Instance.CheckIsOpen<SeniorArenaSingleResultPopupUI>());
                Assert.Equal(2, GS2CSHandler.BlackBoard.GetInt("NextSeniorFightIndex"));
                game.Fight(() => Press(game, Window<SeniorArenaSingleResultPopupUI>(), "confirmButton"),
                    () => DQWindowManager.Instance.CheckIsOpen<UIMessageBoxPopup>());
                Assert.Equal(1, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetAdvArenaMatchResult));
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGiveUpAmatch));
                Assert.Equal(3, User.Me.ArenaTicket);
                // Its confirm leaves the battle and opens the senior window again.
                Press(game, Window<UIMessageBoxPopup>(), "sample3/bg3/checkBtn3");
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetAdvArenaSeasonData) == 2);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISeniorArenaWindow>());
                senior = Window<UISeniorArenaWindow>();

                Press(game, senior, "content/bg/operateBar/rankListButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIRankingListPopup>());
                Assert.Contains("Sefira", GameRun.Texts(Window<UIRankingListPopup>()));
                DQWindowManager.Instance.CloseWindow<UIRankingListPopup>();
                Press(game, senior, "content/bg/championBar");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<SeniorArenaChampionHonorPageUI>());
                DQWindowManager.Instance.CloseWindow<SeniorArenaChampionHonorPageUI>();
                Press(game, senior, "content/bg/operateBar/prizeButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<SeniorArenaPrizePageUI>());
                DQWindowManager.Instance.CloseWindow<SeniorArenaPrizePageUI>();
                Press(game, senior, "content/bg/operateBar/recordButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<SeniorArenaFightRecordPageUI>());
                Assert.Contains("Sefira", GameRun.Texts(Window<SeniorArenaFightRecordPageUI>()));
                Press(game, Named(Window<SeniorArenaFightRecordPageUI>(), "scoreDetailLabel").parent, "");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISeniorArenaFightRecordDetailPopup>());
                DQWindowManager.Instance.CloseWindow<UISeniorArenaFightRecordDetailPopup>();
                DQWindowManager.Instance.CloseWindow<SeniorArenaFightRecordPageUI>();

                // A quick match: no fights; a result still unfinished is asked for again five seconds later, and
                // given up at the third answer; once there is a result, it comes after five seconds and its confirm
                // asks for new enemies.
                Press(game, senior, "content/bg/operateBar/top/startFightBar");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<SeniorArenaSelectEnemyPageUI>());
                Press(game, Window<SeniorArenaSelectEnemyPageUI>(), "bg/fastFight");
                try
                {
                    Assert.True(User.Me.LocalConfig.SeniorArenaFastFight);
                    int giveUps = game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGiveUpAmatch);
                    Press(game, Window<SeniorArenaSelectEnemyPageUI>().Find("bg/content").GetChild(0), "fightButton");
                    game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGiveUpAmatch) == giveUps + 1, 30f);
                    Assert.Equal(4, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetAdvArenaMatchResult));
                    game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIMessageBoxPopup>());
                    Press(game, Window<UIMessageBoxPopup>(), "sample3/bg3/checkBtn3");
                    game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISeniorArenaWindow>());
                    senior = Window<UISeniorArenaWindow>();
                    game.Answer("ResGetAdvArenaMatchResult", result);
                    Press(game, senior, "content/bg/operateBar/top/startFightBar");
                    game.Until(() => DQWindowManager.Instance.CheckIsOpen<SeniorArenaSelectEnemyPageUI>());
                    Press(game, Window<SeniorArenaSelectEnemyPageUI>().Find("bg/content").GetChild(0), "fightButton");
                    game.Until(() => DQWindowManager.Instance.CheckIsOpen<SeniorArenaBattleResultPopupUI>());
                    Assert.Equal(5, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetAdvArenaMatchResult));
                    Assert.False(DQWindowManager.Instance.CheckIsOpen<UIFightWindow>());
                    int matches = game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsMatchAdvArenaEnemy);
                    Press(game, Window<SeniorArenaBattleResultPopupUI>(), "confirmButton");
                    game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsMatchAdvArenaEnemy) == matches + 1);
                }
                finally
                {
                    if (User.Me.LocalConfig.SeniorArenaFastFight)
                    {
                        User.Me.SwitchSeniorArenaFastFightStatus();
                    }
                }
            }
        }

        // J-F-AUTOARENA: entrance → auto arena window with its districts and rooms; the apply popup refuses an empty team
        // (out of the power range) and one of four heroes, and sends five tapped heroes, whose answer marks the room
        // applied; an unchanged team is not sent, a skill order changed from the team popup is; champions and a
        // champion's detail; the fight map; the records and a record's replay, which re-runs the fight.
        [Fact]
        public void AutoArenaAppliesSetsTheTeamAndShowsFightsAndRecords()
        {
            using (var game = new GameRun("\"StageId\": 1,", "\"StageId\": 3,", Hero3, ElevenHeroes()))
            {
                game.LogIn("tester");
                game.Click(Castle + "intendedPanel/banner/arenaButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIArenaEntranceWindow>());
                Press(game, Window<UIArenaEntranceWindow>(), "content/bar/AutoArenaButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAutoArenaWindow>());
                Transform auto = Window<UIAutoArenaWindow>();
                Assert.Contains("Sefira", GameRun.Texts(auto.Find("content/mainPage")));

                // The apply popup refuses an empty team (no power in range) and one of four heroes; five go out.
                const int Apply = (int)Gamelogic.MsgId.EMsgToGsfromCsJoinPersonalBattle;
                Press(game, auto, "content/mainPage/signButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAutoArenaApplyPopup>());
                Transform apply = Window<UIAutoArenaApplyPopup>();
                Press(game, apply, "Bg/openButton");
                Transform cells = apply.Find("Bg/content/HeroList/HeroScroll/Viewport/Content");
                for (int i = 0; i < 5; i++)
                {
                    Assert.False(game.Requested(Apply));
                    Press(game, cells.GetChild(i), "heroIcon");
                    if (i == 3)
                    {
                        Press(game, apply, "Bg/openButton");
                    }
                }
                Press(game, apply, "Bg/openButton");
                game.Until(() => auto.Find("content/mainPage/setTeamButton").gameObject.activeInHierarchy);
                Assert.Equal(1, game.Count(Apply));
                Assert.Equal(5, Gamelogic.ReqJoinPersonalBattle.Parser.ParseFrom(game.Payload(Apply)).HeroTeamPosList.Count);
                Assert.Equal(11, GS2CSHandler.BlackBoard.GetInt("AppliedRoomID"));
                DQWindowManager.Instance.CloseWindow<UIAutoArenaApplyPopup>();

                // An unchanged team is not sent; a changed skill order from the team popup is.
                const int Update = (int)Gamelogic.MsgId.EMsgToGsfromCsPersonalBattleUpdateHeroTeamPos;
                Press(game, auto, "content/mainPage/setTeamButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISetTeamPosPopup>());
                Press(game, Window<UISetTeamPosPopup>(), "saveButton");
                Assert.False(game.Requested(Update));
                DQWindowManager.Instance.CloseWindow<UISetTeamPosPopup>();
                Press(game, auto, "content/mainPage/setTeamButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISetTeamPosPopup>());
                Press(game, Window<UISetTeamPosPopup>(), "skillOrder");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISkillOrderPopup>());
                Press(game, Window<UISkillOrderPopup>(), "bg/content/bg/itemPanel/item0/Toggle");
                Press(game, Window<UISkillOrderPopup>(), "bg/saveButton");
                game.Until(() => GS2CSHandler.BlackBoard.GetInfo<Gamelogic.BattleTeamData>("NewFightTeamData", null) != null);
                Assert.Equal(1, game.Count(Update));
                DQWindowManager.Instance.CloseWindow<UISetTeamPosPopup>();

                Press(game, auto, "content/mainPage/championButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAutoArenaChampionHonorPopup>());
                Transform champion = Named(Window<UIAutoArenaChampionHonorPopup>(), "roomNameLabel").parent;
                Press(game, champion, "");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAutoArenaChampionDetailPopup>());
                Assert.Contains("Sefira", GameRun.Texts(Window<UIAutoArenaChampionDetailPopup>()));
                DQWindowManager.Instance.CloseWindow<UIAutoArenaChampionDetailPopup>();
                DQWindowManager.Instance.CloseWindow<UIAutoArenaChampionHonorPopup>();

                // The district's prizes from the table: its two ranks (the first by badge, the fourth by number).
                Press(game, auto, "content/mainPage/rewardButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAutoArenaRewardPopup>());
                Transform prizes = Window<UIAutoArenaRewardPopup>();
                Assert.Equal("Bronze Rewards", prizes.Find("bg/title").GetComponent<Text>().text);
                Assert.Equal(2, prizes.Find("bg/content/prizeScroll/Viewport/Content").childCount);
                Assert.Contains("#4|", GameRun.Texts(prizes.Find("bg/content/prizeScroll")));
                Press(game, prizes, "bg/closeButton");
                Assert.False(prizes.gameObject.activeSelf);
                DQWindowManager.Instance.CloseWindow<UIAutoArenaRewardPopup>();

                Press(game, auto, "content/tagBar/fightInfoTag");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetOnePersonalBresultData));
                game.Until(() => GameRun.Texts(auto.Find("content/fightInfoPage")).Contains("Tolvar"));
                Press(game, auto, "content/tagBar/recordTag");
                game.Until(() => GameRun.Texts(auto.Find("content/recordPage")).Contains("Tolvar"));
                Transform replay = Named(auto.Find("content/recordPage"), "replayButton");
                game.Fight(() => Press(game, replay, ""));
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetPersonalBreplayDetail));
            }
        }

        // J-F-SYNC / J-B-SYNC: no screen starts a synced battle (ReqJoinSyncBattle has no caller), so the test joins as
        // the request method does; the stand-in answers, pushes the start (112801) and a broadcast frame (112802) each
        // period; GameplaySyncBattle steps on those frames, a skill cast goes out as ReqCastSkill and comes back in a
        // frame, and the end sends ReqSyncBattleFinished.
        [Fact]
        public void SyncBattleRunsOnTheServersFramesToItsEnd()
        {
            int period = Servers.SyncFramePeriodMs;
            Servers.SyncFramePeriodMs = 20;
            try
            {
                using (var game = new GameRun())
                {
                    game.LogIn("tester");
                    bool won = game.Fight(() =>
                    {
                        CS2GSHandler_SyncBattle.ReqJoinSyncBattle();
                        game.Until(() => GameManager.Instance.Mode == GameMode.SyncArena && GameOperation.Instance.OnUseSkillCmd(User.Me.UserId, 1, true), 60f);
                        game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsPlayerCastSkill));
                    }, () => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsSyncBattleEnd));
                    Assert.True(won);
                    Assert.Equal(1, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsApplyJoinSyncBattle));
                    Assert.Equal(GameMode.Normal, GameManager.Instance.Mode);
                }
            }
            finally
            {
                Servers.SyncFramePeriodMs = period;
            }
        }

        // Eight more heroes after the three of player.json's hero list (for this run only): the senior teams take five, five
        // and one.
        private const string Hero3 = "{ \"UserHeroID\": 3, \"HeroBaseID\": 1003, \"Level\": 3, \"Rank\": 1, \"TeamPosDataList\": [ { \"TeamType\": 1, \"TeamPosId\": 3, \"SkillPosId\": 3 } ] }\n      ]";

        private static string ElevenHeroes()
        {
            string heroes = Hero3.Substring(0, Hero3.IndexOf('\n'));
            for (int id = 4; id <= 11; id++)
            {
                heroes += ", { \"UserHeroID\": " + id + ", \"HeroBaseID\": " + (1001 + id % 3) + ", \"Level\": 2, \"Rank\": 1 }";
            }
            return heroes + "\n      ]";
        }

        private static Transform Window<T>() where T : UIBaseWindow
        {
            return DQWindowManager.Instance.GetWindow<T>().transform;
        }

        // The first node of that name under root (a list's first cell).
        private static Transform Named(Transform root, string name)
        {
            foreach (Transform t in root.GetComponentsInChildren<Transform>())
            {
                if (t.name == name)
                {
                    return t;
                }
            }
            return null;
        }

        private static void Press(GameRun game, Transform root, string path)
        {
            Transform node = path == "" ? root : root.Find(path);
            Assert.True(node != null, "no node " + path + " under " + root.name);
            // A window opened this frame may bind its buttons on a later one.
            game.Until(() => EventSystem.SimulateClick(node.gameObject), 5f);
            game.Frames(0.2f);
        }

        // An enemy slot's model loads on a later frame. A slot emptied before then shows no model, and a slot given
        // two heroes in turn shows only the last one's model (UIHeroInTeamPositionItem.OnAsyncLoaded).
        [Fact]
        public void EnemySlotChangedBeforeItsModelLoadsShowsNoStaleModel()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                CS2GSHandler.ReqMatchArenaEnemies();
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<ArenaSelectEnemyPageUI>());
                CS2GSHandler.ReqGetArenaEnemyDetail(0);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISetTeamPosPopup>());
                var popup = DQWindowManager.Instance.GetWindow<UISetTeamPosPopup>();
                var team = (UISetTeamPosData)typeof(UISetTeamPosPopup).GetField("_uiData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(popup);
                game.Frames(0.2f);
                Func<int, int> models = slot =>
                {
                    int shown = 0;
                    foreach (Transform model in popup.transform.Find("UpperBg/teamShowPanel/ePanel/item" + slot + "/plate"))
                    {
                        shown += model.gameObject.activeSelf ? 1 : 0;
                    }
                    return shown;
                };
                Assert.Equal(1, models(0));
                // In one frame: slot 0 takes hero 1003 and is then emptied; slot 1 takes 1003, then 1001.
                team.EnemyTeamHero[0] = HeroManager.Instance.GetTemplateHeroInfo(1003);
                team.EnemyTeamHero[1] = HeroManager.Instance.GetTemplateHeroInfo(1003);
                popup.Open(team);
                team.EnemyTeamHero[0] = null;
                team.EnemyTeamHero[1] = HeroManager.Instance.GetTemplateHeroInfo(1001);
                popup.Open(team);
                game.Frames(0.2f);
                Assert.Equal(0, models(0));
                Assert.Equal(1, models(1));
            }
        }
    }
}
