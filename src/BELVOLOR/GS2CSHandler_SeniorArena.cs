/*
 * Turns senior arena server replies into client state and UI. HandleMessage takes a raw message id
 * and payload, parses the payload with the matching protobuf parser and passes the typed reply to
 * one private handler. Each handler does nothing unless GS2CSHandler.CheckSuccess accepts the
 * reply status. When it does, the handler either builds page data and opens a window, or writes
 * values to the shared GS2CSHandler.BlackBoard and casts an event on a message channel. The
 * blackboard carries state between replies: team rosters, pets and the random seed for a fight,
 * the result-poll retry count, and the main page availability flag, which both the season-data and
 * set-fighters replies write. Some handlers send follow-up requests through CS2GSHandler, so a
 * match result can lead to a retry or a give-up request, and a give-up confirmation can lead to a
 * new enemy match.
 */
using Google.Protobuf.Collections;
using Gamelogic;
using UnityEngine;
using BELVOLOR;

namespace BELVOLOR
{
    /// <summary>
    /// Has only static members and no fields of its own. Any state it touches lives in User.Me,
    /// GS2CSHandler.BlackBoard, the window manager or the message system.
    /// </summary>
    class GS2CSHandler_SeniorArena
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId.
        /// </summary>
        enum MSGID
        {
            /// <summary>
            /// Each member takes its value from Gamelogic.MsgId, so the int ids passed to
            /// HandleMessage match these values directly. The switch casts the members back to int
            /// to compare them.
            /// </summary>
            ID_GS2CS_GetAdvArenaSeasonData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAdvArenaSeasonData,
            ID_GS2CS_GetAdvArenaOldTopRecords = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAdvArenaOldTopRecords,
            ID_GS2CS_GetAdvArenaRankRecords = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAdvArenaRankRecords,
            ID_GS2CS_GetAdvArenaRewards = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAdvArenaRewards,
            ID_GS2CS_SetAdvArenaFighters = (int)Gamelogic.MsgId.EMsgToCsfromGsSetAdvArenaFighters,
            ID_GS2CS_GetAdvArenaOwnRecords = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAdvArenaOwnRecords,
            ID_GS2CS_GetOneMatchDetail = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAdvArenaOneMatchDetail,
            ID_GS2CS_GetOneReplayDetail = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAdvArenaOneReplayDetail,
            ID_GS2CS_MatchAdvArenaEnemy = (int)Gamelogic.MsgId.EMsgToCsfromGsMatchAdvArenaEnemy,
            ID_GS2CS_SelectedAdvArenaEnemy = (int)Gamelogic.MsgId.EMsgToCsfromGsSelectedAdvArenaEnemy,
            ID_GS2CS_GetAdvArenaMatchResult = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAdvArenaMatchResult,
            ID_GS2CS_GiveUpAMatch = (int)Gamelogic.MsgId.EMsgToCsfromGsGiveUpAmatch,
        }

        #region 辅助方法

        /// <summary>
        /// Ids not in this enum fall through the switch unhandled, because there is no default
        /// case. Google.Protobuf parsers throw on malformed bytes, so a bad payload stops here
        /// before any handler runs or any state changes.
        /// </summary>
        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case (int)MSGID.ID_GS2CS_GetAdvArenaSeasonData:
                    EMsgToCsfromGsGetAdvArenaSeasonData(ResGetAdvArenaSeasonData.Parser.ParseFrom(msgData));
                    break;
                case (int)MSGID.ID_GS2CS_GetAdvArenaOldTopRecords:
                    EMsgToCsfromGsGetAdvArenaOldTopRecords(ResGetAdvArenaOldTopRecords.Parser.ParseFrom(msgData));
                    break;
                case (int)MSGID.ID_GS2CS_GetAdvArenaRankRecords:
                    EMsgToCsfromGsGetAdvArenaRankRecords(ResGetAdvArenaRankRecords.Parser.ParseFrom(msgData));
                    break;
                case (int)MSGID.ID_GS2CS_GetAdvArenaRewards:
                    EMsgToCsfromGsGetAdvArenaRewards(ResGetAdvArenaRewards.Parser.ParseFrom(msgData));
                    break;

                case (int)MSGID.ID_GS2CS_SetAdvArenaFighters:
                    EMsgToCsfromGsSetAdvArenaFighters(ResSetAdvArenaFighters.Parser.ParseFrom(msgData));
                    break;
                case (int)MSGID.ID_GS2CS_GetAdvArenaOwnRecords:
                    EMsgToCsfromGsGetAdvArenaOwnRecords(ResGetAdvArenaOwnRecords.Parser.ParseFrom(msgData));
                    break;
                case (int)MSGID.ID_GS2CS_GetOneMatchDetail:
                    EMsgToCsfromGsGetAdvArenaOneMatchDetail(ResGetOneMatchDetail.Parser.ParseFrom(msgData));
                    break;
                case (int)MSGID.ID_GS2CS_GetOneReplayDetail:
                    EMsgToCsfromGsGetAdvArenaOneReplayDetail(ResGetOneReplayDetail.Parser.ParseFrom(msgData));
                    break;
                case (int)MSGID.ID_GS2CS_MatchAdvArenaEnemy:
                    EMsgToCsfromGsMatchAdvArenaEnemy(ResMatchAdvArenaEnemy.Parser.ParseFrom(msgData));
                    break;
                case (int)MSGID.ID_GS2CS_SelectedAdvArenaEnemy:
                    EMsgToCsfromGsSelectedAdvArenaEnemy(ResSelectedAdvArenaEnemy.Parser.ParseFrom(msgData));
                    break;
                case (int)MSGID.ID_GS2CS_GetAdvArenaMatchResult:
                    EMsgToCsfromGsGetAdvArenaMatchResult(ResGetAdvArenaMatchResult.Parser.ParseFrom(msgData));
                    break;
                case (int)MSGID.ID_GS2CS_GiveUpAMatch:
                    EMsgToCsfromGsGiveUpAmatch(ResGiveUpAMatch.Parser.ParseFrom(msgData));
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Stores both sides of a selected fight on the blackboard, one entry per team index, then
        /// signals the UI. With two own teams the keys are SAMyHeroes0, SAMyPet0, SAMyHeroes1 and
        /// SAMyPet1. Enemy teams use the SAEnemy prefixes in the same way.
        /// </summary>
        private static void EMsgToCsfromGsSelectedAdvArenaEnemy(ResSelectedAdvArenaEnemy resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                // Ticket data is refreshed before any team is read.
                User.Me.UpdateGoodData(resData.TicketData);
                var myteam = resData.MyFightersData.TeamList;
                var mytechlist = resData.MyFightersData.TechList;
                for (int i = 0; i < myteam.Count; ++i)
                {
                    var team = myteam[i];
                    var idx = i.ToString();
                    // The array is sized from the fighter list and each slot is filled by index.
                    // An empty fighter list stores an empty array under the key.
                    var actors = new ReplayActorInfo[team.FighterList.Count];
                    for (var j = 0; j < team.FighterList.Count; ++j)
                    {
                        actors[j] = new ReplayActorInfo();
                        // Every fighter is loaded with the whole tech list of its side, not a
                        // per-team list, and with the player's own user id.
                        actors[j].LoadReplayData (team.FighterList[j], User.Me.UserId, mytechlist);
                        MMLib.MMLogger.Log(string.Format("英雄{0}的位置信息为{1}", actors[j].UserHeroId, actors[j].OptionData.PositionId));
                    }
                    GS2CSHandler.BlackBoard.WriteInfo("SAMyHeroes" + idx, actors);
                    var pet = GS2CSHandler.BuildPet(team.PetInfo, User.Me.UserId);
                    GS2CSHandler.BlackBoard.WriteInfo("SAMyPet" + idx, pet);
                }
                var enemyteam = resData.EnemyFightersData.TeamList;
                var enemytechlist = resData.EnemyFightersData.TechList;
                for (var i = 0; i < enemyteam.Count; ++i)
                {
                    var team = enemyteam[i];
                    var idx = i.ToString();
                    var actors = new ReplayActorInfo[team.FighterList.Count];
                    for (var j = 0; j < team.FighterList.Count; ++j)
                    {
                        actors[j] = new ReplayActorInfo();
                        // Enemy actors, and the enemy pet below, are built with the fixed id
                        // "SeniorArenaOpponent" in place of a real user id.
                        actors[j].LoadReplayData (team.FighterList[j], "SeniorArenaOpponent", enemytechlist);
                    }
                    GS2CSHandler.BlackBoard.WriteInfo("SAEnemyHeroes" + idx, actors);
                    var pet = GS2CSHandler.BuildPet(team.PetInfo, "SeniorArenaOpponent");
                    GS2CSHandler.BlackBoard.WriteInfo("SAEnemyPet" + idx, pet);
                }
                // The seed and the fight index reset to 0 are written after all team entries and
                // before event 226 is cast. So when the event is cast, all of the fight's data is
                // already on the blackboard.
                GS2CSHandler.BlackBoard.WriteInfo("SeniorArenaRandomSeed", resData.RandSeed);
                GS2CSHandler.BlackBoard.WriteInt("NextSeniorFightIndex", 0);
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(226, "Logic2UI");
            }
        }
        /// <summary>
        /// Handles a match result reply in one of two ways. When BattleStatus is 1, no result popup
        /// is shown and the client either gives up or polls again. Any other status builds and
        /// opens the result popup.
        /// </summary>
        private static void EMsgToCsfromGsGetAdvArenaMatchResult(ResGetAdvArenaMatchResult resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                if (resData.BattleStatus == 1)
                {
                    // Outside fast-fight mode, the give-up request is sent at once, with no
                    // polling.
                    if (User.Me.LocalConfig.SeniorArenaFastFight == false)
                    {
                        CS2GSHandler.ReqGiveUpSeniorArenaResult();
                    }
                    else
                    {
                        // Fast-fight mode polls for the result. The give-up request fires when the
                        // stored count plus one equals 3. With a stored 2 it resets to 0 and gives
                        // up; with 0 or 1 it counts the try and retries in five seconds.
                        if (GS2CSHandler.BlackBoard.GetInt("ReqSeniorArenaResultCount") + 1 == 3)
                        {
                            GS2CSHandler.BlackBoard.WriteInt("ReqSeniorArenaResultCount", 0);
                            CS2GSHandler.ReqGiveUpSeniorArenaResult();
                        }
                        else
                        {
                            // The counter is reset only in the give-up branch above. If a result
                            // arrives with another BattleStatus, the counter keeps its current
                            // value into the next polling sequence.
                            GS2CSHandler.BlackBoard.WriteInt("ReqSeniorArenaResultCount", GS2CSHandler.BlackBoard.GetInt("ReqSeniorArenaResultCount") + 1);
                            //五秒之后再次申请
                            MMLib.MMSingleton<CoroutineManager>.Instance.Invoke(CS2GSHandler.ReqGetSeniorArenaBattleResult, 5);

                        }
                    }
                }
                else
                {
                    SeniorArenaResultPopupData seniorArenaResultPopupData = new SeniorArenaResultPopupData();
                    // A MatchResult of 2 or 3 gives isWin true and 1 gives false. myWinCount keeps
                    // the raw count in both cases.
                    seniorArenaResultPopupData.isWin = resData.MatchResult > 1; //两场胜利后isWin为true
                    seniorArenaResultPopupData.myWinCount = resData.MatchResult;
                    // Both user blocks deserialize their head-icon field from JSON into
                    // PersonalDisplayData. Score and score delta are copied as the server sent
                    // them.
                    seniorArenaResultPopupData.userMe = new SeniorArenaResultUserData()
                    {
                        userName = resData.MyName,
                        pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.MyHeadIcon),
                        userArenaPoint = resData.MyScore,
                        userArenaPointChange = resData.MyScoreDelta,
                    };
                    seniorArenaResultPopupData.userEnemy = new SeniorArenaResultUserData()
                    {
                        userName = resData.EnemyName,
                        pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.EnemyHeadIcon),
                        userArenaPoint = resData.EnemyScore,
                        userArenaPointChange = resData.EnemyScoreDelta,
                    };
                    // GetReward is a message field, so it is null when the reply carries no
                    // reward; then nothing is applied and the popup's reward stays unset.
                    // RewardData is checked separately, so the reward can be applied to the user
                    // even when no reward display is built.
                    if (resData.GetReward != null)
                    {
                        User.Me.UpdateGetReward(resData.GetReward);
                        if (resData.GetReward.RewardData != null)
                        {
                            seniorArenaResultPopupData.reward = CommonRewardHelper.GsReward2CommonReward(resData.GetReward.RewardData, 1);
                        }
                    }

                    // The popup is opened before event 229 is cast.
                    DQWindowManager.Instance.OpenWindow<SeniorArenaBattleResultPopupUI>(seniorArenaResultPopupData);
                    MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(229, "Logic2UI");
                }
            }
        }

        /// <summary>
        /// Builds the enemy-selection page data from the matched opponents. It then either
        /// refreshes an already open page through the blackboard or opens the page.
        /// </summary>
        private static void EMsgToCsfromGsMatchAdvArenaEnemy(ResMatchAdvArenaEnemy resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                var seniorArenaData = new SeniorArenaSelectEnemyPageData();
                seniorArenaData.MyTotalPower = 0;
                seniorArenaData.IsFree = resData.IsFree;
                //进入页面时会计算一个自己的总战力
                foreach (HeroInfo t in User.Me.MyHeroList)
                {
                    // Adds up Power for every hero in any of the three senior arena teams. The
                    // checks are joined with ||, so a hero in more than one team is counted once.
                    // For example, a 100-power hero in team 1 and a 200-power hero in teams 2 and
                    // 3 give 300.
                    if (t.CheckIsInTeam(TeamPosType.SENIORARENA1) || t.CheckIsInTeam(TeamPosType.SENIORARENA2) || t.CheckIsInTeam(TeamPosType.SENIORARENA3))
                        seniorArenaData.MyTotalPower += t.Power;
                }
                for (int i = 0; i < resData.FighterDataList.Count; i++)
                {
                    SeniorArenaHeroShowData seniorArenaFighterData = new SeniorArenaHeroShowData();
                    seniorArenaFighterData.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.FighterDataList[i].HeadIconId);
                    seniorArenaFighterData.Name = resData.FighterDataList[i].Name;
                    seniorArenaFighterData.FightPower = resData.FighterDataList[i].FightPower;
                    seniorArenaFighterData.Level = resData.FighterDataList[i].Level;
                    seniorArenaFighterData.Score = resData.FighterDataList[i].Score;
                    // ArenaListID keeps the opponent's position in the reply list, starting at 0.
                    seniorArenaFighterData.ArenaListID = i;
                    seniorArenaData.CurrentEnemyInfoList.Add(seniorArenaFighterData);
                }
                // If the selection page is already open, the data goes through the
                // "SeniorArenaMatchEnemyData" key and event 105 instead of reopening the window.
                // Otherwise the window opens with the data passed directly.
                var win = DQWindowManager.Instance.GetWindow<SeniorArenaSelectEnemyPageUI>();
                if (win != null && win.IsOpened)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("SeniorArenaMatchEnemyData", seniorArenaData);
                    MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(105, "Logic2UI");
                }
                else
                {
                    DQWindowManager.Instance.OpenWindow<SeniorArenaSelectEnemyPageUI>(seniorArenaData);
                }
            }
        }

        /// <summary>
        /// Builds an ArenaReplay from one replay record, including both pets, stores it under
        /// "ArenaReplayData" and casts event 55. The chat window is closed before any of this.
        /// </summary>
        private static void EMsgToCsfromGsGetAdvArenaOneReplayDetail(ResGetOneReplayDetail resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                DQWindowManager.Instance.CloseWindow<UIChatWindow>();
                var record = resData.ReplayData;
                var replay = new ArenaReplay(record.ReplayId, record.RandSeed, record.RoomID, record.AheroInfoList, record.BheroInfoList, record.ATechList, record.BTechList, record.AUserId, record.BUserId, record.AUserName, record.BUserName);
                // Each pet is built with its own side's user id, so A and B pets stay tied to
                // their owners.
                replay.TeamAPet = GS2CSHandler.BuildPet(record.APet, record.AUserId);
                replay.TeamBPet = GS2CSHandler.BuildPet(record.BPet, record.BUserId);
                GS2CSHandler.BlackBoard.WriteInfo("ArenaReplayData", replay);
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(55, "Logic2UI");
            }
        }

        ///一场竞技的详情
        private static void EMsgToCsfromGsGetAdvArenaOneMatchDetail(ResGetOneMatchDetail resData)
        {
            // Builds one row per fight of a match, seen from the player's side. When the player is
            // side A, B heroes form the enemy list and A heroes the own list; otherwise the roles
            // swap. In both branches the win flag, replay id and enemy name come from each
            // record's FightRecord.
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                var fightRecordDetailPopupData = new SeniorArenaFightRecordDetailPopupdata();
                {
                    var Record = resData.MatchData;
                    //自己是A角色
                    if (Record.AUserId == User.Me.UserId)
                    {
                        //A角色集合
                        foreach (var item in Record.RecordList)
                        {
                            var fightData = new SeniorArenaFightRecordDetailColumnData();
                            fightData.isMeWin = item.FightRecord.FightResult;
                            fightData.replayID = item.FightRecord.RecordId;
                            fightData.EnemyName = item.FightRecord.EnemyName;
                            //对方B
                            for (int i = 0; i < item.BheroInfoList.Count; i++)
                            {
                                var enemyHero = new ReplayActorInfo();
                                // Heroes here use the LoadReplayData overload that takes only the
                                // hero data and the side's user id, with no tech list.
                                enemyHero.LoadReplayData(item.BheroInfoList[i], Record.BUserId);
                                fightData.enemyHeroList.Add(enemyHero);
                            }
                            //自己A
                            fightData.MyName= User.Me.UserName;
                            for (int i = 0; i < item.AheroInfoList.Count; i++)
                            {
                                var myHero = new ReplayActorInfo();
                                myHero.LoadReplayData(item.AheroInfoList[i], Record.AUserId);
                                fightData.myHeroList.Add(myHero);
                            }
                            fightRecordDetailPopupData.fightDatas.Add(fightData);
                        }
                    }
                    else
                    {
                        foreach (var item in Record.RecordList)
                        {
                            var fightData = new SeniorArenaFightRecordDetailColumnData();
                            fightData.isMeWin = item.FightRecord.FightResult;
                            fightData.replayID = item.FightRecord.RecordId;
                            fightData.EnemyName = item.FightRecord.EnemyName;
                            //对方A
                            for (int i = 0; i < item.AheroInfoList.Count; i++)
                            {
                                var enemyHero = new ReplayActorInfo();
                                enemyHero.LoadReplayData(item.AheroInfoList[i], Record.AUserId);
                                fightData.enemyHeroList.Add(enemyHero);
                            }
                            //自己B
                            fightData.MyName = User.Me.UserName;
                            for (int i = 0; i < item.BheroInfoList.Count; i++)
                            {
                                var myHero = new ReplayActorInfo();
                                myHero.LoadReplayData(item.BheroInfoList[i], Record.BUserId);
                                fightData.myHeroList.Add(myHero);
                            }
                            fightRecordDetailPopupData.fightDatas.Add(fightData);
                        }
                    }

                    // Counts the rows where isMeWin is true. Results of true, false, true give 2.
                    fightRecordDetailPopupData.MyWinCount = 0;
                    for (int i = 0; i < fightRecordDetailPopupData.fightDatas.Count; i++)
                    {
                        if (fightRecordDetailPopupData.fightDatas[i].isMeWin)
                            fightRecordDetailPopupData.MyWinCount++;
                    }
                    MMLib.MMLogger.Log("共有记录" + Record.RecordList.Count.ToString());

                    // The enemy icon and name come from the first record only. With no records
                    // they keep their defaults, while the player's own icon and name are still
                    // filled below.
                    if (Record.RecordList.Count > 0)
                    {
                        MMLib.MMLogger.Log("报错的heroIconID为" + Record.RecordList[0].FightRecord.EnemyIconId.ToString());
                        fightRecordDetailPopupData.EnemyPDData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(Record.RecordList[0].FightRecord.EnemyIconId);
                        fightRecordDetailPopupData.EnemyName = Record.RecordList[0].FightRecord.EnemyName;
                    }
                    fightRecordDetailPopupData.MyPDData = User.Me.MyPDData;
                    fightRecordDetailPopupData.MyName = User.Me.UserName;

                    for (int i = 0; i < fightRecordDetailPopupData.fightDatas.Count; i++)
                    {
                        // The totals add up the MyPower and EnemyPower fields of every row in the
                        // list.
                        fightRecordDetailPopupData.MyTotalPower += fightRecordDetailPopupData.fightDatas[i].MyPower;
                        fightRecordDetailPopupData.EnemyTotalPower += fightRecordDetailPopupData.fightDatas[i].EnemyPower;
                    }
                }
                DQWindowManager.Instance.OpenWindow<UISeniorArenaFightRecordDetailPopup>(fightRecordDetailPopupData);
            }
        }
        /// <summary>
        /// Builds the player's fight history page, one row per record in the order the server sent
        /// them.
        /// </summary>
        private static void EMsgToCsfromGsGetAdvArenaOwnRecords(ResGetAdvArenaOwnRecords resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                var seniorArenaFightRecord = new SeniorArenaFightRecordPageData();
                foreach (var record in resData.FightRecordList)
                {
                    SeniorArenaFightRecordData seniorArenaFightRecordData = new SeniorArenaFightRecordData();
                    seniorArenaFightRecordData.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(record.EnemyIconId);
                    // Uses the same more-than-one rule as the match result popup: MyWinCount 2
                    // shows a win and 1 shows a loss.
                    seniorArenaFightRecordData.IsMeWin = record.MyWinCount > 1;
                    seniorArenaFightRecordData.Name = record.EnemyName;
                    seniorArenaFightRecordData.SecondAgo = record.SencondAgo;
                    // The row stores the negated delta. A record ScoreDelta of 15 is stored as
                    // -15, and -15 as 15.
                    seniorArenaFightRecordData.ScoreDelta = -record.ScoreDelta;
                    seniorArenaFightRecordData.FightID = record.RecordId;
                    seniorArenaFightRecordData.MyWinningScore = record.MyWinCount;
                    seniorArenaFightRecord.ArenaFightRecordData.Add(seniorArenaFightRecordData);
                }
                DQWindowManager.Instance.OpenWindow<SeniorArenaFightRecordPageUI>(seniorArenaFightRecord);
            }
        }
        /// <summary>
        /// Applies the team layouts the server confirmed to the local heroes, one team type at a
        /// time. It then shows a confirmation message, marks the main page available and closes the
        /// team setup page.
        /// </summary>
        private static void EMsgToCsfromGsSetAdvArenaFighters(ResSetAdvArenaFighters resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                for (int i = 0; i < resData.TeamList.Count; i++)
                {
                    var teamInfo = resData.TeamList[i];

                    // TeamType is cast straight to TeamPosType, so the server's values must match
                    // that enum.
                    TeamPosType teamInfoType = (TeamPosType)teamInfo.TeamType;

                    //清空任何和竞技场队相关的已选队伍
                    var heros = ListExtension.FindAllInternal(User.Me.MyHeroList, h => h.CheckIsInTeam(teamInfoType));
                    // Every hero currently in this team type gets its team and skill positions set
                    // to -1 before the new ones are applied. Without this, a hero dropped from the
                    // team would keep its old slot. Only team types present in the reply are
                    // cleared.
                    foreach (var hero in heros)
                    {
                        hero.SetTeamPosId(teamInfoType, -1);
                        hero.SetSkillPosId(teamInfoType, -1);
                    }

                    //把返回的英雄阵型写入
                    User.Me.SetPetBattleData(teamInfoType, teamInfo.PetId);
                    for (int j = 0; j < teamInfo.HeroTeamPosList.Count; j++)
                    {
                        var heroTeamPos = teamInfo.HeroTeamPosList[j];
                        HeroInfo hero = User.Me.GetHeroById(heroTeamPos.UserHeroId);
                        // Hero ids with no local hero are skipped silently, so the team can end up
                        // with fewer heroes than the reply lists.
                        if (hero != null)
                        {
                            hero.SetTeamPosId(teamInfoType, heroTeamPos.TeamPosId);
                        }
                    }
                    for (int j = 0; j < teamInfo.HeroSkillPosList.Count; j++)
                    {
                        // Skill slot entries use the same message shape as team slots, so the slot
                        // number is read from TeamPosId here as well.
                        var heroTeamPos = teamInfo.HeroSkillPosList[j];
                        HeroInfo hero = User.Me.GetHeroById(heroTeamPos.UserHeroId);
                        if (hero != null)
                        {
                            hero.SetSkillPosId(teamInfoType, heroTeamPos.TeamPosId);
                        }
                    }
                }

                UIUtil.ShowShortMessage(MMLib.LocalizationHelper.FormatString("Local_CS_Hypnus_7"));
                // This is the same key the season-data reply sets from its Status field. Here it
                // is always written as true.
                GS2CSHandler.BlackBoard.WriteInfo("SeniorArenaMainAvailableStatus", true);
                DQWindowManager.Instance.CloseWindow<SeniorArenaSetTeamPageUI>();
            }
        }
        /// <summary>
        /// Builds the season reward page: one prize line per rank range from RankFrom to RankTo,
        /// each holding its converted rewards, plus the player's own season rank.
        /// </summary>
        private static void EMsgToCsfromGsGetAdvArenaRewards(ResGetAdvArenaRewards resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                var seniorArenaPrizePageData = new SeniorArenaPrizePageData();
                seniorArenaPrizePageData.mySeasonRank = resData.MyRank;
                foreach (var item in resData.SeasonAdvArenaRewards)
                {
                    CommonPrizeLineData commonPrizeLineData = new CommonPrizeLineData();
                    commonPrizeLineData.RankFrom = item.RankFrom;
                    commonPrizeLineData.RankTo = item.RankTo;
                    foreach (var reward in item.RewardList)
                    {
                        // Each reward is converted with the same helper and second argument that
                        // the match result popup uses.
                        commonPrizeLineData.RewardList.Add(CommonRewardHelper.GsReward2CommonReward(reward, 1));
                    }
                    seniorArenaPrizePageData.SeasonPrize.Add(commonPrizeLineData);
                }
                DQWindowManager.Instance.OpenWindow<SeniorArenaPrizePageUI>(seniorArenaPrizePageData);
            }
        }
        /// <summary>
        /// Builds the ranking popup from the listed entries, plus a separate line for the player.
        /// </summary>
        private static void EMsgToCsfromGsGetAdvArenaRankRecords(ResGetAdvArenaRankRecords resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                RankingListPopupData rankPopupData = new RankingListPopupData();
                rankPopupData.RankType = RankingListType.进阶竞技场;
                for (int i = 0; i < resData.RankRecordList.Count; i++)
                {
                    CommonRankLineData singleRankData = new CommonRankLineData();
                    singleRankData.userPD = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.RankRecordList[i].FighterData.HeadIconId);
                    singleRankData.Power = resData.RankRecordList[i].FighterData.FightPower;
                    singleRankData.Name = resData.RankRecordList[i].FighterData.Name;
                    singleRankData.GuildName = resData.RankRecordList[i].FighterData.GuildName;
                    singleRankData.Level = resData.RankRecordList[i].FighterData.Level;
                    singleRankData.Score = resData.RankRecordList[i].FighterData.Score;
                    singleRankData.Rank = resData.RankRecordList[i].Rank;
                    singleRankData.UserID = resData.RankRecordList[i].FighterData.UserId;
                    // Every line, including the player's own, gets the same localized static text.
                    singleRankData.StaticText = MMLib.LocalizationHelper.FormatString("Local_CS_JG_34");
                    rankPopupData.RankDataList.Add(singleRankData);
                }
                //自己的排名数据
                CommonRankLineData mySingleRankData = new CommonRankLineData();
                //如果返回的排名是空的人
                if (resData.MyRank == null)
                {
                    // When the reply has no rank entry for the player, the line is built from
                    // local data. It uses rank -1, an empty guild name and the score stored under
                    // "MySeniorArenaScore" on the blackboard.
                    mySingleRankData.userPD = User.Me.MyPDData;
                    mySingleRankData.Power = User.Me.UserPower;
                    mySingleRankData.Name = User.Me.UserName;
                    mySingleRankData.GuildName = "";
                    mySingleRankData.Level = User.Me.Level;
                    mySingleRankData.Score = GS2CSHandler.BlackBoard.GetInt("MySeniorArenaScore");
                    mySingleRankData.Rank = -1;
                    mySingleRankData.StaticText = MMLib.LocalizationHelper.FormatString("Local_CS_JG_34");
                    rankPopupData.MyRankLine = mySingleRankData;
                }
                else
                {
                    // Otherwise the line comes entirely from the reply's own entry, deserialized
                    // the same way as the list lines.
                    mySingleRankData.userPD = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.MyRank.FighterData.HeadIconId);
                    mySingleRankData.Power = resData.MyRank.FighterData.FightPower;
                    mySingleRankData.Name = resData.MyRank.FighterData.Name;
                    mySingleRankData.GuildName = resData.MyRank.FighterData.GuildName;
                    mySingleRankData.Level = resData.MyRank.FighterData.Level;
                    mySingleRankData.Score = resData.MyRank.FighterData.Score;
                    mySingleRankData.Rank = resData.MyRank.Rank;
                    mySingleRankData.StaticText = MMLib.LocalizationHelper.FormatString("Local_CS_JG_34");
                    rankPopupData.MyRankLine = mySingleRankData;
                }
                DQWindowManager.Instance.OpenWindow<UIRankingListPopup>(rankPopupData);
            }
        }
        /// <summary>
        /// Builds the champion honor page, one entry per past top record, each with its champion
        /// time.
        /// </summary>
        private static void EMsgToCsfromGsGetAdvArenaOldTopRecords(ResGetAdvArenaOldTopRecords resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                var seniorArenaChampionHonorPageData = new SeniorArenaChampionHonorPageData();
                foreach (var res in resData.TopRecordList)
                {
                    var info = new SeniorArenaChampionRecordInfo();
                    info.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(res.FighterData.HeadIconId);
                    info.FightPower = res.FighterData.FightPower;
                    info.Name = res.FighterData.Name;
                    info.GuildName = res.FighterData.GuildName;
                    info.Level = res.FighterData.Level;
                    info.Score = res.FighterData.Score;
                    info.ChampionTime = res.ChampionTime;
                    seniorArenaChampionHonorPageData.ArenaChampionRecords.Add(info);
                }
                DQWindowManager.Instance.OpenWindow<SeniorArenaChampionHonorPageUI>(seniorArenaChampionHonorPageData);
            }
        }
        /// <summary>
        /// Handles the main page reply. It refreshes tickets, fills the page data with score,
        /// remaining seconds, rank and the top records, stores the availability flag and then opens
        /// the window.
        /// </summary>
        private static void EMsgToCsfromGsGetAdvArenaSeasonData(ResGetAdvArenaSeasonData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                //进阶竞技场页面：这是主页面的消息
                User.Me.UpdateGoodData(resData.TicketData);
                var seniorArenaData = new SeniorArenaWindowData();
                seniorArenaData.MyScore = resData.MyScore;
                // LeftTime is narrowed to int by the cast.
                seniorArenaData.RemainSec = (int)resData.LeftTime;
                seniorArenaData.MyRank = resData.MyRank;
                for (int i = 0; i < resData.TopRecordList.Count; i++)
                {
                    SeniorArenaHeroShowData seniorArenaHeroShowData = new SeniorArenaHeroShowData();
                    // The next line derives the display id from this deserialized icon as
                    // HeadIconId times 10 plus 8. For example, an icon id of 12 gives 128.
                    seniorArenaHeroShowData.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.TopRecordList[i].FighterData.HeadIconId);
                    //默认展示的界面都是8
                    seniorArenaHeroShowData.ShowHeroID = seniorArenaHeroShowData.pdData.HeadIconId * 10 + 8;
                    seniorArenaHeroShowData.FightPower = resData.TopRecordList[i].FighterData.FightPower;
                    seniorArenaHeroShowData.Score = resData.TopRecordList[i].FighterData.Score;
                    seniorArenaHeroShowData.Level = resData.TopRecordList[i].FighterData.Level;
                    seniorArenaHeroShowData.Name = resData.TopRecordList[i].FighterData.Name;
                    // ArenaListID is the record's position in the top list, starting at 0.
                    seniorArenaHeroShowData.ArenaListID = i;
                    seniorArenaData.MainPageShowDataList.Add(seniorArenaHeroShowData);
                }

                // A Status of 1 marks the main page available; any other value stores false. This
                // runs before the window opens.
                GS2CSHandler.BlackBoard.WriteInfo("SeniorArenaMainAvailableStatus", resData.Status == 1);
                DQWindowManager.Instance.OpenWindow<UISeniorArenaWindow>(seniorArenaData);
            }
        }
        /// <summary>
        /// After a give-up, refreshes tickets and shows a single-confirm message box. The follow-up
        /// runs only when the user confirms.
        /// </summary>
        private static void EMsgToCsfromGsGiveUpAmatch(ResGiveUpAMatch resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGoodData(resData.TicketData);
                MessageBoxPopupData messageBoxPopupData = new MessageBoxPopupData();
                messageBoxPopupData.Content = MMLib.LocalizationHelper.FormatString("Local_CS_Hypnus_97");
                messageBoxPopupData.MessageType = MessageBoxType.白框单确认适配高度;
                messageBoxPopupData.OnConfirm = () =>
                {
                    // The fast-fight setting is read when the user confirms, not when the reply
                    // arrives. Outside fast-fight mode the confirm casts event 27 on the
                    // "UI2Battle" channel. In fast-fight mode it requests a new enemy match at
                    // once and casts event 227.
                    if (User.Me.LocalConfig.SeniorArenaFastFight == false)
                    {
                        MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(27, "UI2Battle");
                        // The close callback is registered after the event is cast. It requests
                        // the main page data again when the scene switch closes.
                        DQWindowManager.Instance.SceneSwitch.SetOnClose(() =>
                        {
                            CS2GSHandler.ReqGetSeniorArenaWindowData();
                        });
                    }
                    else
                    {
                        CS2GSHandler.ReqMatchSeniorArenaEnemies();
                        MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(227, "Logic2UI");
                    }
                };
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData);
            }
        }
    }
}
