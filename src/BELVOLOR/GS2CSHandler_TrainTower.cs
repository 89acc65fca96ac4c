/*
 * Turns training-tower replies from the game server into windows and UI events: the floor view,
 * the mystery store and its purchases, battle start, floor victory, the tower leaderboard, another
 * player's detail and the first-pass records. HandleMessage parses bytes with the parser for the
 * matching id and dispatches; it ignores unknown ids. Every handler does nothing unless
 * CheckSuccess passes. It then either builds setup data and opens a window, or writes results to
 * GS2CSHandler.BlackBoard and casts a Logic2UI event. Several handlers first update the local
 * player on User.Me (tickets, rewards, frames) so the windows read fresh values.
 */
using Gamelogic;
using Google.Protobuf;
using Google.Protobuf.Collections;
using MMLib;
using System;
using System.Collections.Generic;

namespace BELVOLOR
{
    class GS2CSHandler_TrainTower
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId.
        /// </summary>
        enum MessageId
        {
            ResTrainTowerData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetTrainTowerData,
            ResMysteryStoreData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetMysteryStoreData,
            ResPurchaseMysteryStore = (int)Gamelogic.MsgId.EMsgToCsfromGsPurchaseMysteryStore,
            ResStartTowerBattle = (int)Gamelogic.MsgId.EMsgToCsfromGsStartTowerBattle,
            ResTowerFloorWin = (int)Gamelogic.MsgId.EMsgToCsfromGsTowerFloorWin,
            ResTowerRank = (int)Gamelogic.MsgId.EMsgToCsfromGsGetTowerRank,
            /// <summary>
            /// The generic other-user detail reply is decoded with the ResGetArenaEnemyDetail
            /// parser and opens the friend detail popup.
            /// </summary>
            ResGetArenaEnemyDetail = (int)Gamelogic.MsgId.EMsgToCsfromGsGetOtherUserDetail,
            ResTowerFirstPassRecords = (int)Gamelogic.MsgId.EMsgToCsfromGsTowerFirstPassRecords,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        enum MsgLogicId
        {
            /// <summary>
            /// Both events are cast on the Logic2UI channel.
            /// </summary>
            UITowerStorePopupUpdateItemData = (int)CS_Logic2UI.MsgId.GET_MYSTERY_GOODS_PURCHASE_RESULT,
            UITrainTowerConfirmPopupStartBattle = (int)CS_Logic2UI.MsgId.GET_TOWER_BOSS_DATA,
        }

        /// <summary>
        /// Each case parses only its own payload, so unknown ids are skipped without parsing. A
        /// malformed payload for a known id makes ParseFrom throw.
        /// </summary>
        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case (int)MessageId.ResTrainTowerData:
                    EMsgToCsfromGsGetTrainTowerData(ResTrainTowerData.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageId.ResMysteryStoreData:
                    EMsgToCsfromGsGetMysteryStoreData(ResMysteryStoreData.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageId.ResPurchaseMysteryStore:
                    EMsgToCsfromGsBuyMysteyGoodsResult(ResPurchaseMysteryStore.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageId.ResStartTowerBattle:
                    EMsgToCsfromGsStartTowerBattle(ResStartTowerBattle.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageId.ResTowerFloorWin:
                    EMsgToCsfromGsTowerFloorWin(ResTowerFloorWin.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageId.ResTowerRank:
                    EMsgToCsfromGsGetTowerRank(ResTowerRank.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageId.ResGetArenaEnemyDetail:
                    EMsgToCsfromGsGetOtherUserDetail(ResGetArenaEnemyDetail.Parser.ParseFrom(msgData));
                    break;
                case (int)MessageId.ResTowerFirstPassRecords:
                    EMsgToCsfromGsGetTowerFirstRewardRank(ResTowerFirstPassRecords.Parser.ParseFrom(msgData));
                    break;
            }
        }

        /// <summary>
        /// Builds the tower window from the current floor's enemies and rewards. Above floor 1 it
        /// also adds the previous floor, shown as passed.
        /// </summary>
        private static void EMsgToCsfromGsGetTrainTowerData(ResTrainTowerData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                int curLayer = resData.Floor;
                bool isTopFloor = resData.IsTopFloor;
                RepeatedField<int> curTeam = resData.CurMonsterIDList;
                int curLevel = resData.CurMonsterLevel;
                RepeatedField<int> lastTeam = resData.LastMonsterIDList;
                int lastLevel = resData.LaseMonsterLevel;
                RepeatedField<CommonRewardData> rewardDataList = resData.RewardList;
                UITrainTowerWindowData setupData = new UITrainTowerWindowData();
                UITrainTowerFloorData FloorCur = new UITrainTowerFloorData();
                UITrainTowerFloorData FloorPre = new UITrainTowerFloorData();
                //当前层
                List<BossInfo> bossInfoList = new List<BossInfo>();
                List<CommonReward> commonRewardList = new List<CommonReward>();
                // A boss floor gets one special boss, built from the first monster id and stored
                // in bossInfo, and its enemyList stays empty. Otherwise each id becomes a BossInfo
                // with the shared level and rank and a 1-based position (the third id gets
                // position 3), collected into enemyList.
                if (resData.IsBoss)
                {
                    // Needs at least one id in CurMonsterIDList on a boss floor; with none,
                    // indexing throws.
                    SpeBossInfo speBoss = HUSingleton<MonsterManager>.Instance.GetNewSpeBossInstance(curTeam[0]);
                    SpeBossUserData speBossUserData = new SpeBossUserData();
                    speBossUserData.Level = curLevel;
                    speBossUserData.Rank = resData.CurMonsterRank;
                    speBoss.LoadUserData(speBossUserData);
                    speBoss.UpdateAllInfo();

                    FloorCur.bossInfo = speBoss;
                }
                else
                {
                    for (int i = 0; i < curTeam.Count; i++)
                    {
                        BossInfo boss = HUSingleton<MonsterManager>.Instance.GetNewBossInstance(curTeam[i]);
                        boss.SetLevel(curLevel);
                        boss.SetRank(resData.CurMonsterRank);
                        boss.SetPosId(i + 1);
                        boss.UpdateAllInfo();

                        bossInfoList.Add(boss);
                    }
                }
                //计算奖励
                for (int i = 0; i < rewardDataList.Count; i++)
                {
                    commonRewardList.Add(CommonRewardHelper.GsReward2CommonReward(rewardDataList[i], 1));
                }

                FloorCur.currentLevel = curLayer;
                FloorCur.enemyLevel = curLevel;
                if (resData.IsComplete)
                    FloorCur.isPass = true;
                else
                    FloorCur.isPass = false;
                FloorCur.enemyList = bossInfoList;
                FloorCur.rewardList = commonRewardList;
                FloorCur.isBoss = resData.IsBoss;

                // The tower type is read from the blackboard key towerType, with 0 when it is
                // absent, and cast to ReqTowerType.
                FloorCur.reqTowerType = (ReqTowerType)GS2CSHandler.BlackBoard.GetInfo<int>("towerType", 0);
                // The same converted reward list is also published under TrainTowerRewardsDataList
                // for other readers.
                GS2CSHandler.BlackBoard.WriteInfo("TrainTowerRewardsDataList", commonRewardList);
                //上一层
                if (curLayer > 1)
                {
                    // This runs only above floor 1. On floor 1, FloorPre stays freshly constructed
                    // and unfilled but is still assigned to floorPre below.
                    List<BossInfo> lastBossInfoList = new List<BossInfo>();
                    if (resData.IsLastBoss)
                    {
                        SpeBossInfo speBoss = HUSingleton<MonsterManager>.Instance.GetNewSpeBossInstance(lastTeam[0]);
                        SpeBossUserData speBossUserData = new SpeBossUserData();
                        speBossUserData.Level = lastLevel;
                        speBossUserData.Rank = resData.LaseMonsterRank;
                        speBoss.LoadUserData(speBossUserData);
                        speBoss.UpdateAllInfo();

                        FloorPre.bossInfo = speBoss;
                    }
                    else
                    {
                        for (int i = 0; i < lastTeam.Count; i++)
                        {
                            BossInfo boss = HUSingleton<MonsterManager>.Instance.GetNewBossInstance(lastTeam[i]);
                            boss.SetLevel(lastLevel);
                            boss.SetRank(resData.LaseMonsterRank);
                            boss.SetPosId(i + 1);
                            boss.UpdateAllInfo();

                            lastBossInfoList.Add(boss);
                        }
                    }
                    // The previous floor is one below the current one and is always marked passed,
                    // e.g. floor 5 shows floor 4 as cleared.
                    FloorPre.currentLevel = curLayer - 1;
                    FloorPre.enemyLevel = lastLevel;
                    FloorPre.isPass = true;
                    FloorPre.enemyList = lastBossInfoList;
                    FloorPre.isBoss = resData.IsLastBoss;
                }

                // Tickets are refreshed before ticketAmount is read from User.Me below, so the
                // window shows the value from this reply.
                if (resData.TicketData != null)
                {
                    User.Me.UpdateGoodData(resData.TicketData);
                }

                setupData.CurLayer = curLayer;
                setupData.ticketAmount = (int)User.Me.TrainTowerTicket;
                setupData.isTop = isTopFloor;
                setupData.floorCur = FloorCur;
                setupData.floorPre = FloorPre;

                DQWindowManager.Instance.OpenWindow<UITrainTowerWindow>(setupData);
            }
        }
        /// <summary>
        /// Lists each store item with its floor, its diamond cost, a localized description
        /// formatted with that floor and its converted reward. The player's highest floor is passed
        /// along as curLevel.
        /// </summary>
        private static void EMsgToCsfromGsGetMysteryStoreData(ResMysteryStoreData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                int curLayer = resData.MyTopFloor;
                RepeatedField<ResMysteryStoreData.Types.TowerCommodity> Commodity = resData.Commodity;

                UITowerStorePopupData setupData = new UITowerStorePopupData();

                List<UIMysteryGoodsData> goodsList = new List<UIMysteryGoodsData>();
                for (int i = 0; i < Commodity.Count; i++)
                {
                    UIMysteryGoodsData data = new UIMysteryGoodsData();
                    var curData = Commodity[i];

                    data.goodsFloor = curData.Floor;
                    data.goodsCost = curData.Diamond;
                    data.goodsDes = LocalizationHelper.FormatString("Local_CS_ZYY_17", curData.Floor);
                    data.rewards = CommonRewardHelper.GsReward2CommonReward(curData.GoodData, 1);

                    goodsList.Add(data);
                }

                setupData.curLevel = curLayer;
                setupData.goodsList = goodsList;

                DQWindowManager.Instance.OpenWindow<UITowerStorePopup>(setupData);
            }
        }
        /// <summary>
        /// Applies the purchase reward to the player, publishes the bought commodity id under
        /// purchaseGoodsId, then signals the store popup, which reads that key to update the item.
        /// </summary>
        private static void EMsgToCsfromGsBuyMysteyGoodsResult(ResPurchaseMysteryStore resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGetReward(resData.GetReward);

                GS2CSHandler.BlackBoard.WriteInfo("purchaseGoodsId", resData.CommodityId);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MsgLogicId.UITowerStorePopupUpdateItemData, "Logic2UI");
            }
        }
        /// <summary>
        /// Gets the enemies ready for a tower battle. It updates tickets, records 1 or 0 under
        /// IsTowerBossFloor for a boss or normal floor, writes the enemy team as TowerBossInfo,
        /// then casts the start event.
        /// </summary>
        private static void EMsgToCsfromGsStartTowerBattle(ResStartTowerBattle resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                //更新精力数据
                User.Me.UpdateGoodData(resData.TrainTicket);
                //boss状态保存
                GS2CSHandler.BlackBoard.WriteInt("IsTowerBossFloor", resData.IsBoss ? 1 : 0);

                if (resData.IsBoss)
                {
                    // With no monster ids on a boss floor, it logs an error and returns without
                    // the start event. Tickets and the IsTowerBossFloor flag have already been
                    // written by then.
                    if (resData.CurMonsterIDList.Count <= 0)
                    {
                        MMLogger.LogError("服务器下发的怪物数据有问题");
                        return;
                    }
                    // On boss floors, TowerBossInfo holds a one-element SpeBossInfo array;
                    // otherwise it holds a BossInfo array, and IsTowerBossFloor tells readers
                    // which kind it is.
                    SpeBossInfo[] bossInfoTeam = new SpeBossInfo[1];
                    bossInfoTeam[0] = HUSingleton<MonsterManager>.Instance.GetNewSpeBossInstance(resData.CurMonsterIDList[0]);
                    bossInfoTeam[0].LoadUserData(new SpeBossUserData() { Level = resData.CurMonsterLevel, Rank = resData.CurMonsterRank });
                    bossInfoTeam[0].UpdateAllInfo();

                    GS2CSHandler.BlackBoard.WriteInfo("TowerBossInfo", bossInfoTeam);
                }
                else
                {
                    // The array is sized to the id count, so a normal floor with no ids stores an
                    // empty array and still casts the event.
                    BossInfo[] bossTeam = new BossInfo[resData.CurMonsterIDList.Count];
                    for (int i = 0; i < bossTeam.Length; ++i)
                    {
                        bossTeam[i] = HUSingleton<MonsterManager>.Instance.GetNewBossInstance(resData.CurMonsterIDList[i]);
                        // BossTeamUId gets the 0-based array index while SetPosId gets the 1-based
                        // slot, e.g. index 0 is position 1.
                        bossTeam[i].LoadUserData(new BossUserData() {
                            Level = resData.CurMonsterLevel,
                            Rank = resData.CurMonsterRank,
                            BossTeamUId = i,
                        });
                        bossTeam[i].SetPosId(i + 1);
                        bossTeam[i].UpdateAllInfo();
                    }
                    GS2CSHandler.BlackBoard.WriteInfo("TowerBossInfo", bossTeam);
                }

                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MsgLogicId.UITrainTowerConfirmPopupStartBattle, "Logic2UI");
            }
        }
        /// <summary>
        /// Handles a cleared floor. It converts and applies the normal rewards, and updates
        /// available frames when icons arrive. It applies and publishes any first-pass rewards,
        /// then opens the result popup.
        /// </summary>
        private static void EMsgToCsfromGsTowerFloorWin(ResTowerFloorWin resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                RepeatedField<CommonRewardData> rewardData = resData.GetRewards.RewardData;
                List<CommonReward> rewardDataList = new List<CommonReward>();
                for (int i = 0; i < rewardData.Count; i++)
                {
                    rewardDataList.Add(CommonRewardHelper.GsReward2CommonReward(rewardData[i], 1));
                }

                User.Me.UpdateGetRewardList(resData.GetRewards);


                // Frames are updated only when the icon list has entries.
                if (resData.CurIconList != null && resData.CurIconList.Count > 0)
                {
                    User.Me.UpdateAvailableFrames(resData.CurIconList);
                }

                // 首通奖励
                List<CommonReward> firstPassRewardList = new List<CommonReward>();
                // towerFirstPassReward is written only when the reply carries first-pass rewards;
                // otherwise this handler doesn't touch the key.
                if (resData.GetFirstPassRewards != null)
                {
                    RepeatedField<CommonRewardData> firstPassRewardsData = resData.GetFirstPassRewards.RewardData;
                    for (int i = 0; i < firstPassRewardsData.Count; i++)
                    {
                        firstPassRewardList.Add(CommonRewardHelper.GsReward2CommonReward(firstPassRewardsData[i], 1));
                    }
                    GS2CSHandler.BlackBoard.WriteInfo("towerFirstPassReward", firstPassRewardList);
                    User.Me.UpdateGetRewardList(resData.GetFirstPassRewards);
                }

                // 跳出胜利界面
                if (rewardDataList.Count > 0)
                {
                    // The popup opens only when the normal reward list has entries, so a win with
                    // only first-pass rewards opens nothing here. Level and exp are read after the
                    // reward updates above.
                    UITowerResultPopupData towerResultPopupData = new UITowerResultPopupData();
                    towerResultPopupData.isWin = true;
                    towerResultPopupData.userLevel = User.Me.Level;
                    towerResultPopupData.userExp = User.Me.Exp;
                    towerResultPopupData.rewardList = rewardDataList;
                    DQWindowManager.Instance.OpenWindow<UITowerResultPopup>(towerResultPopupData);
                }
            }
        }
        /// <summary>
        /// Builds the tower leaderboard popup from the server's records plus one line for the
        /// player, each with the same localized static text.
        /// </summary>
        private static void EMsgToCsfromGsGetTowerRank(ResTowerRank resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                RankingListPopupData rankingListPopupData = new RankingListPopupData();
                rankingListPopupData.RankType = RankingListType.试炼之塔;

                for (int i = 0; i < resData.RankRecordList.Count; i++)
                {
                    RankRecordData rankData = resData.RankRecordList[i];
                    CommonRankLineData commonRank = new CommonRankLineData();
                    commonRank.userPD = MMJsonHelper.Deserialize<PersonalDisplayData>(rankData.FighterData.HeadIconId);
                    commonRank.Power = rankData.FighterData.FightPower;
                    commonRank.Name = rankData.FighterData.Name;
                    commonRank.GuildName = rankData.FighterData.GuildName;
                    commonRank.Level = rankData.FighterData.Level;
                    commonRank.Score = rankData.FighterData.Score;
                    commonRank.Rank = rankData.Rank;
                    commonRank.UserID = rankData.FighterData.UserId;                
                    commonRank.StaticText = LocalizationHelper.FormatString("Local_CS_JG_35");

                    rankingListPopupData.RankDataList.Add(commonRank);
                }

                CommonRankLineData myCommonRank = new CommonRankLineData();
                // A null MyRank means the player is not ranked. That line is built from local
                // User.Me values with an empty guild name, score 0 and rank -1. In neither branch
                // is UserID set on the player's line.
                if (resData.MyRank == null)
                {
                    //未上榜
                    myCommonRank.userPD = User.Me.MyPDData;
                    myCommonRank.Power = User.Me.UserPower;
                    myCommonRank.Name = User.Me.UserName;
                    myCommonRank.GuildName = "";
                    myCommonRank.Level = User.Me.Level;
                    myCommonRank.Score = 0;
                    myCommonRank.Rank = -1;
                    myCommonRank.StaticText = LocalizationHelper.FormatString("Local_CS_JG_35"); ;

                    rankingListPopupData.MyRankLine = myCommonRank;
                }
                else
                {
                    myCommonRank.userPD = MMJsonHelper.Deserialize<PersonalDisplayData>(resData.MyRank.FighterData.HeadIconId);
                    myCommonRank.Power = resData.MyRank.FighterData.FightPower;
                    myCommonRank.Name = resData.MyRank.FighterData.Name;
                    myCommonRank.GuildName = resData.MyRank.FighterData.GuildName;
                    myCommonRank.Level = resData.MyRank.FighterData.Level;
                    myCommonRank.Score = resData.MyRank.FighterData.Score;
                    myCommonRank.Rank = resData.MyRank.Rank;                                      
                    myCommonRank.StaticText = LocalizationHelper.FormatString("Local_CS_JG_35");

                    rankingListPopupData.MyRankLine = myCommonRank;
                }

                DQWindowManager.Instance.OpenWindow<UIRankingListPopup>(rankingListPopupData);
            }
        }

        /// <summary>
        /// Opens another player's detail popup with their profile and team lineup.
        /// </summary>
        private static void EMsgToCsfromGsGetOtherUserDetail(ResGetArenaEnemyDetail resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {                
                FriendSimpleDetailPopupData setupData = new FriendSimpleDetailPopupData();
                setupData.Info = new FriendDetailPageInfo();

                setupData.Info.userPD = MMJsonHelper.Deserialize<PersonalDisplayData>(resData.EnemyData.HeadIconId);
                setupData.Info.TotalPower = resData.EnemyData.FightPower;
                setupData.Info.Level = resData.EnemyData.Level;
                setupData.Info.Name = resData.EnemyData.Name;
                setupData.Info.GuildName = resData.EnemyData.GuildName;
                setupData.Info.FriendUserID = resData.EnemyData.UserId;

                //练习需要队伍信息
                for (int i = 0; i < resData.HeroPosList.Count; i++)
                {
                    // TeamPosId is 1-based; out-of-range positions are skipped, and their slots
                    // keep their initial values.
                    int heroIndex = resData.HeroPosList[i].TeamPosId;
                    if (heroIndex < 1 || heroIndex > setupData.Info.HeroIDArray.Length || heroIndex > setupData.Info.HeroLevelArray.Length)
                        continue;
                    setupData.Info.HeroIDArray[heroIndex - 1] = resData.HeroPosList[i].HeroBaseID;
                    setupData.Info.HeroLevelArray[heroIndex - 1] = resData.HeroPosList[i].Level;
                }

                // allowExtraAction mirrors the blackboard flag SimpleDetailWindowStatus, which
                // reads as false when unset.
                if (GS2CSHandler.BlackBoard.GetInfo("SimpleDetailWindowStatus", false))
                {
                    setupData.allowExtraAction = true;
                }
                else
                {
                    setupData.allowExtraAction = false;
                }

                DQWindowManager.Instance.OpenWindow<UIFriendSimpleDetailPopup>(setupData);
            }
        }

        /// <summary>
        /// Builds the first-pass reward list. Each reward floor shows either the record holder for
        /// that floor or, when there is no record, the floor's rewards.
        /// </summary>
        private static void EMsgToCsfromGsGetTowerFirstRewardRank(ResTowerFirstPassRecords resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                // Records are keyed by FighterData.Score, and that key is matched against each
                // reward floor number. Two records with the same score make Dictionary.Add throw.
                var dic = new Dictionary<int, CommonRankLineData>();
                for (int i = 0; i < resData.RankRecordList.Count; i++)
                {
                    RankRecordData rankData = resData.RankRecordList[i];
                    var commonRank = new CommonRankLineData();
                    commonRank.userPD = MMJsonHelper.Deserialize<PersonalDisplayData>(rankData.FighterData.HeadIconId);
                    commonRank.Power = rankData.FighterData.FightPower;
                    commonRank.Name = rankData.FighterData.Name;
                    commonRank.GuildName = rankData.FighterData.GuildName;
                    commonRank.Level = rankData.FighterData.Level;
                    commonRank.Score = rankData.FighterData.Score;
                    commonRank.Rank = rankData.Rank;
                    commonRank.UserID = rankData.FighterData.UserId;

                    dic.Add(rankData.FighterData.Score, commonRank);
                }

                UITowerFirstRewardPopupData setupData = new UITowerFirstRewardPopupData();

                setupData.itemList = new List<UITowerFirstRewardItemData>();
                for (int i = 0; i < resData.Rewards.Count; i++)
                {
                    var floor = resData.Rewards[i];
                    var current = new UITowerFirstRewardItemData();
                    current.floorId = floor.Floor;
                    // Example: with a record only for score 10 and rewards for floors 10 and 20,
                    // floor 10 shows its rankData, while floor 20 is marked empty and lists its
                    // converted rewards.
                    current.isEmpty = !dic.ContainsKey(floor.Floor);
                    if (current.isEmpty)
                    {
                        current.rewardList = new List<CommonReward>();
                        for (int j = 0; j < floor.Rewards_.Count; j++)
                        {
                            current.rewardList.Add(CommonRewardHelper.GsReward2CommonReward(floor.Rewards_[j], 1));
                        }
                    }
                    else
                    {
                        current.rankData = dic[floor.Floor];
                    }
                    setupData.itemList.Add(current);
                }

                DQWindowManager.Instance.OpenWindow<UITowerFirstRewardPopup>(setupData);
            }
        }
    }
}
