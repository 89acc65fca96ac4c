/*
 * Turns game-server responses for guild boss fights, diamond purchases, guild technology, guild
 * membership and hero exchange into client state and UI. Most handlers act only after CheckSuccess
 * accepts the response status, then copy the response fields into popup or window data objects.
 * Results reach the UI in three ways: opening a window through DQWindowManager with the data,
 * writing values to BlackBoard and then casting a Logic2UI event so a listener can read them, or
 * updating User.Me directly. Several handlers check whether the target window is already open and
 * refresh it through BlackBoard instead of opening it again. Some handlers send a follow-up
 * request through CS2GSHandler.
 */
using Gamelogic;
using System.Collections.Generic;
using UnityEngine;
using MMLib;
using System;
using LitJson;

namespace BELVOLOR
{
    public partial class GS2CSHandler
    {
        /// <summary>
        /// Builds the damage ranking popup for the boss still being fought. Setting isKilled to
        /// false is the only difference from the old-rank handler below. Every row gets the
        /// response's FloorId as BossID, and each row's HeadIconId is a JSON string that is
        /// deserialized into PersonalDisplayData.
        /// </summary>
        static void EMsgToCsfromGsGuildBossCurRankData(ResGuildBossCurRankData resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                GuildBossDamageRankPopupData popupData = new GuildBossDamageRankPopupData();
                popupData.isKilled = false;
                foreach (var item in resData.RankRecordList)
                {
                    GuildBossResultInfo info = new GuildBossResultInfo();
                    info.BossID = resData.FloorId;
                    info.damage = item.FighterData.Score;
                    info.fightPower = item.FighterData.FightPower;
                    info.pdData = MMJsonHelper.Deserialize<PersonalDisplayData>(item.FighterData.HeadIconId);
                    info.level = item.FighterData.Level;
                    info.name = item.FighterData.Name;
                    info.rank = item.Rank;
                    popupData.dataList.Add(info);
                }
                DQWindowManager.Instance.OpenWindow<UIGuildBossDamangeRankPopup>(popupData);
            }
        }
        /// <summary>
        /// Uses the same row mapping as the current-rank handler but sets isKilled to true, for a
        /// boss that has already been killed. Both handlers open the same
        /// UIGuildBossDamangeRankPopup.
        /// </summary>
        static void EMsgToCsfromGsGuildBossOldRankData(ResGuildBossOldRankData resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                GuildBossDamageRankPopupData popupData = new GuildBossDamageRankPopupData();
                popupData.isKilled = true;
                foreach (var item in resData.RankRecordList)
                {
                    GuildBossResultInfo info = new GuildBossResultInfo();
                    info.BossID = resData.FloorId;
                    info.damage = item.FighterData.Score;
                    info.fightPower = item.FighterData.FightPower;
                    info.pdData = MMJsonHelper.Deserialize<PersonalDisplayData>(item.FighterData.HeadIconId);
                    info.level = item.FighterData.Level;
                    info.name = item.FighterData.Name;
                    info.rank = item.Rank;
                    popupData.dataList.Add(info);
                }
                DQWindowManager.Instance.OpenWindow<UIGuildBossDamangeRankPopup>(popupData);
            }
        }
        static void EMsgToCsfromGsGetGuildBossCurDetail(ResGetGuildBossCurDetail resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                GuildBossDetailPopupData popupData = new GuildBossDetailPopupData();
                // HP is stored as parts per thousand. CurHp 375 of MaxHp 1500 gives 375f/1500 =
                // 0.25, times 1000 = 250. The int cast truncates, so 1 of 3 gives 333.33 and then
                // 333. The float cast on CurHp avoids integer division, which for integer fields
                // would give 0 whenever HP is below max.
                popupData.BOSSHPRate = (int)(((float)resData.CurHp)/resData.MaxHp * 1000f);
                popupData.BOSSID = resData.FloorId;
                DQWindowManager.Instance.OpenWindow<UIGuildBossDetailPopup>(popupData);
            }
        }
        /// <summary>
        /// Reuses the detail response type to start a boss fight. The floor id and the current and
        /// maximum HP are written to BlackBoard under GuildBossStageID, GuildBossLeftHP and
        /// GuildBossMaxHP before the event is cast, so whatever handles
        /// LOGIC_UI_StageFightFromGuildBoss can read them.
        /// </summary>
        static void EMsgToCsfromGsStartGuildBossBattle(ResGetGuildBossCurDetail resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                int bossID = resData.FloorId;
                BlackBoard.WriteInt("GuildBossStageID", bossID);
                BlackBoard.WriteInt("GuildBossLeftHP", resData.CurHp);
                BlackBoard.WriteInt("GuildBossMaxHP", resData.MaxHp);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_StageFightFromGuildBoss, "Logic2UI");
            }
        }
        /// <summary>
        /// Ends a boss fight in one of three ways: the boss was already killed, some other Awrong
        /// error, or a success that grants rewards. In the killed and reward cases, the
        /// GuildBossFastFight setting decides how the client returns. Without it, the player
        /// confirms a popup that sweeps the battle and re-requests boss data. With it, the detail
        /// popup closes and boss data is re-requested at once.
        /// </summary>
        static void EMsgToCsfromGsOverGuildBossBattle(ResOverGuildBossBattle resData)
        {
            // The Awrong code is handled as a failure here; any other code goes through
            // CheckSuccess, and only a success reaches the reward branch.
            if (resData.ReqStatus.RcCode == (int)ReqResultCode.Awrong)
            {
                // The check compares the literal ErrorInfo text, so only this exact string takes
                // the killed-boss path. Any other Awrong text falls through to the short notice
                // below.
                if(resData.ReqStatus.ErrorInfo == "BossHadBeenKilled")
                {
                    if(!User.Me.LocalConfig.GuildBossFastFight)
                    {
                        MessageBoxPopupData bossKilledMessage = new MessageBoxPopupData();
                        bossKilledMessage.MessageType = MessageBoxType.白框单确认适配高度;
                        bossKilledMessage.Content = LocalizationHelper.FormatString("Local_CS_JG_182");
                        // On confirm, the Sweep event is cast to the battle side first. A close
                        // callback is then registered on the scene switch, so the boss data
                        // request waits until that switch closes.
                        bossKilledMessage.OnConfirm = () =>
                        {
                            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_Sweep, "UI2Battle");
                            DQWindowManager.Instance.SceneSwitch.SetOnClose(() =>
                            {
                                CS2GSHandler.ReqGetGuildBossData();
                            });
                        };
                        DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(bossKilledMessage);
                    }
                    else
                    {
                        // Fast-fight path: no popup is shown. The detail popup closes and fresh
                        // boss data is requested immediately.
                        DQWindowManager.Instance.CloseWindow<UIGuildBossDetailPopup>();
                        CS2GSHandler.ReqGetGuildBossData();
                    }

                }
                else
                {
                    MessageBoxPopupData bossKilledMessage = new MessageBoxPopupData();
                    bossKilledMessage.MessageType = MessageBoxType.青灰短提示;
                    // ErrorInfo is used as a localization key, so the server's error text goes
                    // through LocalizationHelper before it appears in the short notice.
                    bossKilledMessage.Content = LocalizationHelper.FormatString(resData.ReqStatus.ErrorInfo);
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(bossKilledMessage);
                }
            }
            else if (CheckSuccess(resData.ReqStatus))
            {
                // Rewards are applied to User.Me before any popup is built. The popup list below
                // is built separately from the same RewardData.
                Gamelogic.GetRewardList rBackReward = resData.GetRewards;
                User.Me.UpdateGetRewardList(rBackReward);
                //显示奖励结果：
                List<CommonReward> awardedRewards = new List<CommonReward>();
                // When RewardData is null, the popup still opens, but with an empty reward list.
                if (resData.GetRewards.RewardData != null)
                {
                    foreach (var item in resData.GetRewards.RewardData)
                    {
                        awardedRewards.Add(CommonRewardHelper.GsReward2CommonReward(item));
                    }
                }
                MessageBoxPopupData rewardPopData = new MessageBoxPopupData();
                rewardPopData.MessageType = MessageBoxType.青灰获取物品弹窗;
                rewardPopData.RewardList = awardedRewards;
                // Only the non-fast path attaches OnConfirm. In fast mode, the detail popup closes
                // and boss data is re-requested before the reward popup opens, so that popup has
                // no confirm action.
                if(!User.Me.LocalConfig.GuildBossFastFight)
                {
                    rewardPopData.OnConfirm = () =>
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_Sweep, "UI2Battle");
                        DQWindowManager.Instance.SceneSwitch.SetOnClose(() =>
                        {
                            CS2GSHandler.ReqGetGuildBossData();
                        });
                    };
                }
                else
                {
                    DQWindowManager.Instance.CloseWindow<UIGuildBossDetailPopup>();
                    CS2GSHandler.ReqGetGuildBossData();
                }

                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(rewardPopData);
            }
        }
        /// <summary>
        /// Second step of a diamond purchase. The server has created an order, and this handler
        /// combines it with the SDKOrderInfoStruct stored under TempOrderInfo to start payment
        /// through MMSDKManager.Pay.
        /// </summary>
        static void EMsgToCsfromGsBuyDiamondOrder(ResBuyOrder resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                string sdkOrderID = resData.OrderId;
                SDKOrderInfoStruct orderStruct = BlackBoard.GetInfo<SDKOrderInfoStruct>("TempOrderInfo");
                JsonData cpUserInfoJson = new JsonData();
                cpUserInfoJson["buy_type_id"] = 1;
                // type_id is parsed from orderStruct.productId, which must still hold its earlier
                // value here and parse as an int. productId is overwritten with the server's
                // ProductId only after cpUserInfo is serialized, so moving that assignment earlier
                // would change type_id.
                cpUserInfoJson["type_id"] = int.Parse(orderStruct.productId);
                cpUserInfoJson["flow_id"] = sdkOrderID;
                // cpUserInfo becomes a JSON string holding these fields: buy_type_id fixed at 1,
                // the server order id as flow_id, the Unity device identifier, the server id as a
                // string, and the user id.
                cpUserInfoJson["equip"] = SystemInfo.deviceUniqueIdentifier;
                cpUserInfoJson["sid"] = orderStruct.serverId.ToString();
                cpUserInfoJson["user_id"] = User.Me.UserId;
                orderStruct.cpUserInfo = cpUserInfoJson.ToJson();
                orderStruct.productId = resData.ProductId;
                HUSingleton<MMSDKManager>.Instance.Pay(orderStruct);
                MMLogger.Log("钻石购买订单：" + resData.OrderId);
            }
        }
        /// <summary>
        /// Applies a completed diamond purchase. The server's TotalDiamond is passed to
        /// UpdateDiamond, and the response's activity data then decides which result popup, if any,
        /// is shown.
        /// </summary>
        static void EMsgToCsfromGsBuyDiamond(ResBuyDiamond resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateDiamond(resData.TotalDiamond);
                // With no activity, or ActivityID 0, a plain reward popup shows GetDiamond
                // diamonds, and its confirm re-requests the buy page. With an activity, only
                // ModelId 3002 or 3001 opens UIRechargeResultPopup, with ModelId cast to
                // ActivityModleType. Any other ModelId opens no popup, but the steps after this
                // chain still run.
                if (resData.ActivityData == null || resData.ActivityData.ActivityID == 0)
                {
                    MessageBoxPopupData popupData = new MessageBoxPopupData();
                    popupData.MessageType = MessageBoxType.青灰获取物品弹窗;
                    popupData.RewardList.Add(new CommonReward(RewardType.钻石, resData.GetDiamond));
                    popupData.OnConfirm = () =>
                    {
                        CS2GSHandler.ReqGetBuyDiamondPageData();
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popupData);
                }
                else  if (resData.ActivityData.ModelId == 3002)
                {
                    RechargeResultPopupData popupData = new RechargeResultPopupData();
                    popupData.currentActivityModelType = (ActivityModleType)resData.ActivityData.ModelId;
                    popupData.getReward = new CommonReward(RewardType.钻石,resData.GetDiamond);
                    DQWindowManager.Instance.OpenWindow<UIRechargeResultPopup>(popupData);
                }
                else if (resData.ActivityData.ModelId == 3001)
                {
                    RechargeResultPopupData popupData = new RechargeResultPopupData();
                    popupData.currentActivityModelType = (ActivityModleType)resData.ActivityData.ModelId;
                    popupData.getReward = new CommonReward(RewardType.钻石, resData.GetDiamond);
                    DQWindowManager.Instance.OpenWindow<UIRechargeResultPopup>(popupData);
                }

                // Runs after whichever branch was taken. The first-charge popup closes, and both
                // charge statuses are written to BlackBoard before the store is notified.
                DQWindowManager.Instance.CloseWindow<UIFirstChargePopup>();
                BlackBoard.WriteInt("FirstChargeStatus", resData.FirstChargeStatus);
                BlackBoard.WriteInt("TotalChargeStatus", resData.TotalChargeStatus);
                var shopWindow = DQWindowManager.Instance.GetWindow<UIAdventureStorepopup>();
                // The event is cast only while the store window is open. Otherwise only the
                // BlackBoard values change.
                if(shopWindow != null && shopWindow.IsOpened == true)
                {
                    //这个用来做商店的累计充值领取按钮的
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_TotalRechargeGottenStatus, "Logic2UI");
                }
            }
        }
        //RMB充值界面数据返回
        static void EMsgToCsfromGsGetDiamondBuyPage(ResGetDiamondBuyPage resData)
        {
            // Each server record becomes one RechargeItemData, kept in list order. Activity icon,
            // date text and remaining seconds are set only when ActivityData is present; otherwise
            // they keep their defaults. If UIRechargePopup is already open, the data goes to
            // BlackBoard under GetDiamondBuyPageData and an event refreshes the window; otherwise
            // the popup opens with the data.
            if (CheckSuccess(resData.ReqStatus))
            {
                RechargePopupData popupData = new RechargePopupData();
                for (int i = 0; i < resData.RecordList.Count; i++)
                {
                    ResGetDiamondBuyPage.Types.DiamondRecord itemRecord = resData.RecordList[i];
                    RechargeItemData newData = new RechargeItemData();
                    newData.GoodID = itemRecord.Id;
                    newData.Description = itemRecord.TypeDes;
                    newData.DiamondCount = itemRecord.Amount;
                    newData.BonusDiamond = itemRecord.ExGot;
                    newData.MultiCount = itemRecord.Multi;
                    newData.Price = itemRecord.Price;
                    popupData.RechargeItemDataList.Add(newData);
                }
                if(resData.ActivityData != null)
                {
                    popupData.currentActivityIconID = resData.ActivityData.IconId;
                    popupData.dateTimeString = resData.ActivityData.DateTime;
                    popupData.remainSec = resData.ActivityData.LeftSec;
                }
                var popupObj = DQWindowManager.Instance.GetWindow<UIRechargePopup>();
                if (popupObj != null && popupObj.IsOpened == true)
                {
                    BlackBoard.WriteInfo("GetDiamondBuyPageData", popupData);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GetDiamondBuyPageData, "Logic2UI");
                }
                else
                {
                    DQWindowManager.Instance.OpenWindow<UIRechargePopup>(popupData);
                }
            }
        }
        /// <summary>
        /// Resets one guild technology line. Every GuildTechInfo whose TechLineID equals TechJobID
        /// is removed from User.Me.GuildTechData, so those techs no longer have a level entry.
        /// Affected heroes then recompute attributes, currencies are updated from the response, and
        /// a popup lists what was given back.
        /// </summary>
        static void EMsgToCsfromGsGuildTechReset(ResGuildTechReset resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                List<GuildTechInfo> resetTechInfoes = HUSingleton<GuildManager>.Instance.GuildTechInfoList.FindAll(t => t.TechLineID == resData.TechJobID);
                for (int i = 0; i < resetTechInfoes.Count; i++)
                {
                    int techId = resetTechInfoes[i].TechUId;
                    if (User.Me.GuildTechData.ContainsKey(techId))
                    {
                        User.Me.GuildTechData.Remove(techId);
                    }
                }
                // The first tech found for the line decides which heroes are refreshed. TechType 1
                // matches heroes by MajorType and TechType 2 matches by CountryType, each compared
                // with TechTypeEnum. Heroes that match neither are left alone.
                GuildTechInfo resetTechInfo = resetTechInfoes[0];
                foreach (var item in User.Me.MyHeroList)
                {
                    if (resetTechInfo.TechType == 1 && (int)item.HeroTemplate.MajorType == resetTechInfo.TechTypeEnum)
                    {
                        item.UpdateAttri();
                    }
                    else if (resetTechInfo.TechType == 2 && (int)item.HeroTemplate.CountryType == resetTechInfo.TechTypeEnum)
                    {
                        item.UpdateAttri();
                    }
                }
                // Gold, the guild coin item and diamonds are updated from the response. The popup
                // shows the separate returned amounts, ReturnGold and ReturnGuildGoid, and the
                // second reward uses the item info for template id 18.
                User.Me.UpdateGold(resData.Goid);
                User.Me.UpdateGoodData(resData.GuildCoin);
                User.Me.UpdateDiamond(resData.Diamond);
                MessageBoxPopupData rewardPopupData = new MessageBoxPopupData();
                rewardPopupData.MessageType = MessageBoxType.滚动物品获取弹窗;
                rewardPopupData.RewardList = new List<CommonReward>();
                rewardPopupData.Title = LocalizationHelper.FormatString("Local_CS_JG_115");
                rewardPopupData.RewardList.Add(new CommonReward(RewardType.金币, resData.ReturnGold));
                rewardPopupData.RewardList.Add(new CommonReward(HUSingleton<GoodDataManager>.Instance.GetItemInfo(18), resData.ReturnGuildGoid));
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(rewardPopupData);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GuildTechStatus, "Logic2UI");
            }
        }
        /// <summary>
        /// Writes the diamond cost of a reset to BlackBoard under TechResetCost before casting the
        /// event, so a listener can read it.
        /// </summary>
        static void EMsgToCsfromGsGuildTechResetCostInfo(ResGuildTechResetCostInfo resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                int cost = resData.CostDiamond;
                BlackBoard.WriteInt("TechResetCost", cost);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GuildTechResetCostInfo, "Logic2UI");
            }
        }
        /// <summary>
        /// Raises one tech to the server's level. The tech is found by line (TechJobID) and order
        /// (TechTypeID), and its TechUId is the key in GuildTechData: an existing level is
        /// overwritten, and a first level is added. Gold and guild item data are then updated.
        /// Heroes recompute attributes using the same MajorType and CountryType rule as the reset
        /// handler, driven by this tech's TechType and TechTypeEnum.
        /// </summary>
        static void EMsgToCsfromGsGuildTechLevelUp(ResGuildTechLevelUp resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                GuildTechInfo techInfo = HUSingleton<GuildManager>.Instance.GuildTechInfoList.Find(t => t.TechLineID == resData.TechJobID && t.OrderId == resData.TechTypeID);
                int techId = techInfo.TechUId;
                if (User.Me.GuildTechData.ContainsKey(techId))
                {
                    User.Me.GuildTechData[techId] = resData.Level;
                }
                else
                {
                    User.Me.GuildTechData.Add(techId, resData.Level);
                }
                User.Me.UpdateGold(resData.Gold);
                User.Me.UpdateGoodData(resData.GuildGoid);
                foreach (var item in User.Me.MyHeroList)
                {
                    if(techInfo.TechType == 1 && (int)item.HeroTemplate.MajorType == techInfo.TechTypeEnum)
                    {
                        item.UpdateAttri();
                    }
                    else if (techInfo.TechType == 2 && (int)item.HeroTemplate.CountryType == techInfo.TechTypeEnum)
                    {
                        item.UpdateAttri();
                    }
                }
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GuildTechLevelUp, "Logic2UI");
            }
        }
        /// <summary>
        /// Rebuilds GuildTechData from scratch, so techs absent from the list have no entry
        /// afterwards, and a null GuildTechList leaves the dictionary empty. Each entry is mapped
        /// to a TechUId through the same line-and-order lookup as the level-up handler.
        /// Dictionary.Add throws ArgumentException if two entries resolve to the same TechUId.
        /// UpdateData runs after the dictionary is filled and before the window opens.
        /// </summary>
        static void EMsgToCsfromGsGuildTechPage(ResGuildTechPage resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                User.Me.GuildTechData = new Dictionary<int, int>();
                if (resData.GuildTechList != null)
                {
                    foreach (var item in resData.GuildTechList)
                    {
                        int techUid = HUSingleton<GuildManager>.Instance.GuildTechInfoList.Find(t => t.TechLineID == item.TechJobID && t.OrderId == item.TechTypeID).TechUId;
                        User.Me.GuildTechData.Add(techUid, item.Level);
                    }
                }
                GuildTechWindowData popupData = new GuildTechWindowData();
                popupData.UpdateData();
                DQWindowManager.Instance.OpenWindow<UIGuildTechWindow>(popupData);
            }
        }
        /// <summary>
        /// Takes a bare ReqStatus rather than a response wrapper. On success it only casts
        /// LOGIC_UI_GuildBeingKicked.
        /// </summary>
        static void EMsgToCsfromGsGuildNotifyKickOut(ReqStatus resData)
        {
            if (CheckSuccess(resData))
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GuildBeingKicked, "Logic2UI");
            }
        }
        /// <summary>
        /// Stores the member list and impeach time in BlackBoard before casting the event, so
        /// LOGIC_UI_GuildMembersPage listeners read the new data. ImpeachTime is cast to long and
        /// each LastOnlineLeft to int. UserID becomes a string, IconId is deserialized as JSON into
        /// PersonalDisplayData, and Position is cast to GuildAuthorEnum.
        /// </summary>
        static void EMsgToCsfromGsGuildMembersPage(ResGuildMembersPage resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                long impeachLeft = (long)resData.ImpeachTime;
                List<GuildMemberShowInfo> memberList = new List<GuildMemberShowInfo>();
                foreach (var item in resData.MemberList)
                {
                    GuildMemberShowInfo member = new GuildMemberShowInfo();
                    member.LastOnlineSec = (int)item.LastOnlineLeft;
                    member.MemberAuthor = (GuildAuthorEnum)item.Position;
                    member.MemberPD = MMJsonHelper.Deserialize<PersonalDisplayData>(item.IconId);
                    member.MemberLevel = item.Level;
                    member.MemberName = item.Name;
                    member.MemberUserID = item.UserID.ToString();
                    memberList.Add(member);
                }
                BlackBoard.WriteInfo("GuildImpeachTime", impeachLeft);
                BlackBoard.WriteInfo("GuildMemberList", memberList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GuildMembersPage, "Logic2UI");
            }
        }
        /// <summary>
        /// Leaving the guild closes the guild info window, opens the castle window and clears
        /// User.Me.MyGuildData. Because the field is then null, the next guild page response
        /// creates a fresh GuildSimpleData instead of keeping the old one.
        /// </summary>
        static void EMsgToCsfromGsGuildQuit(ResStatus resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                DQWindowManager.Instance.CloseWindow<UIGuildInfoWindow>();
                DQWindowManager.Instance.OpenWindow<UICastleWindow>();
                User.Me.MyGuildData = null;
            }
        }
        /// <summary>
        /// Like the impeach, admin, kick-out and setting-change handlers, this one only casts a
        /// single Logic2UI event on success and passes no data.
        /// </summary>
        static void EMsgToCsfromGsGuildCancelImpeach(ResStatus resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GuildCancelImpeach, "Logic2UI");
            }
        }
        static void EMsgToCsfromGsGuildImpeach(ResStatus resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GuildImpeach, "Logic2UI");
            }
        }
        static void EMsgToCsfromGsGuildLeaderChange(ResGuildLeaderChange resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // The new leader's id is written to BlackBoard under GuildWaitLeaderID before the
                // confirm event is cast, and it is also logged.
                string ID = resData.NewLeaderId;
                BlackBoard.WriteInfo("GuildWaitLeaderID", ID);
                MMLogger.Log("新会长ID为" + ID);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GuildLeaderChangeConfirm, "Logic2UI");
            }
        }
        static void EMsgToCsfromGsGuildAdmin(ResStatus resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GuildAdminConfirm, "Logic2UI");
            }
        }
        static void EMsgToCsfromGsGuildKickOut(ResStatus resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GuildKickOut, "Logic2UI");
            }
        }
        static void EMsgToCsfromGsGuildSettingChange(ResStatus resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GuildUpdateConfirm, "Logic2UI");
            }
        }
        //公会加入（值）
        static void EMsgToCsfromGsJoinGuild(ResGuildPageData resData)
        {
            // Joining reuses the guild page handler. That handler checks the same status again,
            // fills User.Me.MyGuildData if it is null, and opens the guild window.
            if (CheckSuccess(resData.ReqStatus))
            {
                EMsgToCsfromGsGuildPageData(resData);
            }
        }
        //公会列表
        static void EMsgToCsfromGsGetGuildList(ResGetGuildList resData)
        {
            // Builds the guild list for the create-or-join window. The required join power is
            // GuildJoinLimit divided by 10000, so 1250000 becomes 125. If the window is already
            // open, the data goes to BlackBoard under JoinGuildWindowInfo and an event refreshes
            // it; otherwise the window opens with the data.
            if (CheckSuccess(resData.ReqStatus))
            {
                CreateOrJoinGuildWindowData popupData = new CreateOrJoinGuildWindowData();
                popupData.createCost = resData.BuildCost;
                popupData.validList.Clear();
                foreach (var item in resData.GuildShowData)
                {
                    GuildShowData guildData = new GuildShowData();
                    guildData.GuildID = item.GuildId;
                    guildData.GuildIconID = item.IconId;
                    guildData.GuildName = item.Name;
                    guildData.GuildCurrentMember = item.CurMember;
                    guildData.GuildMaxMember = item.MaxMember;
                    guildData.GuildTotalPower = item.TotalPower;
                    guildData.GuildOrder = item.Order;
                    guildData.GuildLevel = item.Level;
                    guildData.GuildEnterType = (GuildEnterTypeEnum)item.GuildJoinType;
                    guildData.GuildNeedPower = item.GuildJoinLimit/10000;

                    popupData.validList.Add(guildData);
                }
                var guildWindow = DQWindowManager.Instance.GetWindow<UICreateOrJoinGuildWindow>();
                if (guildWindow != null && guildWindow.IsOpened == true)
                {
                    BlackBoard.WriteInfo("JoinGuildWindowInfo", popupData);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GuildListData, "Logic2UI");
                }
                else
                {
                    DQWindowManager.Instance.OpenWindow<UICreateOrJoinGuildWindow>(popupData);
                }
            }
        }
        //公会创建（跳转页面）
        static void EMsgToCsfromGsGuildBuild(ResGuildPageData resData)
        {
            // After a guild is created, diamonds are updated and the guild window data is built
            // much as in the page handler. Unlike that handler, this one sets
            // isGuildBattleApplying instead of isInGuildBattle and always replaces
            // User.Me.MyGuildData. The show data is cached under CacheMyGuildShowData, and the
            // create-or-join window closes before UIGuildWindow opens.
            if (CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateDiamond(resData.Diamond);
                GuildWindowData mainData = new GuildWindowData();
                mainData.MyGuildData.GuildID = resData.GuildDetailInfo.GuildShowData.GuildId;
                mainData.MyGuildData.GuildIconID = resData.GuildDetailInfo.GuildShowData.IconId;
                mainData.MyGuildData.GuildName = resData.GuildDetailInfo.GuildShowData.Name;
                mainData.MyGuildData.GuildCurrentMember = resData.GuildDetailInfo.GuildShowData.CurMember;
                mainData.MyGuildData.GuildMaxMember = resData.GuildDetailInfo.GuildShowData.MaxMember;
                mainData.MyGuildData.GuildTotalPower = resData.GuildDetailInfo.GuildShowData.TotalPower;
                mainData.MyGuildData.GuildOrder = resData.GuildDetailInfo.GuildShowData.Order;
                mainData.MyGuildData.GuildLevel = resData.GuildDetailInfo.GuildShowData.Level;
                // BossRemainder above 0 marks the guild boss as available; 0 or a negative value
                // marks it unavailable.
                mainData.GuildBossAvailable = resData.BossRemainder > 0;
                mainData.isGuildBattleApplying = resData.IsGuildBattleAppling;
                mainData.MyGuildData.GuildEnterType = (GuildEnterTypeEnum)resData.GuildDetailInfo.GuildShowData.GuildJoinType;
                mainData.MyGuildData.GuildNeedPower = resData.GuildDetailInfo.GuildShowData.GuildJoinLimit/10000;
                BlackBoard.WriteInfo("CacheMyGuildShowData", mainData.MyGuildData);
                mainData.MyGuildCurrentExp = resData.GuildDetailInfo.Exp;
                mainData.MyGuildNeedExp = resData.GuildDetailInfo.LevelUpExp;
                mainData.isSignedUp = resData.IsSignedUp;
                mainData.MyGuildAuthor = resData.Position;

                User.Me.MyGuildData = new GuildSimpleData();
                User.Me.MyGuildData.GuildName = mainData.MyGuildData.GuildName;
                User.Me.MyGuildData.GuildID = mainData.MyGuildData.GuildID;
                User.Me.MyGuildData.GuildLevel = mainData.MyGuildData.GuildLevel;
                User.Me.MyGuildData.GuildRank = mainData.MyGuildData.GuildOrder;
                User.Me.MyGuildData.GuildIconID = mainData.MyGuildData.GuildIconID;
                User.Me.MyGuildData.MyGuildAuthority = (GuildAuthorEnum)mainData.MyGuildAuthor;
                DQWindowManager.Instance.CloseWindow<UICreateOrJoinGuildWindow>();
                DQWindowManager.Instance.OpenWindow<UIGuildWindow>(mainData);
            }
        }
        //公会签到
        static void EMsgToCsfromGsGuildSign(ResGuildSign resData)
        {
            // Sign-in applies ItemData to the inventory and shows the SignReward item, looked up
            // by TypeDetailID, with its Num. The guild's new exp, level and level-up exp are
            // stored in BlackBoard before LOGIC_UI_GuildSignUpData is cast.
            if (CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGoodData(resData.ItemData);
                MessageBoxPopupData popupData = new MessageBoxPopupData();
                popupData.MessageType = MessageBoxType.青灰获取物品弹窗;
                CommonReward reward = new CommonReward(HUSingleton<GoodDataManager>.Instance.GetItemInfo(resData.SignReward.TypeDetailID), resData.SignReward.Num);
                popupData.RewardList.Add(reward);
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popupData);
                BlackBoard.WriteInfo("GuildSignExp", resData.Exp);
                BlackBoard.WriteInfo("GuildSignLevel", resData.Level);
                BlackBoard.WriteInfo("GuildSignNeedExp", resData.LevelUpExp);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GuildSignUpData, "Logic2UI");
            }
        }
        //公会日志
        static void EMsgToCsfromGsGuildDetailInfo(ResGuildDetailInfo resData)
        {
            // Combines the server's description and operation log with the authority, show data
            // and experience taken from the GuildWindowData stored under CurGuildWindowData. Each
            // log entry keeps only the member name and OperateType, cast to GuildOperateEnum. An
            // open UIGuildInfoWindow is refreshed through BlackBoard and an event; otherwise the
            // window opens with the data.
            if (CheckSuccess(resData.ReqStatus))
            {
                GuildInfoWindowData infoData = new GuildInfoWindowData();
                GuildWindowData currentGuildData = BlackBoard.GetInfo<GuildWindowData>("CurGuildWindowData");
                infoData.MyAuthor = (GuildAuthorEnum)currentGuildData.MyGuildAuthor;
                infoData.GuildDes = resData.GuildDes;
                infoData.GuildShowData = currentGuildData.MyGuildData;
                infoData.MyGuildCurrentExp = currentGuildData.MyGuildCurrentExp;
                infoData.MyGuildNeedExp = currentGuildData.MyGuildNeedExp;
                foreach (var item in resData.GuildLogList)
                {
                    GuildOperateLog log = new GuildOperateLog();
                    log.MemberName = item.MemberName;
                    log.OperateInfo = (GuildOperateEnum)item.OperateType;
                    infoData.GuildOperateLog.Add(log);
                }
                var infoWindow = DQWindowManager.Instance.GetWindow<UIGuildInfoWindow>();
                if (infoWindow != null && infoWindow.IsOpened == true)
                {
                    BlackBoard.WriteInfo("GuildDetailInfo", infoData);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_GuildDetailInfo, "Logic2UI");
                }
                else
                {
                    DQWindowManager.Instance.OpenWindow<UIGuildInfoWindow>(infoData);
                }
            }
        }
        //公会页面（值）
        static void EMsgToCsfromGsGuildPageData(ResGuildPageData resData)
        {
            // Fills the same GuildWindowData fields as the create handler, plus isInGuildBattle
            // from IsBattleFighter. User.Me.MyGuildData is built only when it is null, so an
            // existing one keeps its earlier name, level, rank and authority. Both the
            // create-or-join window and the guild boss window close before UIGuildWindow opens.
            if (CheckSuccess(resData.ReqStatus))
            {
                GuildWindowData mainData = new GuildWindowData();
                mainData.MyGuildData.GuildID = resData.GuildDetailInfo.GuildShowData.GuildId;
                mainData.MyGuildData.GuildIconID = resData.GuildDetailInfo.GuildShowData.IconId;
                mainData.MyGuildData.GuildName = resData.GuildDetailInfo.GuildShowData.Name;
                mainData.MyGuildData.GuildCurrentMember = resData.GuildDetailInfo.GuildShowData.CurMember;
                mainData.MyGuildData.GuildMaxMember = resData.GuildDetailInfo.GuildShowData.MaxMember;
                mainData.MyGuildData.GuildTotalPower = resData.GuildDetailInfo.GuildShowData.TotalPower;
                mainData.MyGuildData.GuildOrder = resData.GuildDetailInfo.GuildShowData.Order;
                mainData.MyGuildData.GuildLevel = resData.GuildDetailInfo.GuildShowData.Level;
                mainData.MyGuildData.GuildEnterType = (GuildEnterTypeEnum)resData.GuildDetailInfo.GuildShowData.GuildJoinType;
                mainData.MyGuildData.GuildNeedPower = resData.GuildDetailInfo.GuildShowData.GuildJoinLimit / 10000;
                mainData.GuildBossAvailable = resData.BossRemainder > 0;
                mainData.isInGuildBattle = resData.IsBattleFighter;
                BlackBoard.WriteInfo("CacheMyGuildShowData", mainData.MyGuildData);
                mainData.MyGuildCurrentExp = resData.GuildDetailInfo.Exp;
                mainData.MyGuildNeedExp = resData.GuildDetailInfo.LevelUpExp;
                mainData.isSignedUp = resData.IsSignedUp;
                mainData.MyGuildAuthor = resData.Position;
                if(User.Me.MyGuildData == null)
                {
                    User.Me.MyGuildData = new GuildSimpleData();
                    User.Me.MyGuildData.GuildName = mainData.MyGuildData.GuildName;
                    User.Me.MyGuildData.GuildID = mainData.MyGuildData.GuildID;
                    User.Me.MyGuildData.GuildLevel = mainData.MyGuildData.GuildLevel;
                    User.Me.MyGuildData.GuildRank = mainData.MyGuildData.GuildOrder;
                    User.Me.MyGuildData.GuildIconID = mainData.MyGuildData.GuildIconID;
                    User.Me.MyGuildData.MyGuildAuthority = (GuildAuthorEnum)mainData.MyGuildAuthor;
                }

                DQWindowManager.Instance.CloseWindow<UICreateOrJoinGuildWindow>();
                DQWindowManager.Instance.CloseWindow<UIGuildBossWindow>();
                DQWindowManager.Instance.OpenWindow<UIGuildWindow>(mainData);
            }
        }

        /// <summary>
        /// Writes the exchange cost, Consume.Num, to BlackBoard under HeroChangeCost before
        /// notifying the UI.
        /// </summary>
        static void EMsgToCsfromGsHeroExchangeConsume(ResHeroExchangeConsume resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                int cost = resData.Consume.Num;
                BlackBoard.WriteInfo("HeroChangeCost", cost);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_HeroExchangeConsume, "Logic2UI");
            }
        }

        /// <summary>
        /// Records the exchanged hero's base id and level and sets HeroChangeResultKeepStatus to 1,
        /// without changing the hero list. Only the make handler below replaces a hero, and it sets
        /// the status to 0.
        /// </summary>
        static void EMsgToCsfromGsHeroExchangeCall(ResHeroExchangeCall resData)
        {
            if(CheckSuccess(resData.ReqStatus))
            {
                int BaseID = resData.NewHero.HeroBaseID;
                int Level = resData.NewHero.Level;
                User.Me.UpdateGoodData(resData.ChangeItem);
                BlackBoard.WriteInfo("HeroChangeResultHeroID", BaseID);
                BlackBoard.WriteInfo("HeroChangeResultHeroLevel", Level);
                BlackBoard.WriteInt("HeroChangeResultKeepStatus", 1);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_HeroExchangeCallOrMake, "Logic2UI");
            }
        }
        /// <summary>
        /// The hero to remove is looked up with NewHero.UserHeroID. The HeroInfo returned by
        /// AddNewHero is stored under HeroChangeSaveNewHero, and the event is cast only after both
        /// BlackBoard writes.
        /// </summary>
        static void EMsgToCsfromGsHeroExchangeMake(ResHeroExchangeMake resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                int oldHeroId = resData.NewHero.UserHeroID;
                HeroInfo oldHeroInfo = User.Me.GetHeroById(oldHeroId);
                User.Me.RemoveHero(oldHeroInfo);//原来的英雄已被变成新英雄,把原来的删了，再添加新的
                HeroInfo newHeroInfo = User.Me.AddNewHero(resData.NewHero);
                BlackBoard.WriteInfo("HeroChangeSaveNewHero", newHeroInfo);
                BlackBoard.WriteInt("HeroChangeResultKeepStatus", 0);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageID.LOGIC_UI_HeroExchangeSaveNew, "Logic2UI");
            }
        }
    
    }
}
