/*
 * Turns arena responses from the game server into client state and arena screens. HandleMessage
 * maps an integer message id to a protobuf payload type, parses the bytes and passes the result to
 * one private handler. Each handler first passes the request status to GS2CSHandler.CheckSuccess
 * and does nothing more if it fails. On success it copies the server fields into a UI data object
 * and opens a window through DQWindowManager, or casts an MMMessageSystem event. State shared with
 * other code goes through GS2CSHandler.BlackBoard and User.Me: StoreSourceID and
 * ArenaEnemyIDWaiting are read, while match data, battle setup and the new score are written for
 * whoever handles the event that follows.
 */
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Holds no fields of its own, so every value that must outlive one response goes to
    /// GS2CSHandler.BlackBoard or User.Me.
    /// </summary>
    internal class GS2CSHandler_Arena
    {
        /// <summary>
        /// The switch has no default, so an id that matches no arena case is ignored. There is no
        /// try/catch, so a payload the chosen protobuf parser cannot read throws to the caller.
        /// Each case must pair its id with the matching Res type, or the bytes are read as the
        /// wrong message.
        /// </summary>
        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            switch((Gamelogic.ECSID)msgId)
            {
                case Gamelogic.ECSID.EMsgToCsfromGsGetArenaRewards:
                {
                    EMsgToCsfromGsGetArenaRewards(Gamelogic.ResGetArenaRewards.Parser.ParseFrom(msgData));
                } break;
                case Gamelogic.ECSID.EMsgToCsfromGsGetArenaSeasonData:
                {
                    EMsgToCsfromGsGetArenaSeasonData(Gamelogic.ResGetArenaSeasonData.Parser.ParseFrom(msgData));
                } break;
                case Gamelogic.ECSID.EMsgToCsfromGsGetArenaOldTopRecords:
                {
                    EMsgToCsfromGsGetArenaOldTopRecords(Gamelogic.ResGetArenaOldTopRecords.Parser.ParseFrom(msgData));
                } break;
                case Gamelogic.ECSID.EMsgToCsfromGsGetArenaRankRecords:
                {
                    EMsgToCsfromGsGetArenaRankRecords(Gamelogic.ResGetArenaRankRecords.Parser.ParseFrom(msgData));
                } break;
                case Gamelogic.ECSID.EMsgToCsfromGsGeArenaOwnRecords:
                {
                    EMsgToCsfromGsGeArenaOwnRecords(Gamelogic.ResGetArenaOwnRecords.Parser.ParseFrom(msgData));
                } break;
                case Gamelogic.ECSID.EMsgToCsfromGsMatchArenaEnemy:
                {
                    EMsgToCsfromGsMatchArenaEnemy(Gamelogic.ResMatchArenaEnemy.Parser.ParseFrom(msgData));
                } break;
                case Gamelogic.ECSID.EMsgToCsfromGsGetArenaEnemyDetail:
                {
                    EMsgToCsfromGsGetArenaEnemyDetail(Gamelogic.ResGetArenaEnemyDetail.Parser.ParseFrom(msgData));
                } break;
                case Gamelogic.ECSID.EMsgToCsfromGsUpdateAbattleResult:
                {
                    EMsgToCsfromGsUpdateAbattleResult(Gamelogic.ResUpdateABattleResult.Parser.ParseFrom(msgData));
                } break;
                case Gamelogic.ECSID.EMsgToCsfromGsSelectedArenaEnemy:
                {
                    EMsgToCsfromGsSelectedArenaEnemy(Gamelogic.ResSelectedArenaEnemy.Parser.ParseFrom(msgData));
                } break;
            }
        }


        /// <summary>
        /// Builds the prize page from the daily and season reward tables, with rank ranges and
        /// rewards in the order the server sends them.
        /// </summary>
        private static void EMsgToCsfromGsGetArenaRewards(Gamelogic.ResGetArenaRewards resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                ArenaPrizePageData pageData = new ArenaPrizePageData();
                // The page opens on the daily tab, and the single MyRank value from the response
                // fills both rank fields.
                pageData.isCurrentDailyPrizePage = true;
                pageData.myDailyRank = resData.MyRank;
                pageData.mySeasonRank = resData.MyRank;

                // Each server reward line becomes one CommonPrizeLineData whose rank range is
                // copied as is. Every reward in it is converted with GsReward2CommonReward, with 1
                // as the second argument, as in the other conversion calls in this class.
                foreach (var rewardLine in resData.DailyArenaRewards)
                {
                    CommonPrizeLineData CommonPrizeLineData = new CommonPrizeLineData();
                    CommonPrizeLineData.RankFrom = rewardLine.RankFrom;
                    CommonPrizeLineData.RankTo = rewardLine.RankTo;
                    foreach (var reward in rewardLine.RewardList)
                    {
                        CommonPrizeLineData.RewardList.Add(CommonRewardHelper.GsReward2CommonReward(reward, 1));
                    }
                    pageData.DailyPrize.Add(CommonPrizeLineData);
                }
                // The season table is built with the same steps as the daily one but goes into
                // SeasonPrize, so the two lists stay separate.
                foreach (var rewardLine in resData.SeasonArenaRewards)
                {
                    CommonPrizeLineData CommonPrizeLineData = new CommonPrizeLineData();
                    CommonPrizeLineData.RankFrom = rewardLine.RankFrom;
                    CommonPrizeLineData.RankTo = rewardLine.RankTo;
                    foreach (var reward in rewardLine.RewardList)
                    {
                        CommonPrizeLineData.RewardList.Add(CommonRewardHelper.GsReward2CommonReward(reward, 1));
                    }
                    pageData.SeasonPrize.Add(CommonPrizeLineData);
                }
                DQWindowManager.Instance.OpenWindow<ArenaPrizePageUI>(pageData);
            }
        }


        /// <summary>
        /// Opens the main arena window with score, remaining time, rank and the top-record
        /// showcase. Ticket goods are updated on User.Me before the window opens, so the window
        /// reads the current ticket count.
        /// </summary>
        private static void EMsgToCsfromGsGetArenaSeasonData(Gamelogic.ResGetArenaSeasonData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGoodData(resData.TicketData);
                ArenaWindowData arenaWindowData = new ArenaWindowData();
                arenaWindowData.MyScore = resData.MyScore;
                arenaWindowData.RemainSec = (int)resData.LeftTime;
                arenaWindowData.MyRank = resData.MyRank;
                for (int i = 0; i < resData.TopRecordList.Count; i++)
                {
                    ArenaHeroShowData aHero1 = new ArenaHeroShowData();

                    // HeadIconId holds JSON text, which is deserialized into PersonalDisplayData.
                    // Empty or invalid JSON can make this call fail or return null, and then the
                    // next line throws on pdData.
                    aHero1.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.TopRecordList[i].FighterData.HeadIconId);
                    // The shown hero id is the deserialized HeadIconId times ten plus eight; a
                    // HeadIconId of 12 gives 128.
                    aHero1.ShowHeroID = aHero1.pdData.HeadIconId * 10+8;
                    aHero1.FightPower = resData.TopRecordList[i].FighterData.FightPower;
                    aHero1.Score = resData.TopRecordList[i].FighterData.Score;
                    aHero1.Level = resData.TopRecordList[i].FighterData.Level;
                    aHero1.Name = resData.TopRecordList[i].FighterData.Name;
                    // ArenaListID is the zero-based position in TopRecordList, so the first top
                    // record gets 0.
                    aHero1.ArenaListID = i;

                    arenaWindowData.MainPageShowDataList.Add(aHero1);
                }

                // A nonzero StoreSourceID is a pending source page. It is used once and reset to
                // 0, so a later opening with nothing pending falls back to SourcePageEnum.城堡. A
                // value of 0 means nothing is pending.
                int storeSourcePage = GS2CSHandler.BlackBoard.GetInt("StoreSourceID");
                if (storeSourcePage != 0)
                {
                    arenaWindowData.source = (SourcePageEnum)storeSourcePage;
                    GS2CSHandler.BlackBoard.WriteInt("StoreSourceID", 0);
                }
                else
                {
                    arenaWindowData.source = SourcePageEnum.城堡;
                }
                    
                DQWindowManager.Instance.OpenWindow<UIArenaWindow>(arenaWindowData);

            }
        }

        /// <summary>
        /// Builds the champion honor page with one record per entry in TopRecordList, in server
        /// order. ChampionTime is copied without conversion.
        /// </summary>
        private static void EMsgToCsfromGsGetArenaOldTopRecords(Gamelogic.ResGetArenaOldTopRecords resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                ArenaChampionHonorPageData arenaChampionData = new ArenaChampionHonorPageData();
                foreach (var t in resData.TopRecordList)
                {
                    ArenaChampionRecordInfo aRecordInfo = new ArenaChampionRecordInfo();
                    aRecordInfo.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(t.FighterData.HeadIconId);
                    aRecordInfo.FightPower = t.FighterData.FightPower;
                    aRecordInfo.Name = t.FighterData.Name;
                    aRecordInfo.GuildName = t.FighterData.GuildName;
                    aRecordInfo.Level = t.FighterData.Level;
                    aRecordInfo.Score = t.FighterData.Score;
                    aRecordInfo.ChampionTime = t.ChampionTime;

                    arenaChampionData.ArenaChampionRecords.Add(aRecordInfo);
                }
                DQWindowManager.Instance.OpenWindow<ArenaChampionHonorPageUI>(arenaChampionData);
            }
        }
        /// <summary>
        /// Fills the ranking popup for RankingListType.异步竞技场. Every list line and the player's own
        /// line get the same localized Local_CS_JG_34 text.
        /// </summary>
        private static void EMsgToCsfromGsGetArenaRankRecords(Gamelogic.ResGetArenaRankRecords resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                RankingListPopupData rankInfo = new RankingListPopupData();
                rankInfo.RankType = RankingListType.异步竞技场;
                for (int i = 0; i < resData.RankRecordList.Count; i++)
                {
                    CommonRankLineData nR1 = new CommonRankLineData();
                    nR1.userPD = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.RankRecordList[i].FighterData.HeadIconId);
                    nR1.Power = resData.RankRecordList[i].FighterData.FightPower;
                    nR1.Name = resData.RankRecordList[i].FighterData.Name;
                    nR1.GuildName = resData.RankRecordList[i].FighterData.GuildName;
                    nR1.Level = resData.RankRecordList[i].FighterData.Level;
                    nR1.Score = resData.RankRecordList[i].FighterData.Score;
                    nR1.Rank = resData.RankRecordList[i].Rank;
                    // List lines get the server UserId. Neither branch below sets UserID on the
                    // player's own line.
                    nR1.UserID = resData.RankRecordList[i].FighterData.UserId;
                    nR1.StaticText = LocalizationHelper.FormatString("Local_CS_JG_34");
                    rankInfo.RankDataList.Add(nR1);
                }

                CommonRankLineData MyR1= new CommonRankLineData();
                // A protobuf message field the server did not send reads as null. In that case the
                // player's line is built from local User.Me data, with an empty guild name, a
                // fixed score of 1000 and rank -1.
                if (resData.MyRank==null)
                {
                    MyR1.userPD = User.Me.MyPDData;
                    MyR1.Power = User.Me.UserPower;
                    MyR1.Name = User.Me.UserName;
                    MyR1.GuildName = "";
                    MyR1.Level = User.Me.Level;
                    MyR1.Score = 1000;
                    MyR1.Rank = -1;
                    MyR1.StaticText = LocalizationHelper.FormatString("Local_CS_JG_34");

                    rankInfo.MyRankLine = MyR1;

                }
                else
                {
                    // When the server sends a rank entry, every shown value comes from it rather
                    // than from User.Me.
                    MyR1.userPD = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.MyRank.FighterData.HeadIconId);
                    MyR1.Power = resData.MyRank.FighterData.FightPower;
                    MyR1.Name = resData.MyRank.FighterData.Name;
                    MyR1.GuildName = resData.MyRank.FighterData.GuildName;
                    MyR1.Level = resData.MyRank.FighterData.Level;
                    MyR1.Score = resData.MyRank.FighterData.Score;
                    MyR1.Rank = resData.MyRank.Rank;
                    MyR1.StaticText = LocalizationHelper.FormatString("Local_CS_JG_34");

                    rankInfo.MyRankLine = MyR1;
                }

                DQWindowManager.Instance.OpenWindow<UIRankingListPopup>(rankInfo);
            }
        }



        /// <summary>
        /// Opens the fight history page with one entry per server record, in server order.
        /// FightResult becomes IsMeWin, and RecordId is kept as FightID.
        /// </summary>
        private static void EMsgToCsfromGsGeArenaOwnRecords(Gamelogic.ResGetArenaOwnRecords resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                ArenaFightRecordPageData arFRdata = new ArenaFightRecordPageData();
                foreach (var t in resData.FightRecordList)
                {
                    ArenaFightRecordData aSingleResult = new ArenaFightRecordData();
                    aSingleResult.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(t.EnemyIconId);
                    aSingleResult.IsMeWin = t.FightResult;
                    aSingleResult.Name = t.EnemyName;
                    aSingleResult.SecondAgo = t.SencondAgo;
                    aSingleResult.ScoreDelta = t.ScoreDelta;
                    aSingleResult.FightID = t.RecordId;
                    arFRdata.ArenaFightRecordData.Add(aSingleResult);
                }
                DQWindowManager.Instance.OpenWindow<ArenaFightRecordPageUI>(arFRdata);
            }
        }

        /// <summary>
        /// Opens the team setup popup for an arena attack against the enemy lineup in this
        /// response. The enemy id comes from ArenaEnemyIDWaiting, so that key must be written
        /// before this response is handled. It is passed on unchanged as NextFightPara.
        /// </summary>
        private static void EMsgToCsfromGsGetArenaEnemyDetail(Gamelogic.ResGetArenaEnemyDetail resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                int MyEnemyId = GS2CSHandler.BlackBoard.GetInt("ArenaEnemyIDWaiting");
                UISetTeamPosData uiSetParam = new UISetTeamPosData();
                uiSetParam.ChooseType = HeroCountryType.All;
                // 获得英雄
                uiSetParam.HeroDatas = CommonUtil.GetTeamPosList(User.Me.GetHeroes());
                uiSetParam.Type = TeamPosType.ATTACK;
                uiSetParam.OpenSource = TeamPosSourceType.ARENA_FIGHT;
                uiSetParam.enemyType = SetTeamPosDataEnemyTeamType.VSEnemyTeam;
                uiSetParam.NextFightPara = MyEnemyId;

                // This loop only logs each enemy position id. The enemy arrays are filled in the
                // next loop.
                for (int j = 0; j < resData.HeroPosList.Count; j++)
                {
                    MMLib.MMLogger.Log("位置ID为" + resData.HeroPosList[j].TeamPosId.ToString());
                }

                // TeamPosId is 1-based and is shifted to a 0-based slot: position 3 fills index 2
                // of the enemy hero, level and country arrays. A TeamPosId of 0 gives index -1 and
                // throws. If two entries share a position, the later one overwrites the earlier.
                for (int i = 0; i < resData.HeroPosList.Count; i++)
                {
                    int positionID = resData.HeroPosList[i].TeamPosId;
                    HeroInfoTemplate heroTemplate = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(resData.HeroPosList[i].HeroBaseID);
                    uiSetParam.EnemyTeamHero[positionID-1] = heroTemplate;
                    uiSetParam.EnemyTeamLevel[positionID-1] = resData.HeroPosList[i].Level;
                    // Country is read from the looked-up template, so a hero id with no template
                    // breaks here.
                    uiSetParam.EnemyTeamCountry[positionID - 1] = heroTemplate.CountryType;
                }
                // CurrentPet starts as the same pet as InitPet, so the popup opens with no pet
                // change made.
                uiSetParam.InitPet = User.Me.GetPetBattleInfo(TeamPosType.ATTACK);
                uiSetParam.CurrentPet = uiSetParam.InitPet;
                // Attack positions 1 to 5 map to positionInfo slots 0 to 4. An empty position
                // leaves its slot null and adds no id to InPositionHeroUserId. If two heroes claim
                // one position, FindInternal decides which one is used.
                for (int i = 1; i < 6; i++)
                {
                    ITeamPosHero heroData = uiSetParam.HeroDatas.FindInternal(t => t.GetTeamPosId(TeamPosType.ATTACK) == i);
                    uiSetParam.positionInfo[i-1] = heroData;
                    if (heroData != null)
                    {
                        uiSetParam.InPositionHeroUserId.Add(heroData.UserHeroId);
                    }
                }
                DQWindowManager.Instance.OpenWindow<UISetTeamPosPopup>(uiSetParam);
            }
        }

        /// <summary>
        /// Prepares the enemy selection page: the player's attack power, whether the match was
        /// free, and the list of candidate opponents.
        /// </summary>
        private static void EMsgToCsfromGsMatchArenaEnemy(Gamelogic.ResMatchArenaEnemy resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                ArenaSelectEnemyPageData ArenaEnemyData = new ArenaSelectEnemyPageData();
                ArenaEnemyData.MyTotalPower = 0;
                ArenaEnemyData.IsFree = resData.IsFree;
                // MyTotalPower is the sum of Power over the heroes in the ATTACK team. With heroes
                // of 1200, 900 and 0 power in the team it is 2100, and heroes outside the team add
                // nothing.
                foreach (var t1 in User.Me.GetHeroes())
                {
                    if (t1.CheckIsInTeam(TeamPosType.ATTACK))
                    {
                        ArenaEnemyData.MyTotalPower += t1.Power;
                    }
                }
                for (int j = 0; j < resData.FighterDataList.Count; j++)
                {
                    ArenaHeroShowData ArenaEnemyAttriData = new ArenaHeroShowData();
                    ArenaEnemyAttriData.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.FighterDataList[j].HeadIconId);
                    ArenaEnemyAttriData.Name = resData.FighterDataList[j].Name;
                    ArenaEnemyAttriData.FightPower = resData.FighterDataList[j].FightPower;
                    ArenaEnemyAttriData.Level = resData.FighterDataList[j].Level;
                    ArenaEnemyAttriData.Score = resData.FighterDataList[j].Score;
                    // ArenaListID is the candidate's index in FighterDataList, so a choice on the
                    // page can be traced back to the server order.
                    ArenaEnemyAttriData.ArenaListID = j;
                    ArenaEnemyData.CurrentEnemyInfoList.Add(ArenaEnemyAttriData);
                }

                // If the selection page is already open, it is refreshed instead of opened again.
                // The data is written to ArenaMatchEnemyData first and the refresh event is cast
                // after, so the listener finds the new data when it reads the key.
                ArenaSelectEnemyPageUI ArenaEnemyPageUI = DQWindowManager.Instance.GetWindow<ArenaSelectEnemyPageUI>();
                if (ArenaEnemyPageUI != null && ArenaEnemyPageUI.IsOpened)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("ArenaMatchEnemyData", ArenaEnemyData);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)ECSID.EMsgToUIfromLogicArenaMatchRefreshDataEvent, "Logic2UI");
                }
                else
                {
                    DQWindowManager.Instance.OpenWindow<ArenaSelectEnemyPageUI>(ArenaEnemyData);
                }

            }
            

        }
        /// <summary>
        /// Stores everything the arena fight needs on the blackboard: random seed, replay actors
        /// for both sides and both pets. Ticket goods on User.Me are updated as well.
        /// </summary>
        private static void EMsgToCsfromGsSelectedArenaEnemy(Gamelogic.ResSelectedArenaEnemy resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                GS2CSHandler.BlackBoard.WriteInfo("ArenaRandomSeed", resData.RandSeed);
                User.Me.UpdateGoodData(resData.TicketData);

                // The arrays are sized to the server lists, so one actor is built per hero sent
                // and no slot is left empty.
                ReplayActorInfo[] oppoHeroes = new ReplayActorInfo[resData.EnemyHeroList.Count];
                ReplayActorInfo[] myHeroes = new ReplayActorInfo[resData.MyHeroList.Count];
                for (int i = 0; i < resData.EnemyHeroList.Count; i++)
                {
                    oppoHeroes[i] = new ReplayActorInfo();
                    // Enemy actors use the fixed owner string ArenaOpponent and the enemy tech
                    // list. The player's actors below use User.Me.UserId and the player's own tech
                    // list. The same owner strings are passed to BuildPet.
                    oppoHeroes[i].LoadReplayData(resData.EnemyHeroList[i], "ArenaOpponent", resData.EnemyTechList);
                }
                for (int i = 0; i < resData.MyHeroList.Count; i++)
                {
                    myHeroes[i] = new ReplayActorInfo();
                    myHeroes[i].LoadReplayData(resData.MyHeroList[i], User.Me.UserId, resData.MyTechList);
                }

                PetInfo myPet = GS2CSHandler.BuildPet(resData.MyPet, User.Me.UserId);
                GS2CSHandler.BlackBoard.WriteInfo("ArenaMyPet", myPet);
                PetInfo enemyPet = GS2CSHandler.BuildPet(resData.EnemyPet, "ArenaOpponent");
                GS2CSHandler.BlackBoard.WriteInfo("ArenaEnemyPet", enemyPet);
                GS2CSHandler.BlackBoard.WriteInfo("ArenaOppoHeroes", oppoHeroes);
                GS2CSHandler.BlackBoard.WriteInfo("ArenaMyHeroes", myHeroes);

                // The event is cast only after all six blackboard keys are written, so its handler
                // can read seed, heroes and pets at once.
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)ECSID.EMsgToUIfromLogicArenaArenaResultEvent, "Logic2UI");
            }
        }

        /// <summary>
        /// Shows the battle result popup with both players' names, icons, scores and score changes.
        /// It also applies any reward, records the new score and notifies activity listeners.
        /// </summary>
        private static void EMsgToCsfromGsUpdateAbattleResult(Gamelogic.ResUpdateABattleResult resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                UIArenaResultPopupData nBattleResult = new UIArenaResultPopupData(); //竞技场最终结算界面数据

                // The result follows the sign of the player's score change. Only a zero change
                // uses the server's IsWin flag. A change of +15 counts as a win and -8 as a loss,
                // whatever IsWin says.
                if (resData.MyScoreDelta == 0)
                {
                    nBattleResult.isWin = resData.IsWin;
                }
                else
                {
                    nBattleResult.isWin = resData.MyScoreDelta > 0 ? true : false;
                }
                nBattleResult.userMe = new UIArenaReaultUserData();
                nBattleResult.userMe.userName = resData.MyName;
                nBattleResult.userMe.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.MyHeadIcon);
                nBattleResult.userMe.userArenaPoint = resData.MyScore;
                nBattleResult.userMe.userArenaPointChange = resData.MyScoreDelta;

                nBattleResult.userEnemy = new UIArenaReaultUserData();
                nBattleResult.userEnemy.userName = resData.EnemyName;
                nBattleResult.userEnemy.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.EnemyHeadIcon);
                nBattleResult.userEnemy.userArenaPoint = resData.EnemyScore;
                nBattleResult.userEnemy.userArenaPointChange = resData.EnemyScoreDelta;

                Gamelogic.GetReward reward = resData.GetReward;
                // The whole GetReward is applied to User.Me before the RewardData check. A popup
                // reward is made only when RewardData is present, otherwise the popup's reward
                // keeps its default.
                User.Me.UpdateGetReward(reward);
                if (resData.GetReward.RewardData != null)
                {
                    nBattleResult.reward = CommonRewardHelper.GsReward2CommonReward(resData.GetReward.RewardData,1);
                }

                // The new score goes on the blackboard under Arena_user_new_score, where other
                // code can read it after the popup.
                GS2CSHandler.BlackBoard.WriteInt("Arena_user_new_score", resData.MyScore);

                // The activity reward event is cast before the popup opens, so its listeners run
                // first.
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)ECSID.EMsgToUIfromLogicGetActivityRewards, "Logic2UI");

                DQWindowManager.Instance.OpenWindow<UIArenaResultPopup>(nBattleResult);

            }
        }
    }
}
