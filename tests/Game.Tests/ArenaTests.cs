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
    // Issue 13: the arenas (classic, auto, senior, warrior), the synced battle and the replays, run from the menu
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
        // winner, twice; the record shared to the world chat goes out as a replay message.
        [Fact]
        public void ArenaReplayRerunsTheFightToTheSameWinner()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                CS2GSHandler.ReqGetArenaOwnRecords();
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<ArenaFightRecordPageUI>());
                Transform replay = Named(Window<ArenaFightRecordPageUI>(), "replayButton");
                bool first = game.Fight(() => Press(game, replay, ""));
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetOneReplayDetail));
                bool again = game.Fight(() => HUSingleton<MMMessageSystem>.Instance.CastEvent(UI2BattleMessage.INIT_ARENA_REPLAY, MessageTable.UI2Battle));
                Assert.True(first);
                Assert.Equal(first, again);

                // Sharing a record to the world chat: it goes out as a replay message and the popup closes.
                DQWindowManager.Instance.CloseWindow<UIReplayFightWindow>();
                CS2GSHandler.ReqGetArenaOwnRecords();
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<ArenaFightRecordPageUI>());
                Press(game, Named(Window<ArenaFightRecordPageUI>(), "shareButton"), "");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIReplaySharePopup>());
                Transform share = Window<UIReplaySharePopup>();
                Press(game, share, "bg/toWorld");
                Press(game, share, "bg/ShareButton");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsSendReplayMsg));
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIReplaySharePopup>());
            }
        }

        // J-F-WARRIOR / J-B-WARRIOR: entrance → warrior window (unjoined); join → five heroes to pick; a hero → its
        // suits; a suit → the hero saved into the team (matching); match → the enemy; start → GameplayWarriorArena runs
        // to its end and sends ReqWarriorArenaBattleWin, whose answer opens the result popup; the rank list, the reward
        // chest and the fast battle answer into their panels.
        [Fact]
        public void WarriorArenaFromJoinToTheFightResult()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                DQWindowManager.Instance.OpenWindow<UIArenaEntranceWindow>(null);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIArenaEntranceWindow>());
                Press(game, Window<UIArenaEntranceWindow>(), "content/bar/WarriorButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIWarriorArenaWindow>());
                Transform win = Window<UIWarriorArenaWindow>();
                Assert.Equal("3", win.Find("bottom/ticketShow/ticketNum/value").GetComponent<Text>().text);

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
                DQWindowManager.Instance.CloseWindow<UIWarriorArenaResultPopup>();

                CS2GSHandler.ReqWarriorRankList();
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIRankingListPopup>());
                Assert.Contains("Sefira", GameRun.Texts(Window<UIRankingListPopup>()));
                DQWindowManager.Instance.CloseWindow<UIRankingListPopup>();
                CS2GSHandler.ReqGetWarriorReward();
                game.Until(() => User.Me.Gold == 28000);
                CS2GSHandler.ReqWarriorFastBattle();
                game.Until(() => User.Me.WarriorStone == 1);
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsFairArenaFastConsume));
            }
        }

        // J-F-SENIORARENA / J-B-SENIOR: entrance → senior window with its score; saving empty teams is refused, set
        // teams go out; match → an enemy → three GameplaySeniorArena rounds on the answer's teams (each round's popup
        // leads to the next), then ReqGetSeniorArenaBattleResult and the match result popup; a round's fight detail;
        // rank, champion honour, prize, records and a record's detail; give up.
        [Fact]
        public void SeniorArenaPlaysThreeRoundsToTheMatchResult()
        {
            using (var game = new GameRun("\"StageId\": 1,", "\"StageId\": 3,"))
            {
                game.LogIn("tester");
                DQWindowManager.Instance.OpenWindow<UIArenaEntranceWindow>(null);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIArenaEntranceWindow>());
                Press(game, Window<UIArenaEntranceWindow>(), "content/bar/SeniorArenaButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISeniorArenaWindow>());
                Transform senior = Window<UISeniorArenaWindow>();
                Assert.Equal("1200", senior.Find("content/bg/operateBar/myScoreBar/bg/myScoreText").GetComponent<Text>().text);

                const int SetTeam = (int)Gamelogic.MsgId.EMsgToGsfromCsSetAdvArenaFighters;
                Press(game, senior, "content/bg/operateBar/defendSettingButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<SeniorArenaSetTeamPageUI>());
                Press(game, Window<SeniorArenaSetTeamPageUI>(), "bg/saveButton");
                Assert.False(game.Requested(SetTeam));
                DQWindowManager.Instance.CloseWindow<SeniorArenaSetTeamPageUI>();
                var teams = new Gamelogic.BattleTeamData[3];
                for (int i = 0; i < 3; i++)
                {
                    teams[i] = new Gamelogic.BattleTeamData { TeamType = (int)TeamPosType.SENIORARENA1 + i, PetId = -1 };
                    teams[i].HeroTeamPosList.Add(new Gamelogic.HeroTeamPos { UserHeroId = User.Me.MyHeroList[i].UserHeroId, TeamPosId = 1 });
                }
                CS2GSHandler.ReqSetSeniorArenaTeam(teams);
                game.Until(() => User.Me.MyHeroList[2].CheckIsInTeam(TeamPosType.SENIORARENA3));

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
                    () => DQWindowManager.Instance.CheckIsOpen<SeniorArenaBattleResultPopupUI>());
                Assert.Equal(1, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetAdvArenaMatchResult));
                // Its confirm leaves the battle and opens the senior window again.
                Press(game, Window<SeniorArenaBattleResultPopupUI>(), "confirmButton");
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

                CS2GSHandler.ReqGiveUpSeniorArenaResult();
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIMessageBoxPopup>());
                Assert.Equal(3, User.Me.ArenaTicket);
            }
        }

        // J-F-AUTOARENA: entrance → auto arena window with its districts and rooms; the apply popup refuses a team
        // short of the power range; an application's answer marks the room applied; my team opens in the team popup
        // and its save goes out; champions and a champion's detail; the fight map; the records and a record's replay,
        // which re-runs the fight.
        [Fact]
        public void AutoArenaAppliesSetsTheTeamAndShowsFightsAndRecords()
        {
            using (var game = new GameRun("\"StageId\": 1,", "\"StageId\": 3,"))
            {
                game.LogIn("tester");
                DQWindowManager.Instance.OpenWindow<UIArenaEntranceWindow>(null);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIArenaEntranceWindow>());
                Press(game, Window<UIArenaEntranceWindow>(), "content/bar/AutoArenaButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAutoArenaWindow>());
                Transform auto = Window<UIAutoArenaWindow>();
                Assert.Contains("Sefira", GameRun.Texts(auto.Find("content/mainPage")));

                Press(game, auto, "content/mainPage/signButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAutoArenaApplyPopup>());
                Press(game, Window<UIAutoArenaApplyPopup>(), "Bg/openButton");
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsJoinPersonalBattle));
                DQWindowManager.Instance.CloseWindow<UIAutoArenaApplyPopup>();
                var team = new System.Collections.Generic.Dictionary<int, int>();
                for (int i = 0; i < User.Me.MyHeroList.Count; i++)
                {
                    team[User.Me.MyHeroList[i].UserHeroId] = i + 1;
                }
                CS2GSHandler.ReqApplyAutoArenaBattle(1, team, -1);
                game.Until(() => auto.Find("content/mainPage/setTeamButton").gameObject.activeInHierarchy);
                Assert.Equal(11, GS2CSHandler.BlackBoard.GetInt("AppliedRoomID"));

                Press(game, auto, "content/mainPage/setTeamButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISetTeamPosPopup>());
                // An unchanged team is not sent; a changed one is.
                Press(game, Window<UISetTeamPosPopup>(), "saveButton");
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsPersonalBattleUpdateHeroTeamPos));
                DQWindowManager.Instance.CloseWindow<UISetTeamPosPopup>();
                team.Remove(User.Me.MyHeroList[0].UserHeroId);
                CS2GSHandler.ReqUpdateAutoArenaTeam(team, new System.Collections.Generic.Dictionary<int, int>());
                game.Until(() => GS2CSHandler.BlackBoard.GetInfo<Gamelogic.BattleTeamData>("NewFightTeamData", null) != null);

                Press(game, auto, "content/mainPage/championButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAutoArenaChampionHonorPopup>());
                Transform champion = Named(Window<UIAutoArenaChampionHonorPopup>(), "roomNameLabel").parent;
                Press(game, champion, "");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIAutoArenaChampionDetailPopup>());
                Assert.Contains("Sefira", GameRun.Texts(Window<UIAutoArenaChampionDetailPopup>()));
                DQWindowManager.Instance.CloseWindow<UIAutoArenaChampionDetailPopup>();
                DQWindowManager.Instance.CloseWindow<UIAutoArenaChampionHonorPopup>();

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
    }
}
