/*
 * Handles game-server responses for login, stage challenges and clears, user name and icon
 * changes, hero fragment conversion and breakdown, team positions, the shops and the mailbox. Each
 * handler first passes the response's ReqStatus to CheckSuccess and stops when it fails, except
 * login, which also tears down the connection. On success a handler updates the User.Me model,
 * writes results under string keys on the BlackBoard store, and then either opens a window through
 * DQWindowManager or casts a numbered event on the "Logic2UI" channel so that an already open UI
 * can read the new BlackBoard values. The shop and mailbox handlers choose between these two by
 * checking whether their window is already open: an open window is refreshed through the
 * BlackBoard and an event, a closed one is opened with the data passed in.
 */
namespace BELVOLOR
{
    using Gamelogic;
    using Login;
    using MMLib;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using UnityEngine.SceneManagement;

    public partial class GS2CSHandler
    {
        private static void EMsgToCsfromGsLogin(ResLogin loginData)
        {
            // On a failed login the game logic connection is closed and the reference on
            // NetworkManager is set to null, so nothing else can send on it. Only RcCode -2 also
            // quits the application; any other failure code leaves the client running without a
            // game connection.
            if (!CheckSuccess(loginData.ReqStatus))
            {
                MMLib.MMSingleton<NetworkManager>.Instance.GameLogicNetwork.Close();
                MMLib.MMSingleton<NetworkManager>.Instance.GameLogicNetwork = null;
                if (loginData.ReqStatus.RcCode == -2L)
                {
                    MMLogger.LogError("ip不一致，强退");
                    UnityEngine.Application.Quit();
                }
            }
            else
            {
                // On success, server time and next reset time go to ScheduleManager before the
                // user model is filled.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(0, "Logic2UI");
                HUSingleton<ScheduleManager>.Instance.SetServerTime(loginData.ServerTime);
                HUSingleton<ScheduleManager>.Instance.SetNextResetTime(loginData.NextResetTime);
                MMLogger.Log("下个重置时间" + loginData.NextResetTime);
                DQWindowManager.Instance.SetCommonBg();
                if (loginData.ResonanceInfo != null)
                {
                    MMLogger.Log("共鸣的等级是 " + loginData.ResonanceInfo.ResonancedTargetLevel);
                    MMLogger.Log("共鸣的阶级是 " + loginData.ResonanceInfo.ResonancedTargetRank);
                }
                // HandleLogin fills User.Me from the response. Steps below read User.Me.UserId and
                // User.Me.CurStageId, so they must stay after this call.
                User.Me.HandleLogin(loginData);
                // The data log registration runs only when the response flags IsRegister; ordinary
                // logins skip it.
                if (loginData.IsRegister)
                {
                    MMLib.HUSingleton<DataLogManager>.Instance.Register(BELVOLOR.User.Me.UserId);
                }
                if (loginData.HangUpBaseShow != null)
                {
                    // The hang-up data bundled in the login response is routed through the same
                    // handler used for its standalone response.
                    EMsgToCsfromGsGetHangUpBaseShow(loginData.HangUpBaseShow);
                }
                // Unreceived signs and red dots are applied one entry at a time; empty lists
                // change nothing.
                for (int i = 0; i < loginData.ReceiveSign.Count; i++)
                {
                    SetUnReceivedSign(loginData.ReceiveSign[i]);
                }
                for (int j = 0; j < loginData.CurRedDotList.Count; j++)
                {
                    HandleRedDotData(loginData.CurRedDotList[j]);
                }
                // ActivitySimpleData is dereferenced with no null check, so the login response
                // must always carry it.
                ActivitySimpleData activitySimpleData = loginData.ActivitySimpleData;
                HUSingleton<ClientRecordDataManager>.Instance.SetHeroPowerActivityData(activitySimpleData.OnePowerRank);
                CountdownData countdownData = activitySimpleData.CountdownData;
                // TimeRewardTimeNext is -1 both when there is no countdown data and when there is
                // no next reward. Otherwise NextTime is narrowed to int and the reward is
                // converted and stored under "TimeReward". For example, NextTime 3600 with a
                // reward writes 3600 and the converted reward.
                if (countdownData != null)
                {
                    if (countdownData.NextCountdownReward == null)
                    {
                        BlackBoard.WriteInt("TimeRewardTimeNext", -1);
                    }
                    else
                    {
                        BlackBoard.WriteInt("TimeRewardTimeNext", (int) countdownData.NextTime);
                        BlackBoard.WriteInfo("TimeReward", CommonRewardHelper.GsReward2CommonReward(countdownData.NextCountdownReward, 1));
                    }
                }
                else
                {
                    BlackBoard.WriteInt("TimeRewardTimeNext", -1);
                }
                // Each activity status is copied into its own BlackBoard key for the UI to read
                // later. TaskLevelStatus is cast to int before it is stored under
                // "LevelGiftTimeRemain".
                BlackBoard.WriteInt("CarnivalState", activitySimpleData.NewcomerStatus);
                MMLogger.Log("佣兵狩猎 " + activitySimpleData.HurtingStatus);
                BlackBoard.WriteInt("CardActivityStatus", activitySimpleData.HurtingStatus);
                MMLogger.Log("精彩活动 " + activitySimpleData.WonderStatus);
                BlackBoard.WriteInt("ActivityState", activitySimpleData.WonderStatus);
                MMLogger.Log("登录下发 首充奖励  " + activitySimpleData.FirstChargeStatus);
                BlackBoard.WriteInt("FirstChargeStatus", activitySimpleData.FirstChargeStatus);
                BlackBoard.WriteInt("TotalChargeStatus", activitySimpleData.TotalChargeStatus);
                MMLogger.Log("登录下发 累积充值奖励  " + activitySimpleData.TotalChargeStatus);
                BlackBoard.WriteInt("LevelGiftTimeRemain", (int) activitySimpleData.TaskLevelStatus);
                MMLogger.Log("限时活动 " + activitySimpleData.TimeLimitStatus);
                BlackBoard.WriteInt("TimeLimitActivityStatus", activitySimpleData.TimeLimitStatus);
                MMLogger.Log("节日活动 " + activitySimpleData.FestivalStatus);
                BlackBoard.WriteInt("FestivalActivityStatus", activitySimpleData.FestivalStatus);
                MMLogger.Log("是否屏蔽充值版本  " + loginData.ChargeType);
                BlackBoard.WriteInt("ShowChargeStatus", loginData.ChargeType);
                // When scene "s_1" is already active, the game world is built in place: the
                // manager is initialized, the normal map for the current stage is loaded
                // synchronously, then the player is created and the base UI opened. Otherwise only
                // the scene load is requested.
                if (SceneManager.GetActiveScene().name == "s_1")
                {
                    HUSingleton<GameManager>.Instance.Initialize();
                    HUSingleton<MapManager>.Instance.LoadSync(HUSingleton<MapManager>.Instance.GetMapByType(EMapType.Normal, BELVOLOR.User.Me.CurStageId));
                    HUSingleton<GameManager>.Instance.CreatePlayer();
                    HUSingleton<GameManager>.Instance.OpenBaseUI();
                }
                else
                {
                    HUSingleton<LoadSceneManager>.Instance.LoadScene("s_1");
                }
                // The district info is read from the login-server handler's BlackBoard under
                // "DistrictInfo". When it is present, its DistrictID becomes the data log's server
                // string.
                ResLoginDistrict info = LS2CSHandler.BlackBoard.GetInfo<ResLoginDistrict>("DistrictInfo", null);
                if (info != null)
                {
                    HUSingleton<DataLogManager>.Instance.SetServer(info.DistrictID.ToString());
                }
                // Precondition: ChatLineId has at least three entries. Only the first three are
                // copied into a new array, and any extra entries are dropped.
                int[] data = new int[] { loginData.ChatLineId[0], loginData.ChatLineId[1], loginData.ChatLineId[2] };
                BlackBoard.WriteInfo("ChatIDTagArray", data);
            }
        }

        private static void EMsgToCsfromGsChallengeBoss(ResChallengeBoss resData)
        {
            // The challenge lock is released whatever the status; a failed one only shows its error.
            User.Me.IsRequestingChallenge = false;
            if (CheckSuccess(resData.ReqStatus))
            {
                // IsSuccess starts the battle: event 0 on "UI2Battle", event 6 on "Tutorial", and
                // a data log stage named with the current stage id. Otherwise the server time is
                // resynced and auto challenge is checked again.
                if (resData.IsSuccess)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(0, "UI2Battle");
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(6, "Tutorial");
                    HUSingleton<DataLogManager>.Instance.BeginStage("普通关卡" + BELVOLOR.User.Me.CurStageId);
                }
                else
                {
                    HUSingleton<ScheduleManager>.Instance.SetServerTime(resData.ServerTime);
                    User.Me.CheckAutoChallenge();
                }
            }
        }

        internal static void EMsgToCsfromGsPassStage(ResPassStage resPassStage)
        {
            if (CheckSuccess(resPassStage.ReqStatus))
            {
                // The data log uses CurStageId before HandlePassStage runs, so it records the
                // stage that was just cleared.
                HUSingleton<DataLogManager>.Instance.PassStage("普通关卡" + BELVOLOR.User.Me.CurStageId);
                // Level and stage id are captured before HandlePassStage updates them. The unlock
                // lookup and chapter check below compare these old values with the new ones. For
                // example, level 9 before and 10 after asks for modules unlocked between 9 and 10.
                int level = User.Me.Level;
                int curStageId = User.Me.CurStageId;
                User.Me.HandlePassStage(resPassStage);
                GetRewardList getRewards = resPassStage.GetRewards;
                List<CommonReward> rewardList = new List<CommonReward>();
                // The win popup opens only when GetRewards is present. Each reward is converted
                // with GsReward2CommonReward, second argument 1, in response order.
                if (getRewards != null)
                {
                    for (int i = 0; i < getRewards.RewardData.Count; i++)
                    {
                        CommonRewardData gs = getRewards.RewardData[i];
                        rewardList.Add(BELVOLOR.CommonRewardHelper.GsReward2CommonReward(gs, 1));
                    }
                    BattleWinPopupData data = new BattleWinPopupData {
                        RewardList = rewardList
                    };
                    // With AutoChallenge on, event 27 is cast at once and the popup gets no
                    // continue action. With it off, the same event is deferred until the player
                    // presses continue in the popup.
                    if (User.Me.LocalConfig.AutoChallenge)
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(27, "UI2Battle");
                        data.OnContinue = null;
                    }
                    else
                    {
                        data.OnContinue = () => HUSingleton<MMMessageSystem>.Instance.CastEvent(27, "UI2Battle");
                    }
                    DQWindowManager.Instance.OpenWindow<UIBattleWinPopup>(data);
                }
                // The level-up popup needs a positive GetDiamond and a CurStageId above 2, read
                // after HandlePassStage. Its text is empty when no module unlocks between the old
                // and new level; otherwise the newest module's LocalName is formatted into
                // "Local_CS_JG_180".
                if ((resPassStage.ExpData.GetDiamond > 0) && (User.Me.CurStageId > 2))
                {
                    int newLevel = User.Me.Level;
                    UserLevelUpPopupData data2 = new UserLevelUpPopupData();
                    if (HUSingleton<CommonConfig>.Instance.GetNewestUnlockModuleInfo(level, newLevel) == null)
                    {
                        data2.Text = "";
                    }
                    else
                    {
                        data2.Text = LocalizationHelper.FormatString("Local_CS_JG_180", HUSingleton<CommonConfig>.Instance.GetNewestUnlockModuleInfo(level, newLevel).LocalName);
                    }
                    data2.UserLevel = newLevel;
                    data2.DiamondCount = resPassStage.ExpData.GetDiamond;
                    DQWindowManager.Instance.OpenWindow<UserLevelUpPopupUI>(data2);
                }
                // The chapter check uses the stage id from before the pass, and the next chapter
                // is looked up from curStageId + 1. For example, clearing stage 20 at the end of a
                // chapter shows the chapter holding stage 21 together with its unlockable modules.
                if (HUSingleton<StageManager>.Instance.CheckIsPassChapter(curStageId) != null)
                {
                    ChapterPassPopupData data3 = new ChapterPassPopupData();
                    data3.LastChapter = HUSingleton<StageManager>.Instance.CheckIsPassChapter(curStageId);
                    data3.NextChapter = HUSingleton<StageManager>.Instance.GetCurrentChapter(curStageId + 1);
                    data3.nextModules = HUSingleton<CommonConfig>.Instance.GetUnlockModulesInChapter(data3.NextChapter);
                    DQWindowManager.Instance.OpenWindow<ChapterPassPopupUI>(data3);
                }
                // The account binding prompt appears once: the user must be level 35 (0x23) or
                // higher, a guest in the SDK, and must not have the DisableBinding_LevelUp flag
                // set. Setting the flag and saving the config stops the prompt on later clears.
                if ((!User.Me.LocalConfig.DisableBinding_LevelUp && (User.Me.Level >= 0x23)) && HUSingleton<MMSDKManager>.Instance.IsGuest())
                {
                    CheckAccountBinding();
                    User.Me.LocalConfig.DisableBinding_LevelUp = true;
                    User.Me.SaveConfig();
                }
            }
        }

        /// <summary>
        /// Opens the attribute comparison popup with both dictionaries as given. Keys are
        /// presumably attribute ids in both maps, but nothing here checks that they match.
        /// </summary>
        internal static void ShowAttriChange(Dictionary<int, int> preDic, Dictionary<int, int> nowDic)
        {
            UIAttriChangeData data = new UIAttriChangeData {
                attriInfoPre = preDic,
                attriInfoNow = nowDic
            };
            DQWindowManager.Instance.OpenWindow<UIAttriChangePopup>(data);
        }

        private static void EMsgToCsfromGsSetUserName(ResSetUserName userNameData)
        {
            if (CheckSuccess(userNameData.ReqStatus))
            {
                // IsFirstSetName == 1 marks the first-naming flow. The flag is reset to 0, the
                // name is applied, the naming popup is swapped for the menu and castle windows,
                // and the SDK is told a role was created.
                int integer = BlackBoard.GetInt("IsFirstSetName");
                if (integer == 1)
                {
                    BlackBoard.WriteInt("IsFirstSetName", 0);
                    User.Me.UpdateUserName(userNameData.UserName);
                    DQWindowManager.Instance.CloseWindow<UIFirstSetNamePopup>();
                    DQWindowManager.Instance.OpenWindow<UIMenuWindow>(null);
                    DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
                    HUSingleton<MMSDKManager>.Instance.CreateRole();
                }
                else
                {
                    // An ordinary rename also takes the diamond total returned by the server and
                    // notifies the open UI with event 0x33.
                    User.Me.UpdateDiamond(userNameData.Diamond);
                    User.Me.UpdateUserName(userNameData.UserName);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(0x33, "Logic2UI");
                }
            }
        }

        private static void EMsgToCsfromGsSetUserIcon(ResSetUserIcon usericonData)
        {
            if (CheckSuccess(usericonData.ReqStatus))
            {
                // The new icon id goes through UpdatePersonalDisplayData, and event 0x34 tells the
                // UI to redraw.
                User.Me.UpdatePersonalDisplayData(usericonData.UserIconId);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(0x34, "Logic2UI");
            }
        }

        internal static void EMsgToCsfromGsHeroFragmentConvert(ResHeroFragmentConvert resHeroFragmentConvert)
        {
            if (CheckSuccess(resHeroFragmentConvert.ReqStatus))
            {
                // Each converted hero is added to User.Me. The HeroInfo objects returned by
                // AddNewHero are collected under "fragHerosList", so the UI handling event 40 can
                // show exactly the heroes this conversion produced.
                List<HeroInfo> fragHerosList = new List<HeroInfo>();
                for (int i = 0; i < resHeroFragmentConvert.UserHeroInfoList.Count; i++)
                {
                    HeroInfo item = User.Me.AddNewHero(resHeroFragmentConvert.UserHeroInfoList[i]);
                    fragHerosList.Add(item);
                }
                User.Me.UpdateGoodData(resHeroFragmentConvert.GoodData);
                BlackBoard.WriteInfo("fragHerosList", fragHerosList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(40, "Logic2UI");
            }
        }

        private static void EMsgToCsfromGsHeroBreakDown(ResHeroBreakDown resHeroBreakDown)
        {
            if (CheckSuccess(resHeroBreakDown.ReqStatus))
            {
                List<CommonReward> rewardList = new List<CommonReward>();
                // Gold is listed as a reward only when OutputGold is nonzero.
                if (resHeroBreakDown.OutputGold != 0.0)
                {
                    rewardList.Add(new CommonReward(RewardType.金币, (double) resHeroBreakDown.OutputGold, null));
                }
                for (int i = 0; i < resHeroBreakDown.OutputItemList.Count; i++)
                {
                    GoodData data = resHeroBreakDown.OutputItemList[i];
                    // Only output goods with Type 4 are turned into item rewards; goods of any
                    // other type are left out of the popup list.
                    if (data.Type == 4)
                    {
                        ItemInfo itemInfo = HUSingleton<GoodDataManager>.Instance.GetItemInfo(data.TypeDetailID);
                        rewardList.Add(new CommonReward(itemInfo, (double) data.Num, null));
                    }
                }
                // Equipment ids that User.Me no longer resolves are skipped, so the list holds
                // only equipment found locally.
                for (int j = 0; j < resHeroBreakDown.UserEquipIDList.Count; j++)
                {
                    EquipInfo equipById = User.Me.GetEquipById(resHeroBreakDown.UserEquipIDList[j]);
                    if (equipById != null)
                    {
                        rewardList.Add(new CommonReward(equipById, null));
                    }
                }
                MessageBoxPopupData data2 = new MessageBoxPopupData {
                    MessageType = MessageBoxType.滚动物品获取弹窗,
                    RewardList = rewardList
                };
                // Type 1 only sets a title. It leaves gold, items, equipment and heroes untouched.
                // Any other Type applies the result: gold and item totals are replaced, listed
                // equipment loses its owner, the listed heroes are removed, resonance is reloaded,
                // and event 14 is cast.
                if (resHeroBreakDown.Type == 1)
                {
                    data2.Title = LocalizationHelper.FormatString("Local_CS_Hypnus_4", new object[0]);
                }
                else
                {
                    User.Me.UpdateGold(resHeroBreakDown.Gold, false);
                    User.Me.UpdateGoodDatas(resHeroBreakDown.ItemList);
                    // Equipment is detached from its owner before the heroes are removed, so each
                    // EquipInfo is resolved while the heroes it belongs to still exist.
                    for (int k = 0; k < resHeroBreakDown.UserEquipIDList.Count; k++)
                    {
                        EquipInfo info3 = User.Me.GetEquipById(resHeroBreakDown.UserEquipIDList[k]);
                        if (info3 != null)
                        {
                            info3.SetOwner(null);
                        }
                    }
                    for (int m = 0; m < resHeroBreakDown.UserHeroIDList.Count; m++)
                    {
                        User.Me.RemoveHero(resHeroBreakDown.UserHeroIDList[m]);
                    }
                    // Resonance data is reloaded for all heroes only when the response carries it;
                    // otherwise the existing resonance state is kept and only a log line is
                    // written.
                    if (resHeroBreakDown.ResonanceInfo != null)
                    {
                        MMLogger.Log(string.Concat(new object[] { "分解后 新的阶级与等级  rank:", resHeroBreakDown.ResonanceInfo.ResonancedTargetRank, "  level: ", resHeroBreakDown.ResonanceInfo.ResonancedTargetLevel }));
                        MMLogger.Log("下发的学生 count " + resHeroBreakDown.ResonanceInfo.ResonanceHeroUserIDList.Count);
                        User.Me.ReloadAllHeroResonanceData(resHeroBreakDown.ResonanceInfo);
                    }
                    else
                    {
                        MMLogger.Log("分解后 共鸣数据为空");
                    }
                    data2.Title = LocalizationHelper.FormatString("Local_CS_Hypnus_5", new object[0]);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(14, "Logic2UI");
                }
                // The reward popup opens in both branches and uses the list built above.
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data2);
            }
        }

        internal static void EMsgToCsfromGsUpdateHeroTeamPos(ResUpdateHeroTeamPos resUpdateHeroTeam)
        {
            if (CheckSuccess(resUpdateHeroTeam.ReqStatus))
            {
                // The returned team layout is stored under "NewFightTeamData" for the UI that
                // receives event 0x5f.
                BlackBoard.WriteInfo("NewFightTeamData", resUpdateHeroTeam.TeamData);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(0x5f, "Logic2UI");
            }
        }

        private static void EMsgToCsfromGsGetStoreData(ResGetStoreData resGetStoreData)
        {
            if (CheckSuccess(resGetStoreData.ReqStatus))
            {
                List<ShopItemData> commonshopList = new List<ShopItemData>();
                List<ShopItemData> arenaShopList = new List<ShopItemData>();
                List<ShopItemData> altarShopList = new List<ShopItemData>();
                List<ShopItemData> wishShopList = new List<ShopItemData>();
                List<ShopItemData> guildShopList = new List<ShopItemData>();
                int commonShopCost = 0;
                int commonNextRefreshSec = 0;
                int wishShopCost = 0;
                int wishNextRefreshSec = 0;
                int altarShopCost = 0;
                int altarNextRefreshSec = 0;
                int guildShopCost = 0;
                int guildNextRefreshSec = 0;
                int arenaShopCost = 0;
                int arenaNextRefreshSec = 0;
                List<int> refreshLimitNumlist = new List<int>();
                foreach (RefreshRemainder remainder in resGetStoreData.CommonRefreshRemainder)
                {
                    refreshLimitNumlist.Add(remainder.RemainderTimes);
                }
                // Store entries are routed by Type: 1 common, 2 altar, 3 arena, 4 wish, 5 guild.
                // Any other Type is ignored. If a Type repeats, its cost and timer are overwritten
                // by the later entry while its items keep being appended.
                foreach (StoreData data in resGetStoreData.StoreDataList)
                {
                    if (data.Type == 1)
                    {
                        commonShopCost = data.RefreshCost;
                        // NextFreeRefreshLeftSec is narrowed to int for each shop's countdown.
                        commonNextRefreshSec = (int) data.NextFreeRefreshLeftSec;
                        foreach (Commodity item in data.CommodityList)
                        {
                            MMLogger.Log("商品类型typeID=" + item.CommodityType);
                            ShopItemData data3 = CommonRewardHelper.Commodity2ShopItemData(item, data.Type);
                            // A CommonDiscount of -1 leaves each item's converted discount as it
                            // is. Any other value overrides the discount on every common-shop
                            // item.
                            if (resGetStoreData.CommonDiscount != -1)
                            {
                                data3.Discount = resGetStoreData.CommonDiscount;
                            }
                            // The remaining refresh count is matched by CommodityId. If several
                            // remainders share an id, the last one in the list wins.
                            foreach (RefreshRemainder remainder2 in resGetStoreData.CommonRefreshRemainder)
                            {
                                if (remainder2.CommodityId == item.CommodityId)
                                {
                                    data3.refreshLimitNum = remainder2.RemainderTimes;
                                }
                            }
                            commonshopList.Add(data3);
                        }
                        foreach (RefreshRemainder remainder3 in resGetStoreData.CommonRefreshRemainder)
                        {
                            MMLogger.Log(remainder3.RemainderTimes.ToString() + "//// " + remainder3.CommodityId.ToString());
                        }
                        continue;
                    }
                    if (data.Type == 2)
                    {
                        altarShopCost = data.RefreshCost;
                        altarNextRefreshSec = (int) data.NextFreeRefreshLeftSec;
                        foreach (Commodity commodity in data.CommodityList)
                        {
                            altarShopList.Add(CommonRewardHelper.Commodity2ShopItemData(commodity, data.Type));
                        }
                        continue;
                    }
                    if (data.Type == 3)
                    {
                        arenaShopCost = data.RefreshCost;
                        arenaNextRefreshSec = (int) data.NextFreeRefreshLeftSec;
                        foreach (Commodity commodity2 in data.CommodityList)
                        {
                            arenaShopList.Add(CommonRewardHelper.Commodity2ShopItemData(commodity2, data.Type));
                        }
                        continue;
                    }
                    if (data.Type == 4)
                    {
                        wishShopCost = data.RefreshCost;
                        wishNextRefreshSec = (int) data.NextFreeRefreshLeftSec;
                        foreach (Commodity commodity3 in data.CommodityList)
                        {
                            wishShopList.Add(CommonRewardHelper.Commodity2ShopItemData(commodity3, data.Type));
                        }
                        continue;
                    }
                    if (data.Type == 5)
                    {
                        guildShopCost = data.RefreshCost;
                        guildNextRefreshSec = (int) data.NextFreeRefreshLeftSec;
                        foreach (Commodity commodity4 in data.CommodityList)
                        {
                            guildShopList.Add(CommonRewardHelper.Commodity2ShopItemData(commodity4, data.Type));
                        }
                    }
                }
                ShopWindowData data2 = new ShopWindowData();
                data2.commonShopData.itemData = commonshopList;
                data2.altarShopData.itemData = altarShopList;
                data2.arenaShopData.itemData = arenaShopList;
                data2.wishShopData.itemData = wishShopList;
                data2.guildShopData.itemData = guildShopList;
                data2.commonShopData.nextRefreshSec = commonNextRefreshSec;
                data2.altarShopData.nextRefreshSec = altarNextRefreshSec;
                data2.arenaShopData.nextRefreshSec = arenaNextRefreshSec;
                data2.wishShopData.nextRefreshSec = wishNextRefreshSec;
                data2.guildShopData.nextRefreshSec = guildNextRefreshSec;
                // A nonzero "WaitingShopTag" chooses the opening page and is then reset to 0, so a
                // later open with no request falls back to the default page.
                if (BlackBoard.GetInfo<int>("WaitingShopTag", 0) != 0)
                {
                    data2.currentPage = (ShopPageEnum) BlackBoard.GetInfo<int>("WaitingShopTag", 0);
                    BlackBoard.WriteInfo("WaitingShopTag", 0);
                }
                else
                {
                    data2.currentPage = ShopPageEnum.普通商店;
                }
                // A nonzero "StoreSourceID" becomes the source page. Zero falls back to the castle
                // source.
                if (BlackBoard.GetInt("StoreSourceID") != 0)
                {
                    data2.source = (SourcePageEnum) BlackBoard.GetInt("StoreSourceID");
                    BlackBoard.WriteInfo("StoreSourceID", 1);
                }
                else
                {
                    data2.source = BELVOLOR.SourcePageEnum.城堡;
                }
                data2.commonShopData.refreshCost = commonShopCost;
                data2.wishShopData.refreshCost = wishShopCost;
                data2.guildShopData.refreshCost = guildShopCost;
                data2.altarShopData.refreshCost = altarShopCost;
                data2.arenaShopData.refreshCost = arenaShopCost;
                // Currency balances are copied from User.Me for the four non-common shops.
                data2.altarShopData.currentCoin = User.Me.AltarCoin;
                data2.arenaShopData.currentCoin = User.Me.ArenaCoin;
                data2.wishShopData.currentCoin = User.Me.WishEssence;
                data2.guildShopData.currentCoin = User.Me.GuildCoin;
                UIShopWindow window = DQWindowManager.Instance.GetWindow<UIShopWindow>();
                // An open shop window is refreshed in place through "RefreshShopData" and event
                // 0x21. Otherwise a new window is opened with the data.
                if ((window != null) && window.IsOpened)
                {
                    BlackBoard.WriteInfo("RefreshShopData", data2);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(0x21, "Logic2UI");
                }
                else
                {
                    DQWindowManager.Instance.OpenWindow<UIShopWindow>(data2);
                }
            }
        }

        private static void EMsgToCsfromGsRefreshCommonStore(ResRefreshStore resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                List<ShopItemData> infoList = new List<ShopItemData>();
                // Diamonds and the other cost are applied before the store type is checked, so
                // they update even for a type with no branch below.
                User.Me.UpdateDiamond(resData.Diamond);
                User.Me.UpdateGoodData(resData.OtherCost);
                int type = resData.StoreData.Type;
                foreach (Commodity commodity in resData.StoreData.CommodityList)
                {
                    ShopItemData item = CommonRewardHelper.Commodity2ShopItemData(commodity, type);
                    // Only the common store (type 1) carries per-item refresh limits, and only it
                    // publishes a discount.
                    if (type == 1)
                    {
                        foreach (RefreshRemainder remainder in resData.CommonRefreshRemainder)
                        {
                            if (remainder.CommodityId == commodity.CommodityId)
                            {
                                item.refreshLimitNum = remainder.RemainderTimes;
                            }
                        }
                    }
                    infoList.Add(item);
                }
                // Every store type writes the same three keys but casts its own event: 1 uses
                // 0x22, 2 uses 0x25, 3 uses 0x24, 4 uses 0x23 and 5 uses 0x26. The UI must read
                // "ShopItemList" before another refresh overwrites it. Types outside 1–5 publish
                // nothing.
                if (type == 1)
                {
                    BlackBoard.WriteInfo("ShopItemList", infoList);
                    BlackBoard.WriteInfo("ShopNewRefreshCost", resData.StoreData.RefreshCost);
                    BlackBoard.WriteInfo("ShopNextRefreshSec", resData.StoreData.NextFreeRefreshLeftSec);
                    BlackBoard.WriteInt("CommonShopDiscount", resData.CommonDiscount);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(0x22, "Logic2UI");
                }
                else if (type == 2)
                {
                    BlackBoard.WriteInfo("ShopItemList", infoList);
                    BlackBoard.WriteInfo("ShopNewRefreshCost", resData.StoreData.RefreshCost);
                    BlackBoard.WriteInfo("ShopNextRefreshSec", resData.StoreData.NextFreeRefreshLeftSec);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(0x25, "Logic2UI");
                }
                else if (type == 3)
                {
                    BlackBoard.WriteInfo("ShopItemList", infoList);
                    BlackBoard.WriteInfo("ShopNewRefreshCost", resData.StoreData.RefreshCost);
                    BlackBoard.WriteInfo("ShopNextRefreshSec", resData.StoreData.NextFreeRefreshLeftSec);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(0x24, "Logic2UI");
                }
                else if (type == 4)
                {
                    BlackBoard.WriteInfo("ShopItemList", infoList);
                    BlackBoard.WriteInfo("ShopNewRefreshCost", resData.StoreData.RefreshCost);
                    BlackBoard.WriteInfo("ShopNextRefreshSec", resData.StoreData.NextFreeRefreshLeftSec);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(0x23, "Logic2UI");
                }
                else if (type == 5)
                {
                    BlackBoard.WriteInfo("ShopItemList", infoList);
                    BlackBoard.WriteInfo("ShopNewRefreshCost", resData.StoreData.RefreshCost);
                    BlackBoard.WriteInfo("ShopNextRefreshSec", resData.StoreData.NextFreeRefreshLeftSec);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(0x26, "Logic2UI");
                }
            }
        }

        private static void EMsgToCsfromGsPurchaseCommonGood(ResPurchaseCommonGood resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // The bought commodity is always converted as store type 1 here. The other-store
                // handler below uses the response's StoreType instead.
                ShopItemData data = CommonRewardHelper.Commodity2ShopItemData(resData.Commodity, 1);
                BlackBoard.WriteInfo("ShopItem", data);
                User.Me.UpdateUserMoneyData(resData.UserMoneyData);
                // Both purchase handlers write "ShopItem" and cast event 0x27, so one UI path
                // serves common and other-store purchases. They differ only in what they deduct:
                // money data here, cost items below.
                UpdatePurchaseGoodData(resData.PurchasedGood);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(0x27, "Logic2UI");
            }
        }

        private static void EMsgToCsfromGsPurchaseOtherGood(ResPurchaseOtherGood resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGoodData(resData.CostItemData);
                ShopItemData data = CommonRewardHelper.Commodity2ShopItemData(resData.Commodity, resData.StoreType);
                BlackBoard.WriteInfo("ShopItem", data);
                UpdatePurchaseGoodData(resData.PurchasedGood);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(0x27, "Logic2UI");
            }
        }

        /// <summary>
        /// After a deletion the response carries the remaining mail, and the whole list is rebuilt.
        /// The result goes to "MailDataList" with event 0x2f, but unlike the get-list handler this
        /// one never opens the mailbox.
        /// </summary>
        private static void EMsgToCsfromGsDelMails(ResGetMailList resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                List<MailData> mailDataList = new List<MailData>();
                foreach (Gamelogic.MailData data in resData.MailList)
                {
                    MailData item = new MailData {
                        MailID = data.MailId,
                        Title = data.MailTitle,
                        Content = data.MailText,
                        SenderName = data.SenderName
                    };
                    // Mail whose SenderName is "MailSenderSystem" stores its title and content as
                    // comma-separated localization keys with arguments. For example, "K,5,A"
                    // becomes FormatString("K", "5", "A"). Fields after the third are ignored, and
                    // the sender name is itself treated as a key.
                    if (item.SenderName == "MailSenderSystem")
                    {
                        string[] textArray1 = item.Title.Split(new char[] { ',' });
                        MMLogger.Log(item.Title + "!!!!!!!");
                        if (textArray1.Length > 2)
                        {
                            item.Title = LocalizationHelper.FormatString(textArray1[0], new object[] { textArray1[1], textArray1[2] });
                        }
                        else if (textArray1.Length > 1)
                        {
                            item.Title = LocalizationHelper.FormatString(textArray1[0], new object[] { textArray1[1] });
                        }
                        else
                        {
                            item.Title = LocalizationHelper.FormatString(textArray1[0], new object[0]);
                        }
                        string[] textArray2 = item.Content.Split(new char[] { ',' });
                        if (textArray2.Length > 2)
                        {
                            item.Content = LocalizationHelper.FormatString(textArray2[0], new object[] { textArray2[1], textArray2[2] });
                        }
                        else if (textArray2.Length > 1)
                        {
                            item.Content = LocalizationHelper.FormatString(textArray2[0], new object[] { textArray2[1] });
                        }
                        else
                        {
                            item.Content = LocalizationHelper.FormatString(textArray2[0], new object[0]);
                        }
                        item.SenderName = LocalizationHelper.FormatString(item.SenderName, new object[0]);
                    }
                    // Send time, received flag and rewards are copied for every mail, system or
                    // not.
                    item.SendTime = data.SendTime;
                    item.IsRecieved = data.IsReceived;
                    foreach (Gamelogic.CommonRewardData data2 in data.RewardInMailList)
                    {
                        item.RewardList.Add(CommonRewardHelper.GsReward2CommonReward(data2, 1));
                    }
                    mailDataList.Add(item);
                }
                BlackBoard.WriteInfo("MailDataList", mailDataList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(0x2f, "Logic2UI");
            }
        }

        private static string GetLocalizedMailStr(string originStr)
        {
            return "";
        }

        private static void EMsgToCsfromGsGetMailList(ResGetMailList resData)
        {
            if (!CheckSuccess(resData.ReqStatus))
            {
                return;
            }
            List<MailData> mDataList = new List<MailData>();
            // The explicit enumerator inside using behaves like a foreach, and the enumerator is
            // disposed when the loop ends.
            using (IEnumerator<Gamelogic.MailData> enumerator = resData.MailList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Gamelogic.MailData current = enumerator.Current;
                    MailData item = new MailData
                    {
                        MailID = current.MailId,
                        Title = current.MailTitle,
                        Content = current.MailText,
                        SenderName = current.SenderName
                    };
                    // System mail is localized as in the delete handler, except that a title's
                    // arguments stay strings.
                    if (item.SenderName == "MailSenderSystem")
                    {
                        string[] strArray = item.Title.Split(',');
                        if (strArray.Length > 2)
                        {
                            item.Title = LocalizationHelper.FormatString(strArray[0], strArray[1], strArray[2]);
                        }
                        else if (strArray.Length > 1)
                        {
                            item.Title = LocalizationHelper.FormatString(strArray[0], strArray[1]);
                        }
                        else
                        {
                            item.Title = LocalizationHelper.FormatString(strArray[0], new object[0]);
                        }
                        string[] strArray2 = item.Content.Split(',');
                        if (strArray2.Length > 2)
                        {
                            item.Content = LocalizationHelper.FormatString(strArray2[0], strArray2[1], strArray2[2]);
                        }
                        else if (strArray2.Length > 1)
                        {
                            // With exactly two fields, the content argument is parsed as an int,
                            // so "K,12" formats with 12. A second field that is not integer text
                            // makes int.Parse throw a FormatException and aborts the whole
                            // handler.
                            item.Content = LocalizationHelper.FormatString(strArray2[0], int.Parse(strArray2[1]));
                        }
                        else
                        {
                            item.Content = LocalizationHelper.FormatString(strArray2[0], new object[0]);
                        }
                        item.SenderName = LocalizationHelper.FormatString(item.SenderName, new object[0]);
                    }
                    item.SendTime = current.SendTime;
                    item.IsRecieved = current.IsReceived;
                    foreach (CommonRewardData data2 in current.RewardInMailList)
                    {
                        item.RewardList.Add(CommonRewardHelper.GsReward2CommonReward(data2, 1));
                    }
                    mDataList.Add(item);
                }
            }
            // An open mailbox is refreshed through "MailDataList" and event 0x2f. Otherwise the
            // mailbox is opened with the list.
            UIMailBoxPopup window = DQWindowManager.Instance.GetWindow<UIMailBoxPopup>();
            if ((window != null) && window.IsOpened)
            {
                BlackBoard.WriteInfo("MailDataList", mDataList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(0x2f, "Logic2UI");
            }
            else
            {
                MailBoxPopupData data3 = new MailBoxPopupData {
                    MyMailDataList = mDataList
                };
                DQWindowManager.Instance.OpenWindow<UIMailBoxPopup>(data3);
            }
        }
    }
}
