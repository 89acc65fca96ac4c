/*
 * Turns the game server's summon replies into client state and UI signals. HandleMessage maps a
 * reply id to its parser and handler. Each handler does nothing unless the reply's status passes
 * CheckSuccess. On success it updates User.Me, writes its results to the shared
 * GS2CSHandler.BlackBoard, and casts a Logic2UI event so that summon screens can read those keys.
 * Three summon kinds share this path: normal, time-limited and daily-change (target). All three
 * lottery handlers write the same summonedRewardsList, summonType, summonTypeID and
 * summonActivityID keys and then cast the same 召唤结束 event, so a result screen tells them apart
 * only by summonTypeID and summonActivityID.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Gamelogic;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    internal class GS2CSHandler_Summon
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId.
        /// </summary>
        enum G2CMsgType
        {
            /// <summary>
            /// Each member reuses the numeric id of its Gamelogic.MsgId entry, so HandleMessage can
            /// compare the raw int against these members without any lookup table.
            /// </summary>
            ResSummonPageData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetSummonPageData,
            ResSummonLottery = (int)Gamelogic.MsgId.EMsgToCsfromGsSummonLottery,
            ResSummonRedeem = (int)Gamelogic.MsgId.EMsgToCsfromGsSummonRedeem,
            ResLimitSummonPageData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetLimitSummonPageData,
            ResLimitSummonLottery = (int)Gamelogic.MsgId.EMsgToCsfromGsLimitSummonLottery,
            ResTargetSummonPageData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetTargetSummonPageData,
            ResTargetSummonLottery = (int)Gamelogic.MsgId.EMsgToCsfromGsTargetSummonLottery,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        static class EventEnum
        {
            /// <summary>
            /// The Logic2UI event ids that listeners subscribe to; each is cast only after the
            /// blackboard keys its listener reads have been written.
            /// </summary>
            public const int 召唤页状态更新 = (int)CS_Logic2UI.MsgId.REFRESH_COMMON_SUMMON_DATA;
            public const int 召唤结束 = (int)CS_Logic2UI.MsgId.GET_SUMMON_RESULT;
            public const int 召唤兑换英雄返回 = (int)CS_Logic2UI.MsgId.GET_SUMMON_REDEEM_RESULT;
            public const int 限时召唤页面返回状态更新 = (int)CS_Logic2UI.MsgId.GET_TIME_LIMITED_SUMMON_DATA;
            public const int 每日变更召唤页面返回状态更新 = (int)CS_Logic2UI.MsgId.GET_DAILY_CHANGE_SUMMON_DATA;
        }

        /// <summary>
        /// Dispatches one raw reply: the id picks which generated parser decodes msgData and which
        /// handler receives the parsed message. Ids not listed here fall through the switch and are
        /// ignored without any log or error.
        /// </summary>
        static internal void HandleMessage(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case (int)G2CMsgType.ResSummonPageData:
                    EMsgToCsfromGsGetSummonPageData(ResSummonPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResSummonLottery:
                    EMsgToCsfromGsSummonLottery(ResSummonLottery.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResSummonRedeem:
                    EMsgToCsfromGsSummonRedeem(ResSummonRedeem.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResLimitSummonPageData:
                    EMsgToCsfromGsGetLimitSummonPageData(ResLimitSummonPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResLimitSummonLottery:
                    EMsgToCsfromGsLimitSummonLottery(ResLimitSummonLottery.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResTargetSummonPageData:
                    EMsgToCsfromGsGetTargetSummonPageData(ResTargetSummonPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResTargetSummonLottery:
                    EMsgToCsfromGsTargetSummonLottery(ResTargetSummonLottery.Parser.ParseFrom(msgData));
                    break;
            }
        }

        /// <summary>
        /// Builds the summon window's model from the reply plus the currencies already held in
        /// User.Me. It then either refreshes an already open window or opens a new one with that
        /// model.
        /// </summary>
        internal static void EMsgToCsfromGsGetSummonPageData(ResSummonPageData resSummonPageData)
        {
            if (GS2CSHandler.CheckSuccess(resSummonPageData.ReqStatus))
            {
                UISummonWindowData data = new UISummonWindowData();
                data.FriendCoinRemain = User.Me.FriendCoin;
                data.AdvanTicketRemain = User.Me.AdvanSummonTicket;
                data.SummonPoint = resSummonPageData.SummonPoint;
                data.SummonCost.Clear();
                data.TimeLimitedSummonCount = resSummonPageData.HeroLimitSummonOpen;
                // DailyChangeSummonCount is set to 1 only when the target summon is open;
                // otherwise it keeps whatever value UISummonWindowData starts with.
                if (resSummonPageData.IsTargetSummonOpen)
                {
                    data.DailyChangeSummonCount = 1;
                }
                data.CurrentPageID = 0;
                // Each cost entry is keyed by its numeric type cast to UISummonType, and the map
                // is cleared first so it holds only this reply's prices.
                for (int index = 0; index < resSummonPageData.Cost.Count; index++)
                {
                    var cost = resSummonPageData.Cost[index];
                    data.SummonCost.Add((UISummonType)cost.Type, cost.Cost);
                }
                // StoreSourceID is a one-shot hand-off on the blackboard. A set value is used once
                // and reset to 未知, so a later page-data reply with no new source falls back to 城堡.
                if (GS2CSHandler.BlackBoard.GetInt("StoreSourceID") != (int)SourcePageEnum.未知)
                {
                    data.source = (SourcePageEnum)GS2CSHandler.BlackBoard.GetInt("StoreSourceID");
                    GS2CSHandler.BlackBoard.WriteInt("StoreSourceID", (int)SourcePageEnum.未知);
                }
                else
                {
                    data.source = SourcePageEnum.城堡;
                }
                data.isNewHeroExtraShow = resSummonPageData.IsNewHeroShowOpen;
                data.timeRemain = (int)resSummonPageData.LeftTime;
                MMLogger.Log("新英雄降临？？" + resSummonPageData.IsNewHeroShowOpen.ToString());
                MMLogger.Log("概率Up剩余时间？？" + (int)resSummonPageData.LeftTime);
                UISummonWindow summonWindow = DQWindowManager.Instance.GetWindow<UISummonWindow>();
                // An open window is not reopened. It gets the new data through the
                // RefreshCommonSummonData key, which is written before the event is cast so
                // listeners find it when they receive the event.
                if (summonWindow != null && summonWindow.IsOpened)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("RefreshCommonSummonData", data);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(EventEnum.召唤页状态更新, "Logic2UI");
                }
                else
                {
                    DQWindowManager.Instance.OpenWindow<UISummonWindow>(data);
                }
            }
        }

        /// <summary>
        /// Applies a normal summon result. Every returned hero is added to the user and wrapped as
        /// a reward in reply order, currencies are refreshed, and the result is published for the
        /// result screen. GS2CSHandler_Tutorial also calls this for the tutorial summon.
        /// </summary>
        internal static void EMsgToCsfromGsSummonLottery(ResSummonLottery resSummonLottery)
        {
            if (GS2CSHandler.CheckSuccess(resSummonLottery.ReqStatus))
            {
                List<CommonReward> rewardList = new List<CommonReward>();
                List<HeroInfo> heroInfoList = new List<HeroInfo>();
                for (int index = 0; index < resSummonLottery.UserheroInfoList.Count; index++)
                {
                    var hero = User.Me.AddNewHero(resSummonLottery.UserheroInfoList[index]);
                    heroInfoList.Add(hero);
                    rewardList.Add(new CommonReward(hero));
                }
                User.Me.UpdateDiamond(resSummonLottery.Diamond);
                User.Me.UpdateGoodData(resSummonLottery.CostItemData);

                GS2CSHandler.BlackBoard.WriteInfo("summonPoint", resSummonLottery.SummonPoint);
                GS2CSHandler.BlackBoard.WriteInfo("summonedRewardsList", rewardList);
                GS2CSHandler.BlackBoard.WriteInfo("summonType", resSummonLottery.Type);
                GS2CSHandler.BlackBoard.WriteInfo("summonPrice", resSummonLottery.Cost.Cost);
                GS2CSHandler.BlackBoard.WriteInfo("summonTypeID", SummonActivityType.NormalSummon);
                // Activity id 0 marks a normal summon; the time-limited and daily-change lotteries
                // write their ModelDetailId here instead.
                GS2CSHandler.BlackBoard.WriteInt("summonActivityID", 0);

                //红点
                GS2CSHandler.HandleRedDotData(resSummonLottery.RedDot);

                // Account-binding prompt for guest accounts, shown at most once. When the roster
                // holds five or more heroes whose template Star is at least 4, for example after a
                // pull that takes that count from 4 to 5, CheckAccountBinding runs.
                // DisableBinding_Hero is then saved so later pulls skip the check. The count runs
                // after the AddNewHero calls above, so heroes from this pull are included.
                if (!User.Me.LocalConfig.DisableBinding_Hero && HUSingleton<MMSDKManager>.Instance.IsGuest())
                {
                    if (User.Me.MyHeroList.Count(h => h.HeroTemplate.Star >= 4) >= 5)
                    {
                        GS2CSHandler.CheckAccountBinding();
                        User.Me.LocalConfig.DisableBinding_Hero = true;
                        User.Me.SaveConfig();
                    }
                }

                // Cast last, so the result screen sees every blackboard key and the updated
                // currencies.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(EventEnum.召唤结束, "Logic2UI");
            }
        }

        /// <summary>
        /// Exchanges summon points for a hero. The hero is added to the user, and both the new
        /// point total and the hero are left on the blackboard for the listener of 召唤兑换英雄返回.
        /// </summary>
        internal static void EMsgToCsfromGsSummonRedeem(ResSummonRedeem resSummonRedeem)
        {
            if (GS2CSHandler.CheckSuccess(resSummonRedeem.ReqStatus))
            {
                UserHeroInfo res = resSummonRedeem.UserheroInfo;
                HeroInfo hero = User.Me.AddNewHero(res);
                int newSummonPoint = resSummonRedeem.SummonPoint;
                GS2CSHandler.BlackBoard.WriteInfo("summonPoint", newSummonPoint);
                GS2CSHandler.BlackBoard.WriteInfo("newHero", hero);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(EventEnum.召唤兑换英雄返回, "Logic2UI");
            }
        }

        /// <summary>
        /// Converts each time-limited activity in the reply into a TimeLimitedSummonData and
        /// publishes the whole list under TimeLimitedSummonPageData with one event.
        /// </summary>
        internal static void EMsgToCsfromGsGetLimitSummonPageData(ResLimitSummonPageData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                List<TimeLimitedSummonData> res = new List<TimeLimitedSummonData>();
                foreach (var item in resData.DataList)
                {
                    MMLogger.Log("活动ID为" + item.ActivityID);
                    TimeLimitedSummonData one = new TimeLimitedSummonData();
                    // ActivityID is filled from ModelDetailId, the same id used to look up the
                    // activity's config in TimeLimitedSummonManager; item.ActivityID is only
                    // logged.
                    one.ActivityID = item.ModelDetailId;
                    int modelDetId = item.ModelDetailId;
                    one.SummonData = HUSingleton<TimeLimitedSummonManager>.Instance.GetTimeLimitedSummonActivityInfoByID(modelDetId);
                    foreach (var one2 in item.Cost)
                    {
                        //类型3单抽，类型4十连抽
                        //折扣 (BaseCost-Cost)*100%/BaseCost
                        if (one2.Type == 3)
                        {
                            // The percentage off uses integer arithmetic. BaseCost 300 and Cost
                            // 240 give 60*100/300 = 20. The division truncates, so Cost 250 gives
                            // 5000/300 = 16.
                            one.OncePrice = one2.Cost;
                            one.OnceOff = (one2.BaseCost - one2.Cost) * 100 / one2.BaseCost;

                        }
                        // A later entry of the same type overwrites an earlier one, and types
                        // other than 3 and 4 are ignored. If a type is missing, its price and
                        // discount stay at their defaults.
                        if (one2.Type == 4)
                        {
                            one.TencePrice = one2.Cost;
                            one.TenceOff = (one2.BaseCost - one2.Cost) * 100 / one2.BaseCost;
                        }
                    }
                    one.RemainSec = item.LeftTime;
                    res.Add(one);
                }
                GS2CSHandler.BlackBoard.WriteInfo("TimeLimitedSummonPageData", res);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(EventEnum.限时召唤页面返回状态更新, "Logic2UI");
            }
        }


        /// <summary>
        /// Builds the single daily-change (target) summon page. Unlike the time-limited page, no
        /// discount is derived: both Off fields are fixed at 0, and only the Cost of types 3 and 4
        /// is copied.
        /// </summary>
        internal static void EMsgToCsfromGsGetTargetSummonPageData(ResTargetSummonPageData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                DailyChangeSummonData data = new DailyChangeSummonData();
                data.ActivityID = resData.ActivityID;
                data.ActivityRemainSec = resData.ActivityLeftTime;
                data.bgTextureID = resData.IconId;
                data.Describe = LocalizationHelper.FormatString(resData.Descirbe);
                data.GroupID = resData.ModelDetailId;
                data.OnceOff = 0;
                data.TenceOff = 0;
                data.RoundRemainSec = resData.TurnLeftTime;
                foreach (var item in resData.Cost)
                {
                    if (item.Type == 3)
                    {
                        data.OncePrice = item.Cost;
                    }
                    if (item.Type == 4)
                    {
                        data.TencePrice = item.Cost;
                    }
                }
                GS2CSHandler.BlackBoard.WriteInfo("DailyChangeSummonPageData", data);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(EventEnum.每日变更召唤页面返回状态更新, "Logic2UI");
            }
        }


        /// <summary>
        /// Applies a daily-change summon result. Heroes come first in the reward list and extra
        /// item rewards follow, so the result screen shows them in that order. Unlike the normal
        /// lottery, it writes no summonPoint or summonPrice, handles no red dot and runs no binding
        /// check.
        /// </summary>
        internal static void EMsgToCsfromGsTargetSummonLottery(ResTargetSummonLottery resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                List<CommonReward> rewardList = new List<CommonReward>();
                for (int index = 0; index < resData.UserheroInfoList.Count; index++)
                {
                    var hero = User.Me.AddNewHero(resData.UserheroInfoList[index]);
                    CommonReward reward = new CommonReward(hero);
                    rewardList.Add(reward);
                }
                //额外道具
                if (resData.GetRewards != null)
                {
                    // Extra rewards are shown on the result screen and also applied to the user
                    // through UpdateGetRewardList. When GetRewards is absent, only heroes are
                    // reported.
                    for (int i = 0; i < resData.GetRewards.RewardData.Count; i++)
                    {
                        var prize = CommonRewardHelper.GsReward2CommonReward(resData.GetRewards.RewardData[i], 1);
                        rewardList.Add(prize);
                    }
                    User.Me.UpdateGetRewardList(resData.GetRewards);
                }

                User.Me.UpdateDiamond(resData.Diamond);
                User.Me.UpdateGoodData(resData.CostItemData);
                GS2CSHandler.BlackBoard.WriteInfo("summonedRewardsList", rewardList);
                GS2CSHandler.BlackBoard.WriteInfo("summonType", resData.Type);
                // summonTypeID and summonActivityID tell the shared result screen that this result
                // came from daily-change activity ModelDetailId.
                GS2CSHandler.BlackBoard.WriteInfo("summonTypeID", SummonActivityType.DailyChangeSummon);
                GS2CSHandler.BlackBoard.WriteInt("summonActivityID", resData.ModelDetailId);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(EventEnum.召唤结束, "Logic2UI");
            }
        }
        /// <summary>
        /// Follows the same flow as the daily-change lottery above; only summonTypeID differs,
        /// marking the result as TimeLimitedSummon.
        /// </summary>
        internal static void EMsgToCsfromGsLimitSummonLottery(ResLimitSummonLottery resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                List<CommonReward> rewardList = new List<CommonReward>();
                for (int index = 0; index < resData.UserheroInfoList.Count; index++)
                {
                    var hero = User.Me.AddNewHero(resData.UserheroInfoList[index]);
                    CommonReward reward = new CommonReward(hero);
                    rewardList.Add(reward);
                }
                //额外道具
                if (resData.GetRewards != null)
                {
                    for (int i = 0; i < resData.GetRewards.RewardData.Count; i++)
                    {
                        var prize = CommonRewardHelper.GsReward2CommonReward(resData.GetRewards.RewardData[i], 1);
                        rewardList.Add(prize);
                    }
                    User.Me.UpdateGetRewardList(resData.GetRewards);
                }

                User.Me.UpdateDiamond(resData.Diamond);
                User.Me.UpdateGoodData(resData.CostItemData);
                GS2CSHandler.BlackBoard.WriteInfo("summonedRewardsList", rewardList);
                GS2CSHandler.BlackBoard.WriteInfo("summonType", resData.Type);
                GS2CSHandler.BlackBoard.WriteInfo("summonTypeID", SummonActivityType.TimeLimitedSummon);
                GS2CSHandler.BlackBoard.WriteInt("summonActivityID", resData.ModelDetailId);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(EventEnum.召唤结束, "Logic2UI");
            }
        }
    }
}
