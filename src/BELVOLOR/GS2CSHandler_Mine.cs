/*
 * Turns mine-feature replies from the game server into client state and UI actions. HandleMessage
 * takes a raw message id and payload, parses the payload with the protobuf parser that matches the
 * id, and passes the typed reply to the handler for that id. Each handler does nothing unless
 * GS2CSHandler.CheckSuccess accepts the reply status. On success it either opens a window with a
 * newly built data object, or writes values to the shared GS2CSHandler.BlackBoard and then casts a
 * UI event on the Logic2UI channel so listeners can read them. Some handlers also read blackboard
 * keys that must already hold values when the reply arrives, and the helpers at the end convert
 * server pit and log records into UI item data.
 */
using Gamelogic;
using MMLib;
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// Every member is static and the class holds no fields, so any state that lasts between
    /// replies lives in the blackboard, User.Me or the window manager.
    /// </summary>
    public class GS2CSHandler_Mine
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId.
        /// </summary>
        enum MSG2CS
        {
            /// <summary>
            /// Each member is an int cast of a Gamelogic.MsgId constant, so HandleMessage can cast
            /// it back to int, use it as a constant case label and compare it directly with the raw
            /// id it receives.
            /// </summary>
            EMsgToCsfromGsGetMinePageData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetMinePageData,
            EMsgToCsfromGsMineLevelUp = (int)Gamelogic.MsgId.EMsgToCsfromGsMinePitLevelUp,
            /// <summary>
            /// From here on, several local names differ from the source ids: this entry is the
            /// single-pit page reply, and its payload is parsed as ResGetAMinePitPage.
            /// </summary>
            EMsgToCsfromGsGetMineDetailData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAminePitPage,
            /// <summary>
            /// The list entry and the search entry come from two different server ids but both
            /// carry a ResMatchMineEnemyData payload; only the handler chosen differs.
            /// </summary>
            EMsgToCsfromGsGetMinerListData = (int)Gamelogic.MsgId.EMsgToCsfromGsMatchMineEnemyData,
            EMsgToCsfromGsGetMinerSearchData = (int)Gamelogic.MsgId.EMsgToCsfromGsFindAmineEnemyData,
            EMsgToCsfromGsGetMinerDetail = (int)Gamelogic.MsgId.EMsgToCsfromGsGetMineEnemyDetail,
            EMsgToCsfromGsGetMineSignData = (int)Gamelogic.MsgId.EMsgToCsfromGsMineSign,
            EMsgToCsfromGsGetMinerEventList = (int)Gamelogic.MsgId.EMsgToCsfromGsGetMineLogData,
            EMsgToCsfromGsLevyMiner = (int)Gamelogic.MsgId.EMsgToCsfromGsMineLevy,
            EMsgToCsfromGsInspireMiner = (int)Gamelogic.MsgId.EMsgToCsfromGsMineEncourage,
            EMsgToCsfromGsReleaseMiner = (int)Gamelogic.MsgId.EMsgToCsfromGsMineRelease,
            EMsgToCsfromGsGetMineProduct = (int)Gamelogic.MsgId.EMsgToCsfromGsGetMinePitProduct,
            /// <summary>
            /// The exit entry is the retire-result id, and its payload is parsed as ResMineRetire.
            /// </summary>
            EMsgToCsfromGsMineExit = (int)Gamelogic.MsgId.EMsgToCsfromGsGetMineRetireResult,
            EMsgToCsfromGsSelectMiner = (int)Gamelogic.MsgId.EMsgToCsfromGsSelectMineEnemyData,
            EMsgToCsfromGsGetMineBattleResult = (int)Gamelogic.MsgId.EMsgToCsfromGsUpdateMineBattleResult,
            EMsgToCsfromGsGetMineProductPre = (int)Gamelogic.MsgId.EMsgToCsfromGsPreMineRewardDetail,
            EMsgToCsfromGsGetMineEmployerDetail = (int)Gamelogic.MsgId.EMsgToCsfromGsGetMineMasterDetail,
            EMsgToCsfromGsGetMineReplayDetail = (int)Gamelogic.MsgId.EMsgToCsfromGsGetMineReplayDetail,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        enum CS2UIMessageID
        {
            /// <summary>
            /// Each value is cast to int and passed to MMMessageSystem.CastEvent together with the
            /// Logic2UI channel, so UI listeners subscribe by these CS_Logic2UI ids.
            /// </summary>
            MineLevelUp = (int)CS_Logic2UI.MsgId.GET_MINE_LEVE_UP,
            MineSearchResult = (int)CS_Logic2UI.MsgId.GET_MINER_SERACH_RESULT,
            MineAppSignResult = (int)CS_Logic2UI.MsgId.GET_MINE_SIGN,
            MineRetireResult = (int)CS_Logic2UI.MsgId.GET_MINE_BACK_TIME_REMAIN,
            MineLevyResult = (int)CS_Logic2UI.MsgId.GET_MINE_LEVY,
            MineInspireResult = (int)CS_Logic2UI.MsgId.GET_MINE_INSPIRE,
            MineResercteResult = (int)CS_Logic2UI.MsgId.GET_MINE_RELEASE,
            MineCollectResult = (int)CS_Logic2UI.MsgId.GET_MINE_PRODUCT_REWARD,
            MineBattleZInfoGeted = (int)CS_Logic2UI.MsgId.GET_MINE_BATTLE_ENEMY,
            /// <summary>
            /// The replay event reuses the arena replay-data id, so any listener for that id also
            /// fires for mine replays.
            /// </summary>
            OnReceiveReportInfo = (int)CS_Logic2UI.MsgId.GET_ARENA_REPLAY_DATA,
        }

        /// <summary>
        /// Event channel names.
        /// </summary>
        static class Master
        {
            /// <summary>
            /// Every CastEvent in this class passes this channel name, so changing it changes which
            /// subscribers hear the mine events.
            /// </summary>
            public const string Logic2UI = "Logic2UI";
        }

		/// <summary>
		/// Dispatches one server reply. Each case parses msgData with the protobuf parser for that
		/// reply type and hands the typed message to the handler of the same name. Ids that are not
		/// listed fall to the default case and are dropped without logging. A malformed payload
		/// makes ParseFrom throw before any handler runs.
		/// </summary>
		internal static void HandleMessage(int msgId, byte[] msgData)
		{
            switch (msgId)
            {
                case (int)MSG2CS.EMsgToCsfromGsGetMinePageData:
                    EMsgToCsfromGsGetMinePageData(ResGetMinePageData.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsMineLevelUp:
                    EMsgToCsfromGsMineLevelUp(ResMinePitLevelUp.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsGetMineDetailData:
                    EMsgToCsfromGsGetMineDetailData(ResGetAMinePitPage.Parser.ParseFrom(msgData));
                    break;
                // This case has the same payload type as the search case below, but its handler
                // opens the selection popup, while the search handler only writes the blackboard
                // and casts an event.
                case (int)MSG2CS.EMsgToCsfromGsGetMinerListData:
                    EMsgToCsfromGsGetMinerListData(ResMatchMineEnemyData.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsGetMinerSearchData:
                    EMsgToCsfromGsGetMinerSearchData(ResMatchMineEnemyData.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsGetMinerDetail:
                    EMsgToCsfromGsGetMinerDetail(ResGetMineEnemyDetail.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsGetMineSignData:
                    EMsgToCsfromGsGetMineSignData(ResMineSign.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsGetMinerEventList:
                    EMsgToCsfromGsGetMinerEventList(ResGetMineLogData.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsLevyMiner:
                    EMsgToCsfromGsLevyMiner(ResMineLevy.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsInspireMiner:
                    EMsgToCsfromGsInspireMiner(ResMineEncourage.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsReleaseMiner:
                    EMsgToCsfromGsReleaseMiner(ResMineRelease.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsGetMineProduct:
                    EMsgToCsfromGsGetMineProduct(ResGetMinePitProduct.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsMineExit:
                    EMsgToCsfromGsMineExit(ResMineRetire.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsSelectMiner:
                    EMsgToCsfromGsSelectMiner(ResSelectMineEnemyData.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsGetMineBattleResult:
                    EMsgToCsfromGsGetMineBattleResult(ResUpdateMineBattleResult.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsGetMineProductPre:
                    EMsgToCsfromGsGetMineProductPre(ResPreMineRewardDetail.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsGetMineEmployerDetail:
                    EMsgToCsfromGsGetMineEmployerDetail(ResGetMineMasterDetail.Parser.ParseFrom(msgData));
                    break;
                case (int)MSG2CS.EMsgToCsfromGsGetMineReplayDetail:
                    EMsgToCsfromGsGetMineReplayDetail(ResGetMineReplayDetail.Parser.ParseFrom(msgData));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Builds the main mine window. It pairs every mine that the client's MineManager knows
        /// with the server pit of the same id, derives the remaining levy, inspire and employ
        /// counts, works out the sign status, and opens UIMinerWindow with the result.
        /// </summary>
        static void EMsgToCsfromGsGetMinePageData(ResGetMinePageData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("收到矿藏页面数据");
                var uiWindowData = new UIMinerWindowData();
                // The work-time limit comes from the reply and is narrowed to int; per-mine
                // working times are narrowed the same way in the loop.
                uiWindowData.allWorkTime = (int)resData.WorkTimeLimit;

                var master = resData.MasterData;
                var masterMax = resData.MasterMaxData;
                // Each remaining count is the server maximum minus the used count in MasterData.
                // For example, a levy maximum of 5 with 2 used gives levyAllTimes 5 and levyRemain
                // 3. The detail handler uses the same arithmetic.
                MineUserTimesInfo mineUserTimesInfo = new MineUserTimesInfo
                {
                    levyAllTimes = masterMax.LevyTimes,
                    levyRemain = masterMax.LevyTimes - master.LevyTimes,
                    inspireAllTimes = masterMax.EncourageTimes,
                    inspireRemain = masterMax.EncourageTimes - master.EncourageTimes,
                    employAllTimes = masterMax.SlaveOtherTimes,
                    employRemain = masterMax.SlaveOtherTimes - master.SlaveOtherTimes,
                };

                var gsMines = resData.PitList;
                List<UIMineItemData> mines = new List<UIMineItemData>();
                // The loop walks the client's mine list, not the server's pit list. Every
                // configured mine therefore gets a row in client order, and a server pit whose id
                // matches no configured mine is not shown.
                var csMines = MMLib.HUSingleton<MineManager>.Instance.GetAllMine();
                for (int i = 0; i < csMines.Count; i++)
                {
                    // FindAPit returns null when the server sent no pit with this id; that null is
                    // how a mine without server data is detected.
                    MinePitRecord gsPit = FindAPit(gsMines, csMines[i].MineId);

                    UIMineItemData item = new UIMineItemData();
                    // Level and rate start at zero and are only overwritten when a server pit
                    // exists.
                    item.mineBaseInfo = new MineBaseInfo
                    {
                        mineId = csMines[i].MineId,
                        productPath = csMines[i].IconPath,
                        mineLevel = 0,
                        mineName = csMines[i].LocalName,
                        mineRatePercent = 0
                    };
                    // With no server pit, the row is marked MineStatus.Unlock with zero working
                    // time and no miner name.
                    if (gsPit == null)
                    {
                        item.mineStatus = MineStatus.Unlock;
                        item.workingTime = 0;
                    }
                    else
                    {
                        item.minerName = gsPit.SlaveName;
                        item.mineBaseInfo.mineLevel = gsPit.Level;
                        item.mineBaseInfo.mineRatePercent = gsPit.Income;
                        item.workingTime = (int)gsPit.WorkTime;
                        // An empty slave name means the pit has no miner and gives NotWorking; any
                        // non-empty name gives Working.
                        item.mineStatus = (item.minerName == "" ? MineStatus.NotWorking : MineStatus.Working);
                    }
                    mines.Add(item);
                }
                MMLogger.Log("剩余补签天数：" + resData.LeftMakeUpSign);
                MMLogger.Log("补签消耗钻石：" + resData.MakeUpDiamondAmount);
                // If not signed today, the status is SignStatus.未签到. If signed today with make-up
                // days left (for example, LeftMakeUpSign 2), it is SignStatus.未完成. If signed with
                // 0 left, it is SignStatus.已完成. EMsgToCsfromGsGetMineSignData applies the same
                // rule.
                if (resData.IsTodaySign)
                {
                    uiWindowData.signStatus = resData.LeftMakeUpSign > 0 ? SignStatus.未完成 : SignStatus.已完成;
                }
                else
                {
                    uiWindowData.signStatus = SignStatus.未签到;
                }
                uiWindowData.mineUserInfo = mineUserTimesInfo;
                uiWindowData.mineListData = mines;
                uiWindowData.backTimeRemain = (int)resData.LeftRetireOverSec;
                uiWindowData.compSignCost = resData.MakeUpDiamondAmount;
                // A positive MasterUserId becomes its decimal text (4021 gives "4021"). Zero or a
                // negative value gives an empty string, so an empty employerUserId stands for no
                // employer id.
                uiWindowData.employerUserId = resData.MasterUserId > 0 ? resData.MasterUserId.ToString() : string.Empty;
                MMLogger.Log("隐退状态  " + resData.IsRetire + "剩余时间  " + resData.LeftRetireOverSec);
                // The mine counts as open only when IsRetire is exactly 0; any other value closes
                // it, and LeftRetireOverSec carries the time left.
                uiWindowData.mineIsOpen = resData.IsRetire == 0;
                DQWindowManager.Instance.OpenWindow<UIMinerWindow>(uiWindowData);
            }
        }


        /// <summary>
        /// Handles a pit level-up. It applies the goods cost to the local user, stores the
        /// converted pit under "LevelUpMineItem", closes the unlock popup and casts MineLevelUp.
        /// The blackboard write comes before the cast so that listeners reading the key on the
        /// event see the new pit.
        /// </summary>
        static void EMsgToCsfromGsMineLevelUp(ResMinePitLevelUp resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("升级页面数据接收");
                // The goods cost is applied to the local user before any UI change, so windows
                // refreshed by the event see the new balance.
                User.Me.UpdateGoodData(resData.CostGood);
                // GsPit2CsMineItem returns null when MineManager has no mine for the pit id; in
                // that case null is stored under this key.
                GS2CSHandler.BlackBoard.WriteInfo("LevelUpMineItem", GsPit2CsMineItem(resData.PitData));
                DQWindowManager.Instance.CloseWindow<UIMineUnlockPopup>();
                MMMessageSystem.Instance.CastEvent((int)CS2UIMessageID.MineLevelUp, Master.Logic2UI);
                
            }
        }

        /// <summary>
        /// Opens the single-pit detail popup. It combines the pit, the player's remaining action
        /// counts and, when one is present, the miner working in the pit.
        /// </summary>
        static void EMsgToCsfromGsGetMineDetailData(ResGetAMinePitPage resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("单个矿洞数据");
                UIMineDetailPopupData popupData = new UIMineDetailPopupData();
                popupData.inspireCost = resData.EncourageDiamondCost;
                var gsData = resData.PitData;
                popupData.isSlaveLeft = gsData.IsSlaveLeft;
                MMLogger.Log("？？ 矿工是否逃脱" + gsData.IsSlaveLeft.ToString());
                // The mine name and icon come from the client's MineManager entry for the pit id,
                // while the level comes from the server.
                var sandy = MMLib.HUSingleton<MineManager>.Instance.GetMineById(gsData.PitId);
                popupData.mineBaseInfo = new MineBaseInfo
                {
                    mineName = sandy.LocalName,
                    mineId = gsData.PitId,
                    productPath = sandy.IconPath,
                    mineLevel = gsData.Level
                };
                var max = resData.MasterMaxData;
                var master = resData.MasterData;
                popupData.mineUserTimesInfo = new MineUserTimesInfo
                {
                    levyAllTimes = max.LevyTimes,
                    levyRemain = max.LevyTimes - master.LevyTimes,
                    inspireAllTimes = max.EncourageTimes,
                    inspireRemain = max.EncourageTimes - master.EncourageTimes,
                    employAllTimes = max.SlaveOtherTimes,
                    employRemain = max.SlaveOtherTimes - master.SlaveOtherTimes,
                };
                // An unset SlaveData message reads as null in the generated protobuf class, which
                // is how a pit without a miner is detected. The popup then gets a null minerInfo
                // and no per-miner remaining counts.
                if (resData.SlaveData == null) 
                {
                    popupData.minerInfo = null;
                }
                else
                {
                    var slaveInfo = resData.SlaveData.SlaveInfo;
                    // The miner's display data arrives as JSON text in UserIconId and is
                    // deserialized into PersonalDisplayData here.
                    popupData.minerInfo = new MineUserSimpleInfo
                    {
                        Name = slaveInfo.UserName,
                        GuildName = slaveInfo.GuildName,
                        UserID = slaveInfo.UserId,
                        Level = slaveInfo.Level,
                        userPD = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(slaveInfo.UserIconId)
                    };
                    // These are the counts left against this particular miner. They are separate
                    // from the player's own totals in mineUserTimesInfo.
                    popupData.minerInspiredRemian = resData.SlaveData.EncourageLeftTimes;
                    popupData.minerLevyRemain = resData.SlaveData.LevyLeftTimes;

                }
                DQWindowManager.Instance.OpenWindow<UIMineDetailPopup>(popupData);
            }
        }

        /// <summary>
        /// Builds the list of candidate miners from FighterDataList in server order and opens
        /// UISelectMinerPopup with it; an empty list still opens the popup.
        /// </summary>
        static void EMsgToCsfromGsGetMinerListData(ResMatchMineEnemyData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("雇佣列表数据");
                var uiMinerList = new UISelectMinerPopupData();
                uiMinerList.minerList = new List<UIMinerItemData>();
                MMLogger.Log("下发的个数  resData.FighterDataList.Count   "+ resData.FighterDataList.Count);
                for (int i = 0; i < resData.FighterDataList.Count; i++)
                {
                    var gsMinerData = resData.FighterDataList[i];
                    MMLogger.Log("雇佣者Id" + gsMinerData.MasterId);
                    MMLogger.Log("雇佣者名字" + gsMinerData.MasterName);

                    var item = new UIMinerItemData();
                    item.userPD = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(gsMinerData.SlaveInfo.HeadIconId);
                    item.UserID = gsMinerData.SlaveInfo.UserId;
                    item.Name = gsMinerData.SlaveInfo.Name;
                    item.Level = gsMinerData.SlaveInfo.Level;
                    item.power = gsMinerData.SlaveInfo.FightPower;
                    item.employerName = gsMinerData.MasterName;
                    item.emplyerUserId = gsMinerData.MasterId;
                    item.employerPower = (int)gsMinerData.MasterPower;
                    // A candidate counts as employed when the server gives it a non-empty master
                    // name. The master's id and power are copied either way, and power is narrowed
                    // to int.
                    item.isEmployed = gsMinerData.MasterName != "";
                    uiMinerList.minerList.Add(item);
                }
                // The employ count and mine id are not in the reply. They are read from the
                // blackboard keys EmployTimesRemain and EmployMineId, so whatever requests this
                // list must store them before the reply is handled, or the popup will target the
                // wrong mine.
                uiMinerList.employTimesRemian = GS2CSHandler.BlackBoard.GetInt("EmployTimesRemain");
                uiMinerList.mineId = GS2CSHandler.BlackBoard.GetInt("EmployMineId");
                DQWindowManager.Instance.OpenWindow<UISelectMinerPopup>(uiMinerList);
            }
        }

        /// <summary>
        /// Builds the same candidate list as EMsgToCsfromGsGetMinerListData. Instead of opening a
        /// window, it stores the list under "MinerSerachResult" and casts MineSearchResult, so the
        /// result reaches listeners through the event rather than through a new window.
        /// </summary>
        static void EMsgToCsfromGsGetMinerSearchData(ResMatchMineEnemyData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("雇佣列表搜索数据");
                var uiMinerList = new UISelectMinerPopupData();
                uiMinerList.minerList = new List<UIMinerItemData>();
                MMLogger.Log("下发的个数  resData.FighterDataList.Count   " + resData.FighterDataList.Count);
                for (int i = 0; i < resData.FighterDataList.Count; i++)
                {
                    var gsMinerData = resData.FighterDataList[i];
                    var item = new UIMinerItemData();
                    item.userPD = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(gsMinerData.SlaveInfo.HeadIconId);
                    item.UserID = gsMinerData.SlaveInfo.UserId;
                    item.Name = gsMinerData.SlaveInfo.Name;
                    item.Level = gsMinerData.SlaveInfo.Level;
                    item.power = gsMinerData.SlaveInfo.FightPower;
                    item.employerName = gsMinerData.MasterName;
                    item.emplyerUserId = gsMinerData.MasterId;
                    item.employerPower = (int)gsMinerData.MasterPower;
                    item.isEmployed = gsMinerData.MasterName != "";
                    uiMinerList.minerList.Add(item);
                }
                uiMinerList.employTimesRemian = GS2CSHandler.BlackBoard.GetInt("EmployTimesRemain");
                uiMinerList.mineId = GS2CSHandler.BlackBoard.GetInt("EmployMineId");
                // The write must come before the cast, because listeners of MineSearchResult read
                // this key when the event fires.
                GS2CSHandler.BlackBoard.WriteInfo("MinerSerachResult", uiMinerList);
                MMMessageSystem.Instance.CastEvent((int)CS2UIMessageID.MineSearchResult, Master.Logic2UI);
            }
        }

        /// <summary>
        /// Opens UIMinerDetailPopup with an opponent's profile and team layout.
        /// </summary>
        static void EMsgToCsfromGsGetMinerDetail(ResGetMineEnemyDetail resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("收到详情？？？？");
                var detailData = new UIMinerDetailPopupData();
                var gsInfo = resData.EnemyData;
                detailData.employerInfo = new MineUserSimpleInfo
                {
                    userPD = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(gsInfo.HeadIconId),
                    Name = gsInfo.Name,
                    Level = gsInfo.Level,
                    GuildName = gsInfo.GuildName,
                    TotalPower = gsInfo.FightPower,
                    UserID = gsInfo.UserId
                };
                // TeamPosId is treated as 1-based: position 1 fills index 0 of HeroIDArray and
                // HeroLevelArray, and position 3 fills index 2. Positions must lie from 1 to the
                // array length. Slots with no matching position keep whatever MineUserSimpleInfo
                // initialised them to.
                for (int i = 0; i < resData.HeroPosList.Count; i++)
                {
                    int pos = resData.HeroPosList[i].TeamPosId;
                    detailData.employerInfo.HeroIDArray[pos-1] = resData.HeroPosList[i].HeroBaseID;
                    detailData.employerInfo.HeroLevelArray[pos-1] = resData.HeroPosList[i].Level;
                }
                DQWindowManager.Instance.OpenWindow<UIMinerDetailPopup>(detailData);
            }
        }

        /// <summary>
        /// Handles a sign or make-up sign reply. It credits the reward and shows it in a reward
        /// popup, then stores the new sign status and make-up cost on the blackboard and casts
        /// MineAppSignResult.
        /// </summary>
        static void EMsgToCsfromGsGetMineSignData(ResMineSign resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                // The reward is credited to User.Me before the popup opens, and only the single
                // RewardData entry of the reply is displayed.
                User.Me.UpdateGetReward(resData.Reward);
                List<CommonReward> rewards = new List<CommonReward>();
                rewards.Add(CommonRewardHelper.GsReward2CommonReward(resData.Reward.RewardData,1));
                UIUtil.ShowRewardPopup(rewards);

                // The status starts as SignStatus.未签到 and is only replaced when IsTodaySign is
                // set, following the same rule as the page-data handler.
                SignStatus uiStatus = SignStatus.未签到;
                MMLogger.Log("剩余补签天数：" + resData.LeftMakeUpSign);
                MMLogger.Log("补签消耗钻石：" + resData.MakeUpDiamondAmount);
                if (resData.IsTodaySign)
                {
                    uiStatus = resData.LeftMakeUpSign > 0 ? SignStatus.未完成 : SignStatus.已完成;
                }
                GS2CSHandler.BlackBoard.WriteInfo("MineSignStatus", uiStatus);
                // The make-up diamond cost is stored alongside the status, so listeners receive
                // both from one event.
                GS2CSHandler.BlackBoard.WriteInt("MineCompSignCost", resData.MakeUpDiamondAmount);
                MMMessageSystem.Instance.CastEvent((int)CS2UIMessageID.MineAppSignResult, Master.Logic2UI);
            }
        }

        /// <summary>
        /// Converts every log record, in order, through GsLog2EventItemData and opens
        /// UIEventListPopup; an empty log list opens the popup with an empty list.
        /// </summary>
        static void EMsgToCsfromGsGetMinerEventList(ResGetMineLogData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("事件长度" + resData.LogList.Count);
                UIEventListPopupData popupData = new UIEventListPopupData();
                popupData.eventList = new List<UIEventItemData>();
                for (int i = 0; i < resData.LogList.Count; i++)
                {
                    popupData.eventList.Add(GsLog2EventItemData(resData.LogList[i]));
                }
                DQWindowManager.Instance.OpenWindow<UIEventListPopup>(popupData);
            }
        }

        /// <summary>
        /// Handles a levy. It credits all rewards to the user and shows every reward entry in one
        /// popup. It then stores the player's remaining levy count and the levied miner's remaining
        /// count, and casts MineLevyResult.
        /// </summary>
        static void EMsgToCsfromGsLevyMiner(ResMineLevy resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("征收返回");
                // The whole reward list is credited in one call, while the loop below converts
                // each RewardData entry separately for display.
                User.Me.UpdateGetRewardList(resData.Rewards);
                List<CommonReward> rewards = new List<CommonReward>();
                for (int i = 0; i < resData.Rewards.RewardData.Count; i++)
                {
                    rewards.Add(CommonRewardHelper.GsReward2CommonReward(resData.Rewards.RewardData[i], 1));
                }
                
                UIUtil.ShowRewardPopup(rewards);
                GS2CSHandler.BlackBoard.WriteInt("LevyTimeRemain", resData.SelfLevyLeftTimes);
                GS2CSHandler.BlackBoard.WriteInt("MinerLevyRemain", resData.SlaveData.LevyLeftTimes);
                MMMessageSystem.Instance.CastEvent((int)CS2UIMessageID.MineLevyResult, Master.Logic2UI);

            }
        }

        /// <summary>
        /// Handles an inspire. It passes the reply's Diamond value to User.Me.UpdateDiamond, stores
        /// the remaining inspire counts for the player and the miner, and casts MineInspireResult.
        /// </summary>
        static void EMsgToCsfromGsInspireMiner(ResMineEncourage resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("激励返回");
                User.Me.UpdateDiamond(resData.Diamond);
                GS2CSHandler.BlackBoard.WriteInt("InspireTimeRemain", resData.SelfEncourageTimes);
                GS2CSHandler.BlackBoard.WriteInt("MinerInspireRemain", resData.SlaveData.EncourageLeftTimes);
                MMMessageSystem.Instance.CastEvent((int)CS2UIMessageID.MineInspireResult, Master.Logic2UI);
                
            }
        }

        /// <summary>
        /// Handles releasing a miner. It stores the pit id, the new production speed under
        /// MineProductRate and whether the slave had already left, then casts MineResercteResult.
        /// Nothing on the user is updated here.
        /// </summary>
        static void EMsgToCsfromGsReleaseMiner(ResMineRelease resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("释放返回");
                GS2CSHandler.BlackBoard.WriteInt("ReleaseMineId", resData.PitId);
                GS2CSHandler.BlackBoard.WriteInt("MineProductRate", resData.Speed);
                GS2CSHandler.BlackBoard.WriteInfo("ReleaseSlaveLeftStatus", resData.IsSlaveLeft);
                MMMessageSystem.Instance.CastEvent((int)CS2UIMessageID.MineResercteResult, Master.Logic2UI);

            }
        }

        /// <summary>
        /// Opens the reward-preview popup before collection. The mine id is not in the reply; it is
        /// read from GetProductMineId on the blackboard, and the popup shows exactly one reward
        /// entry.
        /// </summary>
        static void EMsgToCsfromGsGetMineProductPre(ResPreMineRewardDetail resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                UIMineGetProductPopupData uiData = new UIMineGetProductPopupData();
                uiData.mineID = GS2CSHandler.BlackBoard.GetInt("GetProductMineId");
                uiData.rewardList = new List<CommonReward>();
                uiData.rewardList.Add(CommonRewardHelper.GsReward2CommonReward(resData.Reward,1));
                uiData.isSlaveLeft = resData.IsSlaveLeft;
                MMLogger.Log("收益预览 是否逃脱 "+ resData.IsSlaveLeft);
                DQWindowManager.Instance.OpenWindow<UIMineGetProductPopup>(uiData);
            }
        }

        /// <summary>
        /// Handles collecting a pit's product. It credits and shows the reward, closes the preview
        /// popup, then stores the pit id and the slave-left flag and casts MineCollectResult.
        /// </summary>
        static void EMsgToCsfromGsGetMineProduct(ResGetMinePitProduct resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGetReward(resData.Reward);
                List<CommonReward> rewards = new List<CommonReward>();
                rewards.Add(CommonRewardHelper.GsReward2CommonReward(resData.Reward.RewardData,1));
                UIUtil.ShowRewardPopup(rewards);
                // The preview popup is closed only after a successful collection; if the status
                // check fails, it stays open.
                DQWindowManager.Instance.CloseWindow<UIMineGetProductPopup>();

                GS2CSHandler.BlackBoard.WriteInt("GetProductDataMineId", resData.PitData.PitId);
                GS2CSHandler.BlackBoard.WriteInfo("GetProductDataMineSlaveLeftStatus", resData.PitData.IsSlaveLeft);
                MMMessageSystem.Instance.CastEvent((int)CS2UIMessageID.MineCollectResult, Master.Logic2UI);

            }
        }

        /// <summary>
        /// Handles the retire or return reply. The remaining retire time is always stored, but the
        /// full mine list is rebuilt and stored under MineReturnMineListData only when that time is
        /// zero or below. The event is cast in both cases, so a listener should check
        /// MineBackTimeRemain before relying on the list key.
        /// </summary>
        static void EMsgToCsfromGsMineExit(ResMineRetire resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                GS2CSHandler.BlackBoard.WriteInt("MineBackTimeRemain", (int)resData.RetireOverLeftSec);
                // For example, 120 seconds left skips the rebuild, while 0 or a negative value
                // rebuilds the list.
                if((int)resData.RetireOverLeftSec<=0)
                {
                    var gsMines = resData.PitList;
                    List<UIMineItemData> mines = new List<UIMineItemData>();
                    var csMines = MMLib.HUSingleton<MineManager>.Instance.GetAllMine();
                    // This uses the same pairing of client mines with server pits as the page-data
                    // handler: missing pits become Unlock rows, pits with an empty slave name
                    // become NotWorking, and the rest become Working. A change to one copy needs
                    // the same change in the other.
                    for (int i = 0; i < csMines.Count; i++)
                    {
                        MinePitRecord gsPit = FindAPit(gsMines, csMines[i].MineId);

                        UIMineItemData item = new UIMineItemData();
                        item.mineBaseInfo = new MineBaseInfo
                        {
                            mineId = csMines[i].MineId,
                            productPath = csMines[i].IconPath,
                            mineLevel = 0,
                            mineName = csMines[i].LocalName,
                            mineRatePercent = 0
                        };
                        if (gsPit == null)
                        {
                            item.mineStatus = MineStatus.Unlock;
                            item.workingTime = 0;
                        }
                        else
                        {
                            item.minerName = gsPit.SlaveName;
                            item.mineBaseInfo.mineLevel = gsPit.Level;
                            item.mineBaseInfo.mineRatePercent = gsPit.Income;
                            item.workingTime = (int)gsPit.WorkTime;
                            item.mineStatus = (item.minerName == "" ? MineStatus.NotWorking : MineStatus.Working);
                        }
                        mines.Add(item);
                    }
                    GS2CSHandler.BlackBoard.WriteInfo("MineReturnMineListData", mines);
                }
                MMMessageSystem.Instance.CastEvent((int)CS2UIMessageID.MineRetireResult, Master.Logic2UI);
            }
        }

        /// <summary>
        /// Stores everything the mine battle needs on the blackboard: battle type, random seed,
        /// both hero sets and both pets. It then casts MineBattleZInfoGeted so listeners can set up
        /// the battle from those keys.
        /// </summary>
        static void EMsgToCsfromGsSelectMiner(ResSelectMineEnemyData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("获取战斗所需数据返回");
                GS2CSHandler.BlackBoard.WriteInt("currentMineBattleType", resData.BattleType);
                GS2CSHandler.BlackBoard.WriteInfo("MineRandomSeed", resData.RandSeed);
                // The arrays are sized to the hero lists, so an empty list yields a zero-length
                // array rather than null.
                ReplayActorInfo[] attackList = new ReplayActorInfo[resData.EnemyHeroList.Count];
                ReplayActorInfo[] defenceList = new ReplayActorInfo[resData.MyHeroList.Count];
                for (int i = 0; i < resData.EnemyHeroList.Count; i++)
                {
                    attackList[i] = new ReplayActorInfo();
                    // Enemy heroes go to the attack side under the fixed owner id "MineOpponent",
                    // and the player's heroes go to the defence side under User.Me.UserId. The
                    // same two ids label the pets below, which keeps each pet with its team.
                    attackList[i].LoadReplayData(resData.EnemyHeroList[i], "MineOpponent", resData.EnemyTechList, null);
                }
                for (int i = 0; i < resData.MyHeroList.Count; i++)
                {
                    defenceList[i] = new ReplayActorInfo();
                    defenceList[i].LoadReplayData(resData.MyHeroList[i], User.Me.UserId, resData.MyTechList, null);
                }
                PetInfo pet1 = GS2CSHandler.BuildPet(resData.MyPet, User.Me.UserId);
                GS2CSHandler.BlackBoard.WriteInfo("MineMyPet", pet1);
                PetInfo pet2 = GS2CSHandler.BuildPet(resData.EnemyPet, "MineOpponent");
                GS2CSHandler.BlackBoard.WriteInfo("MineOppoPets", pet2);
                // All keys are written before the cast below, so listeners see a complete set.
                GS2CSHandler.BlackBoard.WriteInfo("MineOppoHeroes", attackList);
                GS2CSHandler.BlackBoard.WriteInfo("MineMyHeroes", defenceList);
                MMLib.MMMessageSystem.Instance.CastEvent((int)CS2UIMessageID.MineBattleZInfoGeted, Master.Logic2UI);
            }
        }

        /// <summary>
        /// Opens the battle result popup with the win flag, battle type, income change, and both
        /// players' names and icons.
        /// </summary>
        static void EMsgToCsfromGsGetMineBattleResult(ResUpdateMineBattleResult resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                UIMineBattleResultPopupData uiData = new UIMineBattleResultPopupData();
                uiData.isWin = resData.IsWin;
                // The raw battle type is cast to MineBattleType, both for the popup and for the
                // switch below.
                uiData.battleType = (MineBattleType)resData.BattleType;
                uiData.addRate = resData.Income;
                uiData.myData = new UIArenaReaultUserData();
                uiData.myData.userName = resData.MyName;
                uiData.myData.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.MyHeadIcon);
                uiData.enemyData = new UIArenaReaultUserData();
                uiData.enemyData.userName = resData.EnemyName;
                uiData.enemyData.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.EnemyHeadIcon);
                // The miner name is filled only on a win. For MineBattleType.雇佣 it is the employed
                // miner's name from MineSlaveRecord, and for MineBattleType.反抗 it is the enemy's
                // name. For other types, or on a loss, it stays unset.
                if (resData.IsWin)
                {
                    switch ((MineBattleType)resData.BattleType)
                    {
                        case MineBattleType.雇佣:
                            uiData.minerName = resData.MineSlaveRecord.SlaveInfo.UserName;
                            break;
                        case MineBattleType.反抗:
                            uiData.minerName = resData.EnemyName;
                            break;
                        default:
                            break;
                    }
                }
                DQWindowManager.Instance.OpenWindow<UIMineBattleResultPopup>(uiData);
            }
        }

        /// <summary>
        /// Builds the same profile and 1-based team placement as EMsgToCsfromGsGetMinerDetail, adds
        /// the resist counts, and shows the result in UIEmployerDetailPopup instead.
        /// </summary>
        static void EMsgToCsfromGsGetMineEmployerDetail(ResGetMineMasterDetail resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("收到详情？？？？");
                var detailData = new UIMinerDetailPopupData();
                var gsInfo = resData.EnemyData;
                detailData.employerInfo = new MineUserSimpleInfo
                {
                    userPD = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(gsInfo.HeadIconId),
                    Name = gsInfo.Name,
                    Level = gsInfo.Level,
                    GuildName = gsInfo.GuildName,
                    TotalPower = gsInfo.FightPower,
                    UserID = gsInfo.UserId
                };
                for (int i = 0; i < resData.HeroPosList.Count; i++)
                {
                    int pos = resData.HeroPosList[i].TeamPosId;
                    detailData.employerInfo.HeroIDArray[pos - 1] = resData.HeroPosList[i].HeroBaseID;
                    detailData.employerInfo.HeroLevelArray[pos - 1] = resData.HeroPosList[i].Level;
                }
                // The three resist counts are copied as sent; no remaining value is derived here,
                // unlike the levy and inspire counts elsewhere.
                detailData.timesRemain = resData.ResistTimes;
                detailData.baseTimes = resData.ResistMaxTimes;
                detailData.purchaseTimes = resData.ResistBuyTimes;
                MMLogger.Log(" resData.ResistTimes " + resData.ResistTimes );
                MMLogger.Log(" resData.ResistMaxTimes " + resData.ResistMaxTimes);
                MMLogger.Log(" resData.ResistBuyTimes " + resData.ResistBuyTimes);


                DQWindowManager.Instance.OpenWindow<UIEmployerDetailPopup>(detailData);
            }
        }

        /// <summary>
        /// Rebuilds a replay object from the reply's replay data and attaches a pet for each side.
        /// It stores the replay under ArenaReplayData, writes 9 under ReplayMode, and casts
        /// OnReceiveReportInfo.
        /// </summary>
        static void EMsgToCsfromGsGetMineReplayDetail(ResGetMineReplayDetail resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("开始回放记录？？？？");
                var arenReplay = resData.ReplayData;
                // The replay is built from the A and B sides in the reply's order: hero lists,
                // tech lists, user ids, then names.
                ArenaReplay replayData = new ArenaReplay(arenReplay.ReplayId, arenReplay.RandSeed, arenReplay.RoomID,
                    arenReplay.AheroInfoList, arenReplay.BheroInfoList,
                    arenReplay.ATechList, arenReplay.BTechList,
                    arenReplay.AUserId, arenReplay.BUserId,
                    arenReplay.AUserName, arenReplay.BUserName);
                // Each pet is built with the same user id as its team, A with AUserId and B with
                // BUserId.
                replayData.TeamAPet = GS2CSHandler.BuildPet(arenReplay.APet, arenReplay.AUserId);
                replayData.TeamBPet = GS2CSHandler.BuildPet(arenReplay.BPet, arenReplay.BUserId);
                GS2CSHandler.BlackBoard.WriteInfo("ArenaReplayData", replayData);
                // The mode is written before the cast, so the listener finds mode and data
                // together.
                GS2CSHandler.BlackBoard.WriteInt("ReplayMode", 9);
                MMLib.MMMessageSystem.Instance.CastEvent((int)CS2UIMessageID.OnReceiveReportInfo, Master.Logic2UI);
            }
        }

        /// <summary>
        /// Server用到的工具函数
        /// </summary>
        static MinePitRecord FindAPit(Google.Protobuf.Collections.RepeatedField<MinePitRecord> pitList,int id)
        {
            // A linear scan that returns the first pit whose PitId equals id, or null when none
            // matches; if ids repeat, only the first is used. It is called once per configured
            // mine, so the cost grows with the product of the two list sizes.
            for (int i = 0; i < pitList.Count; i++)
            {
                if(pitList[i].PitId == id)
                {
                    return pitList[i];
                }
            }
            return null;
        }

        static UIMineItemData GsPit2CsMineItem(MinePitRecord gsData)
        {
            // Converts one server pit into a UI row using the client's mine name and icon, and
            // returns null with a log line when MineManager has no mine for the id. Status follows
            // the same empty-name rule as the page-data list, but workingTime is not set here.
            var sandy = MMLib.HUSingleton<MineManager>.Instance.GetMineById(gsData.PitId);
            if(sandy!=null) 
            { 
                return new UIMineItemData
                {
                mineBaseInfo = new MineBaseInfo
                {
                    mineId = gsData.PitId,
                    mineLevel = gsData.Level,
                    mineRatePercent = gsData.Income,
                    productPath = sandy.IconPath,
                    mineName = sandy.LocalName
                },
                minerName = gsData.SlaveName,
                mineStatus = gsData.SlaveName == "" ? MineStatus.NotWorking : MineStatus.Working
                };
            }
            else
            {
                MMLogger.Log("未找到矿洞数据 id" + gsData.PitId);
                return null;
            }
        }

        static UIEventItemData GsLog2EventItemData(ResGetMineLogData.Types.LogRecord record)
        {
            // Converts one log record into a list row with its description and time. MineEventType
            // picks both the localization tag and the record fields that fill it; recordId stays 0
            // except for battle events.
            UIEventItemData item = new UIEventItemData();
            item.recordId = 0;
            // The tag is fetched before the switch, and each case supplies a different number of
            // format arguments, so the placeholders in a tag must match its case.
            string strTag = MMLib.HUSingleton<MineManager>.Instance.GetMineEventTag( (MineEventType)record.OperateType );

            switch ((MineEventType)record.OperateType)
            {
                // These events take only the acting player's name.
                case MineEventType.激励:
                case MineEventType.释放:
                case MineEventType.被释放:
                case MineEventType.雇工隐退:
                case MineEventType.雇主隐退:
                    item.des = MMLib.LocalizationHelper.FormatString( strTag , record.OperateName);
                    break;
                // These events take no arguments, and the tag is formatted as it is.
                case MineEventType.隐退:
                case MineEventType.回归:
                case MineEventType.矿洞矿工自动被释放:
                case MineEventType.矿洞自身自动释放:
                    item.des = MMLib.LocalizationHelper.FormatString(strTag);
                    break;
                case MineEventType.征收:
                case MineEventType.被征收:
                case MineEventType.被激励:
                    // Rewards are joined as count, then name, then a trailing space for each
                    // entry. Counts 50 and 2 with names N and M give "50N 2M ", and an empty
                    // reward list gives an empty string.
                    string reward = "";
                    for (int i = 0; i < record.RewardList.Count; i++)
                    {
                        string rewardName = CommonRewardHelper.GetGsGoodDataName(record.RewardList[i]);
                        reward += record.RewardList[i].Num + rewardName + " ";
                    }
                    item.des = MMLib.LocalizationHelper.FormatString(strTag, record.OperateName,reward);
                    break;
                case MineEventType.反抗:
                case MineEventType.雇佣:
                case MineEventType.雇工反抗:
                case MineEventType.被雇佣:
                    // A Param1 of 1 picks one outcome text, and any other value picks the other.
                    // Param2 is kept as recordId, for these battle events only.
                    string str = record.Param1 == 1?
                        MMLib.LocalizationHelper.FormatString("Local_CS_ZYY_224")://成功
                        MMLib.LocalizationHelper.FormatString("Local_CS_ZYY_225");//失败
                    item.des = MMLib.LocalizationHelper.FormatString(strTag,record.OperateName, str);
                    item.recordId = record.Param2;
                    break;
                case MineEventType.签到:
                case MineEventType.补签:
                    string reward1 = "";
                    for (int i = 0; i < record.RewardList.Count; i++)
                    {
                        string rewardName = CommonRewardHelper.GetGsGoodDataName(record.RewardList[i]);
                        reward1 += record.RewardList[i].Num + rewardName + " ";
                    }
                    item.des = MMLib.LocalizationHelper.FormatString(strTag, reward1);
                    break;
                case MineEventType.收益:
                    string reward2 = "";
                    for (int i = 0; i < record.RewardList.Count; i++)
                    {
                        string rewardName = CommonRewardHelper.GetGsGoodDataName(record.RewardList[i]);
                        reward2 += record.RewardList[i].Num + rewardName + " ";
                    }
                    // For income events, Param1 holds a time; it is formatted with
                    // GetActivityHourTimeFormat and passed before the reward string.
                    string time = UIUtil.GetActivityHourTimeFormat( record.Param1);
                    item.des = MMLib.LocalizationHelper.FormatString(strTag, time,reward2);
                    break;
                case MineEventType.矿洞升级:
                    //第二个参数为矿洞等级
                    string mine = HUSingleton<MineManager>.Instance.GetMineById(record.Param2).LocalName;
                    // Param2 is looked up as the mine id to get the mine's name, and Param1 is
                    // passed as the second format argument.
                    item.des = MMLib.LocalizationHelper.FormatString(strTag, mine, record.Param1);
                    break;
                // Unlisted event types leave des unassigned but still get a time.
                default:
                    break;
            }
            MMLogger.Log("type  " + (MineEventType)record.OperateType+ "奖励长度 " + record.RewardList.Count);
            // The time is copied for every event type, including the default case.
            item.time = record.Time;
            return item;
        }
    }
}
