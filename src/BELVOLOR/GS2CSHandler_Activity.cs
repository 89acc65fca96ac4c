/*
 * Turns activity-related server replies into client state and UI actions. HandleMessage switches
 * on the message id, parses the raw bytes with the matching protobuf parser and passes the result
 * to one handler per reply kind. Most handlers first return when GS2CSHandler.CheckSuccess rejects
 * the reply status. They then update User.Me, write view data under string keys on
 * GS2CSHandler.BlackBoard, and either cast an event through MMMessageSystem or open a window
 * through DQWindowManager. Data is written before the event is cast, so a listener reading the key
 * on that event sees the new value. Several keys link handlers together: ActivityCardList,
 * CarnivalTimeLeft, unReceivedFund and the TimeGiftTemp* entries.
 */
using System.Collections.Generic;
using DG.Tweening;
using Google.Protobuf.Collections;
using Gamelogic;
using UnityEngine;
using MMLib;
using LitJson;

namespace BELVOLOR
{
    /// <summary>
    /// Every member of this class is static, so it holds no per-instance state; everything that
    /// must outlive one reply is kept on GS2CSHandler.BlackBoard. The nested constant classes turn
    /// generated enum members into plain ints, so switch cases and CastEvent calls work with the
    /// same int values that arrive on the wire.
    /// </summary>
    internal class GS2CSHandler_Activity
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId.
        /// </summary>
        enum CmdGame
        {
            /// <summary>
            /// Each member's value is the int of a Gamelogic.MsgId reply id. HandleMessage receives
            /// a bare int, so each case casts the member back to int to compare against it. A new
            /// reply needs both a member here and a case there; a member without a case is ignored.
            /// </summary>
            CmdGetCommonActivityPageData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetHurtingEnterData,
            CmdGetTaskGiftEnter = (int)Gamelogic.MsgId.EMsgToCsfromGsGetTaskGiftEnterData,
            CmdGetSignPageData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetSignPageData,
            CmdSignToday = (int)Gamelogic.MsgId.EMsgToCsfromGsSignToday,
            CmdGetCountdownReward = (int)Gamelogic.MsgId.EMsgToCsfromGsGetCountdownReward,
            CmdGetNewcomerData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetNewcomerData,
            CmdGetNewcomerTaskData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetNewcomerTaskData,
            CmdGetNewcomerTaskReward = (int)Gamelogic.MsgId.EMsgToCsfromGsGetNewcomerTaskReward,
            CmdGetActivityTaskData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetActivityTaskData,
            CmdGetActivityStoreData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetActivityStoreData,
            CmdGetActivityDropData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetActivityDropData,
            CmdGetActivityMailData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetActivityMailData,
            CmdGetActivityTaskReward = (int)Gamelogic.MsgId.EMsgToCsfromGsGetActivityTaskReward,
            CmdPurchaseActivityStore = (int)Gamelogic.MsgId.EMsgToCsfromGsPurchaseActivityStore,
            CmdActivityRedDot = (int)Gamelogic.MsgId.EMsgToCsfromGsNotifyTaskActivityNewSign,
            CmdGetNewcomerStoreData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetNewcomerStoreData,
            CmdPurchaseNewcomerStore = (int)Gamelogic.MsgId.EMsgToCsfromGsPurchaseNewcomerStore,
            CmdGetNewcomerVipRewardsData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetNewcomerVipRewardsData,
            CmdGetNewcomerVipRewards = (int)Gamelogic.MsgId.EMsgToCsfromGsGetNewcomerVipRewards,
            CmdBuyCard = (int)Gamelogic.MsgId.EMsgToCsfromGsBuyCard,
            CmdBuyTimeLimitGift = (int)Gamelogic.MsgId.EMsgToCsfromGsBuyTimeLimitGift,
            CmdGetWonderEnterData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetWonderEnterData,
            CmdGetCumulativeMonthCardBigData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetBigMonthCardData,
            CmdGetCumulativeMonthCardSmallData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetSmallMonthCardData,
            CmdGetCumulativeMonthCardWeeklyData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetWeeklyCardData,
            CmdGetFundPageData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetFundPageData,
            CmdGetDetailBagInfo = (int)Gamelogic.MsgId.EMsgToCsfromGsGetCommonTimeGiftData,
            CmdGetNewDetailBagInfo = (int)Gamelogic.MsgId.EMsgToCsfromGsGetDailyTimeGiftPage,
            CmdGetNewPlayersDetailBagInfo = (int)Gamelogic.MsgId.EMsgToCsfromGsGetNewcomerGiftPage,
            CmdGetExtraDetailBagInfo = (int)Gamelogic.MsgId.EMsgToCsfromGsGetWeeklyTimeGiftPage,
            CmdGetMonthCardBuyPage = (int)Gamelogic.MsgId.EMsgToCsfromGsGetMonthCardBuyPage,
            CmdBuyOrder = (int)Gamelogic.MsgId.EMsgToCsfromGsBuyCardOrder,
            CmdGetFirstChargePage = (int)Gamelogic.MsgId.EMsgToCsfromGsGetFirstChargePage,
            CmdGetFirstChargeRewards = (int)Gamelogic.MsgId.EMsgToCsfromGsGetFirstChargeRewards,
            CmdGetTotalChargePage = (int)Gamelogic.MsgId.EMsgToCsfromGsGetTotalChargePage,
            CmdGetTotalChargeRewards = (int)Gamelogic.MsgId.EMsgToCsfromGsGetTotalChargeRewards,
            CmdGiftCodeRedeem = (int)Gamelogic.MsgId.EMsgToCsfromGsGiftCodeRedeem,
            CmdGetBuyBankPage = (int)Gamelogic.MsgId.EMsgToCsfromGsGetBuyBankPage,
            CmdBuyTimeGiftOder = (int)Gamelogic.MsgId.EMsgToCsfromGsBuyTimeGiftOrder,
            CmdGetFundReward = (int)Gamelogic.MsgId.EMsgToCsfromGsGetFundReward,
            CmdGetTaskTimeGitData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetTaskTimeGiftPage,
            CmdGetTaskTimeGiftTypePage = (int)Gamelogic.MsgId.EMsgToCsfromGsGetTaskTimeGiftType,
            CmdOtherGiftRedeem = (int)Gamelogic.MsgId.EMsgToCsfromGsOtherGiftRedeem,
            /// <summary>
            /// This member and the next come from two different reply ids. HandleMessage stacks
            /// both cases onto one body because both payloads are parsed as
            /// ResGetActivityHeroLimitData and go to the same summon handler.
            /// </summary>
            CmdGetActivityHeroGetOrUpLimitTime = (int)Gamelogic.MsgId.EMsgToCsfromGsGetActivityLimitSummon,
            CmdGetActivityHeroGetOrUpLimitTimes = (int)Gamelogic.MsgId.EMsgToCsfromGsGetActivityTargetSummon,
            CmdNewOpenGiftSign = (int)Gamelogic.MsgId.EMsgToCsfromGsNotifyTaskGiftNewSign,
            CmdGetActivityRankPage = (int)Gamelogic.MsgId.EMsgToCsfromGsGetActivityRankPage,
            CmdGetActivityWholePowerRankPage = (int)Gamelogic.MsgId.EMsgToCsfromGsGetActivityWholePowerPage,
            CmdRefreshActivityHeroPower = (int)Gamelogic.MsgId.EMsgToCsfromGsReqRefreshActivityHeroPower,
            CmdGetLifeLongCardBuyPage = (int)Gamelogic.MsgId.EMsgToCsfromGsGetLifeLongCardBuyPage,
            CmdCallDiamondWheel = (int)Gamelogic.MsgId.EMsgToCsfromGsCallDiamondWheel,
            CmdGetDiamondWheelPage = (int)Gamelogic.MsgId.EMsgToCsfromGsGetDiamondWheelPage,
            CmdCallDailyFirstDiamondWheel = (int)Gamelogic.MsgId.EMsgToCsfromGsCallDailyFirstDiamondWheel,
            CmdGetDailyFirstDiamondWheelPage = (int)Gamelogic.MsgId.EMsgToCsfromGsGetDailyFirstDiamondWheelPage,
            CmdCallOneDiamondWheel = (int)Gamelogic.MsgId.EMsgToCsfromGsCallOneDiamondWheel,
            CmdGetOneDiamondWheelPage = (int)Gamelogic.MsgId.EMsgToCsfromGsGetOneDiamondWheelPage,
            CmdGrandMonthCardPage = (int)Gamelogic.MsgId.EMsgToCsfromGsGetGrandMonthCardPage,
            CmdBuyActivityGrandMonthCard = (int)Gamelogic.MsgId.EMsgToCsfromGsActivityGrandMonthCard,
            CmdGrandLifeLongCardPage = (int)Gamelogic.MsgId.EMsgToCsfromGsGetGrandLifeLongCardPage,
            CmdGetSigelMocthCardPage = (int)Gamelogic.MsgId.EMsgToCsfromGsExtremeMonthCardBuyPage,
            CmdGetTimeLimitActivityPageData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetActivityTimeLimitEnterData,
            CmdGetFestivalActivityPageData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetActivityFestivalEnterData,
            CmdGetWeeklySignPageData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetWeeklySignPageData,
            CmdWeeklySignTodayReq = (int)Gamelogic.MsgId.EMsgToCsfromGsWeeklySignToday,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        static class GAMEEVENT
        {
            /// <summary>
            /// Every constant in this class is passed to CastEvent together with the channel name
            /// "Logic2UI". Several constants here share one handler target. For example, 获取精彩活动页面数据
            /// is cast by the drop, mail, month card, weekly card and fund handlers alike, so its
            /// listener has to tell the payloads apart by what it reads from the board.
            /// </summary>
            public const int 呼叫碎钻获取页面数据 = (int)CS_Logic2UI.MsgId.GET_SINGLECHARGE_DIAMOND_ROLL_ACTIVITY;
            public const int 呼叫碎钻抽取活动 = (int)CS_Logic2UI.MsgId.CALL_SINGLECHARGE_DIAMOND_ROLL_RESULT;
            public const int 获取抽取钻石界面信息 = (int)CS_Logic2UI.MsgId.CALL_FIRSTCHARGE_DIAMOND_ROLL_RESULT;
            public const int 获取每日首充转盘页面信息 = (int)CS_Logic2UI.MsgId.GET_FIRSTCHARGE_DIAMOND_ROLL_ACTIVITY;
            public const int 钻石抽取抽数 = (int)CS_Logic2UI.MsgId.CALL_DIAMOND_ROLL_RESULT;
            public const int 钻石转盘页面数据 = (int)CS_Logic2UI.MsgId.GET_DIAMOND_ROLL_ACTIVITY;
            public const int 登陆签到消息领取登录奖励 = (int)CS_Logic2UI.MsgId.GET_SIGN_RESULT;
            public const int 获取精彩活动页面数据 = (int)CS_Logic2UI.MsgId.REFRESH_SAMPLE_ACTIVITY;
            public const int 获取精彩活动列表页面数据 = (int)CS_Logic2UI.MsgId.REFRESH_LIST_ACTIVITY;
            public const int 活动奖励领取 = (int)CS_Logic2UI.MsgId.REFRESH_ACTIVITY_TASK_LISTACTIVITY;
            public const int 获取限时倒计时奖励返回结果 = (int)CS_Logic2UI.MsgId.REFRESH_COUNTDOWN_REWARD;
            public const int 嘉年华任务奖励返回结果 = (int)CS_Logic2UI.MsgId.REFRESH_CARNIVAL_TASK_LISTACTIVITY;
            public const int 嘉年华详情页面数据 = (int)CS_Logic2UI.MsgId.REFRESH_CARNIVAL_ACTIVITY;
            public const int 获取活动商店购买结果 = (int)CS_Logic2UI.MsgId.REFRESH_ACTIVITY_STORE_LIST;
            public const int 嘉年华任务活动界面数据获取成功 = (int)CS_Logic2UI.MsgId.GET_CARNIVAL_TASK_ACTIVITY_DATA;
            public const int 嘉年华任务奖励领取 = (int)CS_Logic2UI.MsgId.GET_CHARGE_REWARD;
            public const int 嘉年华礼包VIP奖励领取 = (int)CS_Logic2UI.MsgId.GET_VIP_GIFT_REWARD;
            public const int 获取买卡结果 = (int)CS_Logic2UI.MsgId.GET_CARD_RESULT;
            public const int 等级补给包限时礼包购买返回结果 = (int)CS_Logic2UI.MsgId.REFRESH_LEVEL_PACK_POPUP;
            public const int 获取等级礼包活动页面数据 = (int)CS_Logic2UI.MsgId.REFRESH_LEVEL_ACTIVITY;
            public const int 显隐等级补给包页面_从确认显示 = (int)CS_Logic2UI.MsgId.REFRESH_LEVEL_GIFT_BTN;
            public const int 领取基金 = (int)CS_Logic2UI.MsgId.FUND_GET_REWARD;
            public const int 获取买月卡界面 = (int)CS_Logic2UI.MsgId.REFRESH_KINGDOM_ACTIVITY;
            public const int 获取元素物品活动页面数据 = (int)CS_Logic2UI.MsgId.GET_BANK_PAGE_DATA;
            public const int 活动内侧回馈领取完成 = (int)CS_Logic2UI.MsgId.GET_CHARGE_RETURN_SECCESS;
            public const int 获取内侧回馈页面数据 = (int)CS_Logic2UI.MsgId.REFRESH_CHARGE_RETURN_ACTIVITY;
            public const int 获取活动档期召唤相关数据 = (int)CS_Logic2UI.MsgId.GET_SUMMON_ACTIVITY_DATA;
            public const int 刷新累充活动页面 = (int)CS_Logic2UI.MsgId.GET_TOTAL_CHARGE_PAGE_DATA;
            public const int 人民币购买返回 = (int)CS_Logic2UI.MsgId.REFRESH_FIRST_CHARGE_BTN;
            public const int 刷新首充活动页面 = (int)CS_Logic2UI.MsgId.GET_FIRST_CHARGE_PAGE_DATA;
            public const int 排行榜活动数据获取通知 = (int)CS_Logic2UI.MsgId.REFRESH_RANK_LIST_ACTIVITY;
            public const int 获取终身卡界面 = (int)CS_Logic2UI.MsgId.REFRESH_LIFE_CARD_ACTIVITY;
            public const int 获取至尊卡片界面 = (int)CS_Logic2UI.MsgId.REFRESH_EXTRENE_CARD_ACTIVITY;
            public const int 每日补充礼包消息更新 = (int)CS_Logic2UI.MsgId.GET_WEEKLY_SIGN_RESULT;
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        static class MainUIGameEvent
        {
            /// <summary>
            /// These constants are cast on the "NewLogic2UI" channel. The red dot handlers below
            /// use them after updating the Tab*, Carnival* and unReceived* counters on the
            /// blackboard.
            /// </summary>
            public const int 精彩活动红点刷新 = (int)CS_NewLogic2UI.MsgId.ACTIVITY_NEW_CHANGE;
            public const int 卡片活动红点刷新 = (int)CS_NewLogic2UI.MsgId.CARD_ACTIVITY_NEW_CHANGE;
            public const int 精彩限时活动红点刷新 = (int)CS_NewLogic2UI.MsgId.TIME_LIMIT_ACTIVITY_NEW_CHANGE;
            public const int 节日活动红点刷新 = (int)CS_NewLogic2UI.MsgId.FESTIVAL_ACTIVITY_NEW_CHANGE;
            public const int 嘉年华红点刷新 = (int)CS_NewLogic2UI.MsgId.CARNIVAL_NEW_SIGN;
            public const int 月卡红点 = (int)CS_NewLogic2UI.MsgId.NEW_FUND_CHANGE;
            public const int 王者宝藏已领取 = (int)CS_NewLogic2UI.MsgId.NEW_CUMULATIVE_CARD_CHANGE;
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        static class NewLogicEvents
        {
            /// <summary>
            /// This constant is the only one cast on the "NewLogic" channel, after the weekly sign
            /// claim has stored its red dot status and remaining seconds.
            /// </summary>
            public const int 七天奉献活动红点刷新 = (int)CS_NewLogic.MsgId.WEEKLY_SIGN_ACTIVITY_SIGN;
        }

        /// <summary>
        /// Activity tab types, from ActivityModleType.
        /// </summary>
        static class ModelType
        {
            /// <summary>
            /// These values become modleType on the fixed tabs that the main activity page builds
            /// on the client, as opposed to tabs built from the server's RecordList, whose
            /// modleType comes from the record itself.
            /// </summary>
            public const int 登录奖励 = (int)ActivityModleType.登录奖励;
            public const int 累计获取王国特权 = (int)ActivityModleType.累计获取王国特权;
            public const int 累计终身卡 = (int)ActivityModleType.累计终身卡;
            public const int 充值返还 = (int)ActivityModleType.内测返还;
            public const int 基金奖励 = (int)ActivityModleType.通用基金活动;
            public const int 七天战力排行榜 = (int)ActivityModleType.七天战力排行榜;
            public const int 至尊卡 = (int)ActivityModleType.至尊卡;
        }

        #region 消息注册
        /// <summary>
        /// Single entry point for this group of replies. msgData is parsed here, inside each case,
        /// so a payload is decoded only when its id matches a case.
        /// </summary>
        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            // There is no default case, so an id that matches no case is dropped silently without
            // parsing msgData.
            switch (msgId)
            {
                //-------------------活动---------------------
                case (int) CmdGame.CmdGetCommonActivityPageData:
                    // The card activity popup is opened without a name argument, so
                    // activityPopupName becomes the default empty string. The time-limited and
                    // festival cases further down pass a localized title instead.
                    EMsgToCsfromGsGetCommonActivityPageData(ResGetCommonActivityData.Parser.ParseFrom(msgData),
                        ActivityPopupType.CardActivity);
                    break;
                case (int) CmdGame.CmdGetTaskGiftEnter:
                    // Level task entries share the common page's tab filtering but go through
                    // their own handler, which always sets the popup title from a fixed
                    // localization key.
                    EMsgToCsfromGsGetLevelActivityPageData(ResGetTaskGiftEnterData.Parser.ParseFrom(msgData),
                        ActivityPopupType.LevelTaskActivity);
                    break;
                //签到
                case (int) CmdGame.CmdGetSignPageData:
                    EMsgToCsfromGsGetSignPageData(ResGetSignPageData.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdSignToday:
                    EMsgToCsfromGsGetSignToday(ResSignToday.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetCountdownReward:
                    EMsgToCsfromGsGetCountDownRewards(ResGetCountdownReward.Parser.ParseFrom(msgData));
                    break;
                //----------------嘉年华------------------------
                case (int) CmdGame.CmdGetNewcomerData:
                    ResGetNewcomerData resData = ResGetNewcomerData.Parser.ParseFrom(msgData);
                    EMsgToCsfromGsGetCarnivalPageData(resData);
                    break;
                case (int) CmdGame.CmdGetNewcomerTaskData:
                    EMsgToCsfromGsGetCarnivalDetailData(ResGetNewcomerTaskData.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetNewcomerTaskReward:
                    EMsgToCsfromGsGetCarnivalRewardData(ResGetNewcomerTaskReward.Parser.ParseFrom(msgData));
                    break;
                //-------------活动------------------------------
                //---------------任务活动-------------------------
                case (int) CmdGame.CmdGetActivityTaskData:
                    EMsgToCsfromGsGetActivityTaskData(ResGetActivityTaskData.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetActivityStoreData:
                    EMsgToCsfromGsGetActivityStoreData(ResGetActivityStoreData.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetActivityDropData:
                    EMsgToCsfromGsGetActivityDropData(ResGetActivityDropData.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetActivityMailData:
                    EMsgToCsfromGsGetActivityMailData(ResGetActivityMailData.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetActivityTaskReward:
                    EMsgToCsfromGsGetActivityRewardData(ResGetActivityTaskReward.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdPurchaseActivityStore:
                    EMsgToCsfromGsGetActivityPurchaseData(ResPurchaseActivityStore.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdActivityRedDot:
                    EMsgToCsfromGsActivityRedDot(UnReceiveActivitySign.Parser.ParseFrom(msgData));
                    break;

                //-------------嘉年华礼包-----------------------
                case (int) CmdGame.CmdGetNewcomerStoreData:
                    EMsgToCsfromGsGetCarnivalCountChargeData(ResGetNewcomerStoreData.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdPurchaseNewcomerStore:
                    EMsgToCsfromGsGetCarnivalCountChargeRewardData(
                        ResPurchaseNewcomerStore.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetNewcomerVipRewardsData:
                    EMsgToCsfromGsGetCarnivalVIPRewardData(ResNewcomerVipRewardsData.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetNewcomerVipRewards:
                    EMsgToCsfromGsGetCarnivalVipRewardData(ResGetNewcomerVipRewards.Parser.ParseFrom(msgData));
                    break;
                //-------------嘉年华礼包-----------------------

                //-------------装备卡活动-----------------------
                case (int) CmdGame.CmdBuyCard:
                    EMsgToCsfromGsGetBuyCardData(ResBuyCard.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdBuyTimeLimitGift:
                    EMsgToCsfromGsGetTimeLimitGiftData(ResBuyTimeLimitGift.Parser.ParseFrom(msgData));
                    break;
                //主活动页面获取
                case (int) CmdGame.CmdGetWonderEnterData:
                    EMsgToCsfromGsGetMainActivityPageData(ResGetWonderEnterData.Parser.ParseFrom(msgData));
                    break;
                //月卡活动
                case (int) CmdGame.CmdGetCumulativeMonthCardBigData:
                    EMsgToCsfromGsGetBigMonthPageData(ResBigMonthCardData.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetCumulativeMonthCardSmallData:
                    EMsgToCsfromGsGetSmallMonthPageData(ResSmallMonthCardData.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetCumulativeMonthCardWeeklyData:
                    EMsgToCsfromGsGetWeeklyMonthPageData(ResWeeklyCardData.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetFundPageData:
                    EMsgToCsfromGsGetFundPageData(ResFundPageData.Parser.ParseFrom(msgData));
                    break;

                // Four reply ids (common, daily, newcomer and weekly time gifts) all carry
                // ResGetCommonTimeGiftData and end in the same handler. That handler writes
                // ActivityListData and casts the list event, so the four kinds differ only by what
                // the server puts in the payload. The MMLogger calls in the two middle cases only
                // log and do not change the flow.
                case (int) CmdGame.CmdGetDetailBagInfo:
                    EMsgToCsfromGsGetTimedDetailBagData(ResGetCommonTimeGiftData.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetNewDetailBagInfo:
                    MMLogger.Log("每日补充礼包");
                    EMsgToCsfromGsGetTimedDetailBagData(ResGetCommonTimeGiftData.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetNewPlayersDetailBagInfo:
                    MMLogger.Log("每日补充礼包");
                    EMsgToCsfromGsGetTimedDetailBagData(ResGetCommonTimeGiftData.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetExtraDetailBagInfo:
                    EMsgToCsfromGsGetTimedDetailBagData(ResGetCommonTimeGiftData.Parser.ParseFrom(msgData));
                    break;
                //-----------获取月卡----------------------
                case (int) CmdGame.CmdGetMonthCardBuyPage:
                    EMsgToCsfromGsGetKingdomPrivilegePageData(ResGetMonthCardBuyPage.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdBuyOrder:
                    EMsgToCsfromGsGetCardOrder(ResBuyOrder.Parser.ParseFrom(msgData));
                    break;
                //------------首冲礼包----------------------------------
                case (int) CmdGame.CmdGetFirstChargePage:
                    EMsgToCsfromGsGetFirstChargePage(ResGetFirstChargePage.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetFirstChargeRewards:
                    EMsgToCsfromGsGetFirstChargeRewards(ResGetFirstChargeRewards.Parser.ParseFrom(msgData));
                    break;
                //------------累充礼包----------------------------------
                case (int) CmdGame.CmdGetTotalChargePage:
                    EMsgToCsfromGsGetTotalChargePage(ResGetTotalChargePage.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetTotalChargeRewards:
                    EMsgToCsfromGsGetTotalChargeRewards(ResGetTotalChargeRewards.Parser.ParseFrom(msgData));
                    break;
                //---------------兑换码----------------------
                case (int) CmdGame.CmdGiftCodeRedeem:
                    MMLogger.Log("兑换码接收");
                    EMsgToCsfromGsGetRedeemCodeData(ResGiftCodeRedeem.Parser.ParseFrom(msgData));
                    break;
                //存钱罐   
                case (int) CmdGame.CmdGetBuyBankPage:
                    MMLogger.Log("小猪存钱罐");
                    EMsgToCsfromGsGetBankPageData(ResGetBuyBankPage.Parser.ParseFrom(msgData));
                    break;
                //------------限时礼包
                case (int) CmdGame.CmdBuyTimeGiftOder:
                    MMLogger.Log("限时礼包获取订单");
                    EMsgToCsfromGsBuyTimeGiftOrder(ResBuyOrder.Parser.ParseFrom(msgData));
                    break;
                //-----------领取基金---------------------   
                case (int) CmdGame.CmdGetFundReward:
                    MMLogger.Log("成长基金奖励结果    领取");
                    EMsgToCsfromGsGetFundRewardData(ResGetFundReward.Parser.ParseFrom(msgData));
                    break;
                //-----------等级补给包---------------------   
                case (int) CmdGame.CmdGetTaskTimeGitData:
                    MMLogger.Log("等级补给包    页面数据接收");
                    EMsgToCsfromGsGetLevelSupplyPageData(ResGetTaskTimeGiftData.Parser.ParseFrom(msgData));
                    break;

                case (int) CmdGame.CmdGetTaskTimeGiftTypePage:
                    MMLogger.Log("等级补给包 弹窗 页面数据");
                    EMsgToCsfromGsGetLevelSupplyPopupPageData(ResTaskTimeGiftType.Parser.ParseFrom(msgData));
                    break;
                //--------------内测返利--------------------------
                case (int) CmdGame.CmdOtherGiftRedeem:
                    MMLogger.Log("内测返还页面数据 页面数据");
                    EMsgToCsfromGsGetChargeReturnData(ResOtherGiftRedeem.Parser.ParseFrom(msgData));
                    break;
                // Two stacked case labels: both summon reply kinds are decoded and handled
                // identically.
                case (int) CmdGame.CmdGetActivityHeroGetOrUpLimitTime:
                case (int) CmdGame.CmdGetActivityHeroGetOrUpLimitTimes:
                    EMsgToCsfromGsGetSummonActivityData(ResGetActivityHeroLimitData.Parser.ParseFrom(msgData));
                    break;

                //等级礼包
                case (int) CmdGame.CmdNewOpenGiftSign:
                    EMsgToCsfromGsLevelPackNotify(NewOpenGiftSign.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetActivityRankPage:
                    EMsgToCsfromGsGetActivityRankListPageData(ResGetActivityRankPage.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetActivityWholePowerRankPage:
                    EMsgToCsfromGsGetWholePowerRankListPageData(ResGetActivityWholePowerPage.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdRefreshActivityHeroPower:
                    EMsgToCsfromGsReqRefreshActivityHeroPower(ResRefreshActivityHeroPower.Parser.ParseFrom(msgData));
                    break;
                //终身卡
                case (int) CmdGame.CmdGetLifeLongCardBuyPage:
                    EMsgToCsfromGsGetLifeCardPrivilegePageData(ResGetLifeLongCardBuyPage.Parser.ParseFrom(msgData));
                    break;
            //--------------------------- 5.3 toc --------------------------------- 
                case (int) CmdGame.CmdCallDiamondWheel:
                    EMsgToCsfromGsCallDiamondWheel(ResCallDiamondWheel.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetDiamondWheelPage:
                    EMsgToCsfromGsGetDiamondWheelPage(ResGetDiamondWheelPage.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdCallDailyFirstDiamondWheel:
                    // Inside this class the simple name ResCallDailyFirstDiamondWheel refers to
                    // the handler method of that name. The parser type therefore has to be written
                    // with its Gamelogic namespace, and the same holds for the case that follows.
                    ResCallDailyFirstDiamondWheel(Gamelogic.ResCallDailyFirstDiamondWheel.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetDailyFirstDiamondWheelPage:
                    ResGetDailyFirstDiamondWheelPage(Gamelogic.ResGetDailyFirstDiamondWheelPage.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdCallOneDiamondWheel:
                    EMsgToCsfromGsCallOneDiamondWheel(ResCallOneDiamondWheel.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGetOneDiamondWheelPage:
                    EMsgToCsfromGsGetOneDiamondWheelPage(ResGetOneDiamondWheelPage.Parser.ParseFrom(msgData));
                    break;
                //-----------------累计活动-------------------------
                case (int) CmdGame.CmdGrandMonthCardPage:
                    EMsgToCsfromGsGetCumulativeKingdomPrivilegePageData(ResGrandMonthCardPage.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdBuyActivityGrandMonthCard:
                    EMsgToCsfromGsGetActiveCumulativeCardData(ResActivityGrandMonthCard.Parser.ParseFrom(msgData));
                    break;
                case (int) CmdGame.CmdGrandLifeLongCardPage:
                    EMsgToCsfromGsGetActiveCumulativeLifeCardPrivilegePageData(ResGrandLifeLongCardPage.Parser.ParseFrom(msgData));
                    break;
                //----------------单冲月卡活动------------------
                case (int) CmdGame.CmdGetSigelMocthCardPage:
                    EMsgToCsfromGsGetExtremeCardPageData(ResGetSingleCardBuyPage.Parser.ParseFrom(msgData));
                    break;
                //新精彩活动
                case (int)CmdGame.CmdGetTimeLimitActivityPageData:
                    // The time-limited and festival replies reuse the common activity handler.
                    // They differ only in the popup type and in the localized title passed as the
                    // name argument.
                    EMsgToCsfromGsGetCommonActivityPageData(ResGetCommonActivityData.Parser.ParseFrom(msgData),
                        ActivityPopupType.TimeLimitActivity, LocalizationHelper.FormatString("Local_CS_ZYY_233"));
                    break;
                case (int)CmdGame.CmdGetFestivalActivityPageData:
                    EMsgToCsfromGsGetCommonActivityPageData(ResGetCommonActivityData.Parser.ParseFrom(msgData),
                        ActivityPopupType.FestivalActivity, LocalizationHelper.FormatString("Local_CS_ZYY_232"));
                    break;
                //------------每日签到页面数据-----------------
                case (int)CmdGame.CmdGetWeeklySignPageData:
                    // The weekly sign page builds a task list on the blackboard. The weekly sign
                    // claim updates rewards, the sign date and the red dot state.
                    EMsgToCsfromGsGetWeeklySignActivityData(ResGetWeeklySignPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)CmdGame.CmdWeeklySignTodayReq:
                    EMsgToCsfromGsGetWeeklySignTodayData(ResWeeklySignToday.Parser.ParseFrom(msgData));
                    break;
            }
        }
        #endregion

        #region 服务器下发

        /// <summary>
        /// Builds the page model for the single-charge diamond wheel and stores it under
        /// SingleChargeDiamondRollPageData before casting 呼叫碎钻获取页面数据. A failed status leaves both
        /// the board and the UI unchanged.
        /// </summary>
        private static void EMsgToCsfromGsGetOneDiamondWheelPage(ResGetOneDiamondWheelPage resData)
        {
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            SingleChargeRollActivityData roundData = new SingleChargeRollActivityData();
            // The wheel is always given eight slots of one diamond each, no matter how many
            // entries RewardPer has. The reply provides multipliers and a base amount rather than
            // per-slot rewards.
            for (int i = 0; i < 8; i++)
            {
                roundData.RewardItemList.Add(new CommonReward(RewardType.钻石, 1));
            }
            for (int i = 0; i < resData.RewardPer.Count; i++)
            {
                // RewardPer arrives scaled by 10000. For example 15000 becomes 1.5f and 2500
                // becomes 0.25f. The 1f factor forces float division, which keeps 2500/10000 from
                // truncating to 0.
                roundData.multipleValueList.Add((resData.RewardPer[i] * 1f) / 10000);
            }
            roundData.currentBaseDiamond = resData.BaseAmount;
            roundData.activityIconID = 42;
            roundData.dateTimeLabel = resData.DateTime;
            roundData.remainSec = (int) resData.LeftSec;
            roundData.currentNeedPrice = resData.NextLimitAmount;
            roundData.availableCount = resData.LeftGotTimes;
            // Status is cast straight to RollStatus, so the server's numbering has to match that
            // enum's values.
            roundData.rollStatus = (RollStatus) resData.Status;
            GS2CSHandler.BlackBoard.WriteInfo("SingleChargeDiamondRollPageData", roundData);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.呼叫碎钻获取页面数据, "Logic2UI");
        }

        //碎钻抽取
        private static void EMsgToCsfromGsCallOneDiamondWheel(ResCallOneDiamondWheel resData)
        {
            // The draw reply rebuilds the same kind of model as the page reply, but without the
            // date label or remaining seconds. It also stores the landing position and amount that
            // the page reply lacks.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            // The diamond balance is updated from the server's CurDiamond before the event is
            // cast, so a UI refreshing on the event shows the post-draw balance.
            User.Me.UpdateDiamond(resData.CurDiamond);
            SingleChargeRollActivityData roundData = new SingleChargeRollActivityData();
            for (int i = 0; i < 8; i++)
            {
                roundData.RewardItemList.Add(new CommonReward(RewardType.钻石, 1));
            }
            for (int i = 0; i < resData.RewardPer.Count; i++)
            {
                roundData.multipleValueList.Add((resData.RewardPer[i] * 1f) / 10000);
            }
            roundData.currentBaseDiamond = resData.BaseAmount;
            roundData.activityIconID = 42;
            roundData.currentNeedPrice = resData.NextLimitAmount;
            roundData.availableCount = resData.LeftGotTimes;
            roundData.rollStatus = (RollStatus) resData.Status;
            // The stored position is the server's LastRewardPos plus one, so a reply of 0 is
            // stored as 1. Readers of DiamondRollCallLastPos get the shifted value.
            GS2CSHandler.BlackBoard.WriteInt("DiamondRollCallLastPos", resData.LastRewardPos + 1);
            GS2CSHandler.BlackBoard.WriteInt("DiamondRollCallRewardAmount", resData.RewardAmount);
            // The draw result is stored under SingleChargeRollPageData, which is a different key
            // from the SingleChargeDiamondRollPageData written by the page handler. Each event's
            // listener therefore reads its own key.
            GS2CSHandler.BlackBoard.WriteInfo("SingleChargeRollPageData", roundData);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.呼叫碎钻抽取活动, "Logic2UI");
        }

        //呼叫钻石抽取--出来
        private static void ResCallDailyFirstDiamondWheel(ResCallDailyFirstDiamondWheel resData)
        {
            // The daily first-charge draw stores only the balance, landing position, amount and
            // raw status. The page model is left to ResGetDailyFirstDiamondWheelPage.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            User.Me.UpdateDiamond(resData.CurDiamond);
            GS2CSHandler.BlackBoard.WriteInt("DiamondRollCallLastPos", resData.LastRewardPos + 1);
            GS2CSHandler.BlackBoard.WriteInt("DiamondRollCallRewardAmount", resData.RewardAmount);
            // Status is stored uncast through WriteInfo, unlike the page handlers, which convert
            // it to RollStatus inside the model.
            GS2CSHandler.BlackBoard.WriteInfo("DiamondRollStatus", resData.Status);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取抽取钻石界面信息, "Logic2UI");
        }

        private static void ResGetDailyFirstDiamondWheelPage(ResGetDailyFirstDiamondWheelPage resData)
        {
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            // This builds the same eight-slot, multiplier-based layout as the single-charge page,
            // using FirstChargeRollActivityData and a fixed icon id. There are no price or
            // remaining-count fields.
            FirstChargeRollActivityData roundData = new FirstChargeRollActivityData();
            for (int i = 0; i < 8; i++)
            {
                roundData.RewardItemList.Add(new CommonReward(RewardType.钻石, 1));
            }

            for (int i = 0; i < resData.RewardPer.Count; i++)
            {
                roundData.multipleValueList.Add(resData.RewardPer[i] * 1f / 10000);
            }

            roundData.rollStatus = (RollStatus) (resData.Status);
            roundData.currentBaseDiamond = resData.BaseAmount;
            roundData.activityIconID = 41;
            roundData.dateTimeLabel = resData.DateTime;
            roundData.remainSec = (int) resData.LeftSec;
            GS2CSHandler.BlackBoard.WriteInfo("FirstChargeDiamondRollPageData", roundData);

            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取每日首充转盘页面信息, "Logic2UI");
        }


        //钻石抽取结果
        private static void EMsgToCsfromGsCallDiamondWheel(ResCallDiamondWheel resData)
        {
            // The plain diamond wheel draw updates consumed items first and then the diamond
            // balance. Only then does it record the landing position and cast 钻石抽取抽数. RewardAmount
            // is only logged.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            User.Me.UpdateGoodData(resData.CostItemData);
            User.Me.UpdateDiamond(resData.CurDiamond);
            MMLogger.Log("拿到的钻石数量是" + resData.RewardAmount.ToString());
            // As with the other wheels, the stored position is LastRewardPos plus one. Here it is
            // written with WriteInfo rather than WriteInt.
            GS2CSHandler.BlackBoard.WriteInfo("DiamondRollCallLastPos", resData.LastRewardPos + 1);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.钻石抽取抽数, "Logic2UI");
        }

        //---------------钻石转盘请求------------------
        private static void EMsgToCsfromGsGetDiamondWheelPage(ResGetDiamondWheelPage resData)
        {
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            // Unlike the multiplier wheels, this model gets one reward per entry of the server's
            // RewardAmount list, each worth that many diamonds. Three amounts in the reply give
            // three slots.
            DiamondRoundData _data = new DiamondRoundData();

            _data.activityIconID = 40;

            // The price shown is fixed at 1 on the client and is not taken from the reply.
            _data.currentPrice = 1;
            MMLogger.Log("钻石转盘数据" + resData.RewardAmount.Count.ToString());
            foreach (var rewarda in resData.RewardAmount)
            {
                _data.RewardItemList.Add(new CommonReward(RewardType.钻石, rewarda));
            }

            GS2CSHandler.BlackBoard.WriteInfo("DiamondRoundActivity", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.钻石转盘页面数据, "Logic2UI");
        }


        //新活动获取三个表
        private static void EMsgToCsfromGsGetCommonActivityPageData(ResGetCommonActivityData resData,
            ActivityPopupType activityPopupType, string name = "")
        {
            // Shared by the card, time-limited and festival replies. It turns RecordList into
            // tabs, stores the user's card list, and opens UIActivityPopup on the first visible
            // tab. The popup stays closed when no record passes the filter.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UIActivityPopupData uiData = new UIActivityPopupData();
            List<UIActivityTabData> tabDatas = new List<UIActivityTabData>();
            for (int i = 0; i < resData.RecordList.Count; i++)
            {
                Gamelogic.ActivityRecord record = resData.RecordList[i];
                // A record becomes a tab only when it still has time left and the player's level
                // reaches its level. For example, OverLeftSec 3600 with record level 20 is shown
                // at level 25 and hidden at level 15; OverLeftSec 0 is always hidden.
                if (record.OverLeftSec > 0 && User.Me.Level >= record.Level)
                {
                    UIActivityTabData tabData = new UIActivityTabData();
                    tabData.activityId = record.ActivityID;
                    tabData.tabName = LocalizationHelper.FormatString(record.ActivityName);
                    tabData.modleType = record.ActivityModelId;
                    tabData.newCount = record.SignCount;
                    tabData.popupType = activityPopupType;
                    tabData.signCount = record.SignCount;
                    tabData.remainSec = (int) (record.OverLeftSec);
                    tabData.discount = record.DiscountShow;
                    MMLogger.Log("精彩活动已完成个数：" + record.SignCount + "活动名称： " + record.ActivityName);
                    tabDatas.Add(tabData);
                }
            }

            uiData.tabListShow = tabDatas;
            uiData.userCardLevelList = new List<CardType>();
            for (int i = 0; i < resData.UserCardList.Count; i++)
            {
                uiData.userCardLevelList.Add((CardType) resData.UserCardList[i]);
            }

            // ActivityCardList is written before the empty-tab return. The card purchase handlers
            // read and extend it, so it is refreshed even when no popup opens.
            GS2CSHandler.BlackBoard.WriteInfo("ActivityCardList", uiData.userCardLevelList);

            uiData.popType = activityPopupType;
            // With no visible tab there is nothing to select, so the method returns without
            // opening a window.
            if (tabDatas.Count == 0) return;
            uiData.selectedTabData = tabDatas[0];
            uiData.activityPopupName = name;
            DQWindowManager.Instance.OpenWindow<UIActivityPopup>(uiData);
        }


        //签到活动数据获取结果
        private static void EMsgToCsfromGsGetSignPageData(ResGetSignPageData resData)
        {
            // Converts the login sign page into UILoginRewardItemData entries with a status and a
            // today flag, then opens UIActivityPopup directly with the login data.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            MMLogger.Log($"签到页面数据{resData}");
            UIActivityPopupData uiActivityPopupData = new UIActivityPopupData();
            UILoginRewardAcyivityData loginReawardData = new UILoginRewardAcyivityData();
            loginReawardData.isGotToday = resData.IsGotToday;
            loginReawardData.signCount = resData.CountinuousDate;
            RepeatedField<ResGetSignPageData.Types.SignRewardData> rewardList = resData.SignRewardList;
            List<UILoginRewardItemData> realRewardList = new List<UILoginRewardItemData>();
            for (int i = 0; i < rewardList.Count; i++)
            {
                ResGetSignPageData.Types.SignRewardData data = rewardList[i];
                var loginItemData = new UILoginRewardItemData();
                loginItemData.dataId = data.Date;
                loginItemData.isToday = false;
                // isToday marks the day being claimed now or just claimed. With CountinuousDate 3
                // and nothing claimed today, Date 4 is today. With today already claimed, Date 3
                // is today.
                if (resData.CountinuousDate + 1 == data.Date && !resData.IsGotToday)
                {
                    loginItemData.isToday = true;
                }
                else if (resData.IsGotToday && resData.CountinuousDate == data.Date)
                {
                    loginItemData.isToday = true;
                }

                // Status per entry, for CountinuousDate 3. Dates 1 to 3 are IsGet. Date 4 is
                // CanGet if today is unclaimed and CantGet if it is claimed. Dates 5 and above are
                // CantGet.
                if (data.Date <= resData.CountinuousDate)
                {
                    loginItemData.status = LoginRewardItemStatus.IsGet;
                }
                else if (data.Date == resData.CountinuousDate + 1)
                {
                    if (resData.IsGotToday)
                    {
                        loginItemData.status = LoginRewardItemStatus.CantGet;
                    }
                    else
                    {
                        loginItemData.status = LoginRewardItemStatus.CanGet;
                    }
                }
                else if (data.Date > resData.CountinuousDate + 1)
                {
                    loginItemData.status = LoginRewardItemStatus.CantGet;
                }

                // Each day carries a single reward, converted by
                // CommonRewardHelper.GsReward2CommonReward.
                loginItemData.reward = CommonRewardHelper.GsReward2CommonReward(data.RewardData);
                realRewardList.Add(loginItemData);
            }

            loginReawardData.loginRewardItemList = realRewardList;
            uiActivityPopupData.loginActivityData = loginReawardData;
            DQWindowManager.Instance.OpenWindow<UIActivityPopup>(uiActivityPopupData);
        }

        //签到结果接口
        internal static void EMsgToCsfromGsGetSignToday(ResSignToday resData)
        {
            // Applies the claimed reward to the user and stores the new streak and reward list. It
            // passes RedDot to GS2CSHandler.HandleRedDotData, then casts 登陆签到消息领取登录奖励 so the UI
            // reads SignCount and SignRewardList after they are written.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            User.Me.UpdateGetReward(resData.GetReward);
            List<CommonReward> rewardList = new List<CommonReward>();
            rewardList.Add(CommonRewardHelper.GsReward2CommonReward(resData.GetReward.RewardData));
            GS2CSHandler.BlackBoard.WriteInfo("SignCount", resData.CountinuousDate);
            GS2CSHandler.BlackBoard.WriteInfo("SignRewardList", rewardList);
            GS2CSHandler.HandleRedDotData(resData.RedDot);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.登陆签到消息领取登录奖励, "Logic2UI");
        }

        /// <summary>
        /// Builds a simple activity page from a drop reply and shares the SampleActivityData key
        /// and event with the mail and month-card pages. The last of these replies to arrive is
        /// what a listener reads.
        /// </summary>
        private static void EMsgToCsfromGsGetActivityDropData(ResGetActivityDropData resData)
        {
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UISampleActivityData _data = new UISampleActivityData();
            _data.activityId = 1; //自定义的id，解析的时候拆分使用
            _data.timeLeft = (int) resData.LeftTime;
            _data.iconId = resData.IconId;
            _data.activityDes = LocalizationHelper.FormatString(resData.Descirbe);
            List<CommonReward> rewardList = new List<CommonReward>();
            // The loop runs exactly once. The reply holds a single Reward whose item info is
            // looked up by GoodDataManager from TypeDetailID, with Num as the count.
            for (int i = 0; i < 1; i++)
            {
                CommonReward reward = new CommonReward(
                    GoodDataManager.Instance.GetItemInfo(resData.Reward.Good.TypeDetailID), resData.Reward.Good.Num);
                rewardList.Add(reward);
            }

            _data.rewardList = rewardList;
            GS2CSHandler.BlackBoard.WriteInfo("SampleActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取精彩活动页面数据, "Logic2UI");
        }

        /// <summary>
        /// Same shape as the drop page, but the rewards come from the full RewardList, converted
        /// one by one in order.
        /// </summary>
        private static void EMsgToCsfromGsGetActivityMailData(ResGetActivityMailData resData)
        {
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UISampleActivityData _data = new UISampleActivityData();
            _data.activityId = 1; //自定义的id，解析的时候拆分使用
            _data.timeLeft = (int) resData.LeftTime;
            _data.iconId = resData.IconId;
            _data.activityDes = LocalizationHelper.FormatString(resData.Descirbe);
            List<CommonReward> rewardList = new List<CommonReward>();
            for (int i = 0; i < resData.RewardList.Count; i++)
            {
                CommonReward reward = CommonRewardHelper.GsReward2CommonReward(resData.RewardList[i]);
                rewardList.Add(reward);
            }

            _data.rewardList = rewardList;
            GS2CSHandler.BlackBoard.WriteInfo("SampleActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取精彩活动页面数据, "Logic2UI");
        }


        //任务活动
        private static void EMsgToCsfromGsGetActivityTaskData(ResGetActivityTaskData resData)
        {
            // Builds the list page for task activities. Each task goes through
            // GetActivityTaskShowData, then gets its module type, claimable count and limit text.
            // The result is written to ActivityListData before the list event is cast.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UIListActivityData _data = new UIListActivityData();
            _data.iconId = resData.IconId;
            // Whether tasks can be acted on depends only on the activity's remaining time. A
            // LeftTime of 0 marks every task inactive.
            bool isActive = resData.LeftTime > 0;
            List<UIActivityTaskData> taskList = new List<UIActivityTaskData>();
            if (resData.TaskDataList != null)
            {
                for (int i = 0; i < resData.TaskDataList.Count; i++)
                {
                    ActivityTaskData data = resData.TaskDataList[i];
                    UIActivityTaskData taskData = GetActivityTaskShowData(data, isActive);
                    taskData.moduleType = ActivityModleType.任务类型;
                    taskData.canGetNum = data.UnRecieveTimes;
                    // UnRecieveTimes of -1 gives an empty limit. Any other value shows the
                    // completion rate, shortened by GetActivityTaskProgressShow.
                    if (data.UnRecieveTimes == -1)
                    {
                        taskData.limit = "";
                    }
                    else
                    {
                        taskData.limit = GetActivityTaskProgressShow(data.CompleteRate);
                    }

                    taskList.Add(taskData);
                }
            }

            _data.taskList = taskList;
            _data.isRepeatTask = resData.IsRepeatedTask;
            _data.activityId = resData.ActivityID;
            _data.activityDes = UIUtil.GetActivityBannerDes(_data.iconId);
            _data.timeRemain = (int) resData.LeftTime;
            _data.moduleType = ActivityModleType.任务类型;
            // For the specific-hero activity type, the hero to show comes from the first task's
            // Describe, split on commas. A list with no tasks skips this block and leaves
            // showHeroId unset.
            if (HUSingleton<CommonConfig>.Instance.GetActiviyTypeById(_data.iconId) ==
                ActivityType.特定英雄升星&& resData.TaskDataList.Count>0)
            {
                int showHeroId = -1;
                // Three or more parts take the third, and exactly two take the second. For example
                // "x,y,1005" gives 1005, "x,2003" gives 2003, and a single part keeps -1. The
                // chosen part must be an integer string, because int.Parse accepts nothing else.
                string[] param = resData.TaskDataList[0].Describe.Split(',');
                if (param.Length > 2)
                {
                    showHeroId = int.Parse(param[2]);
                }
                else if (param.Length > 1)
                {
                    showHeroId = int.Parse(param[1]);
                }

                _data.showHeroId = showHeroId;
            }

            GS2CSHandler.BlackBoard.WriteInfo("ActivityListData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取精彩活动列表页面数据, "Logic2UI");
        }


        //商店活动
        private static void EMsgToCsfromGsGetActivityStoreData(ResGetActivityStoreData resData)
        {
            if (resData == null)
            {
                MMLogger.Log("内容为空： ");
            }

            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            MMLogger.Log("活动商店型： " + resData);
            // Whether items are active depends only on the activity's remaining time, as on the
            // task page.
            bool isActive = resData.LeftTime > 0;
            List<UIActivityTaskData> taskList = new List<UIActivityTaskData>();
            int costType = 0;
            int costId = 0;
            // The currency shown in the page header comes from the first commodity's consume type
            // and id. Both stay 0 when the list is empty.
            if (resData.CommodityList != null && resData.CommodityList.Count > 0)
            {
                costType = resData.CommodityList[0].Commodities.ConsumeType;
                costId = resData.CommodityList[0].Commodities.ConsumeTypeDetailId;
                for (int i = 0; i < resData.CommodityList.Count; i++)
                {
                    LimitCommoditys data = resData.CommodityList[i].Commodities;
                    // Items with LimitValue 0 are left out of the list. Their ids and rewards are
                    // not read.
                    if (data.LimitValue == 0)
                    {
                        continue;
                    }

                    UIActivityTaskData taskData = new UIActivityTaskData();
                    taskData.moduleType = ActivityModleType.商店类型;
                    // The commodity id serves as both taskId and index. The purchase result
                    // handler sets both the same way, so an updated item can be matched to its
                    // list entry.
                    taskData.taskId = resData.CommodityList[i].Commodityid;
                    taskData.index = resData.CommodityList[i].Commodityid;
                    taskData.taskStatus = TaskStatus.unFinished;
                    List<CommonReward> rewardList = new List<CommonReward>();
                    for (int j = 0; j < data.CommodityList.Count; j++)
                    {
                        CommonReward reward = CommonRewardHelper.GsReward2CommonReward(data.CommodityList[j]);
                        rewardList.Add(reward);
                    }

                    taskData.rewardList = rewardList;
                    taskData.taskTitle = resData.CommodityList[i].Name;
                    taskData.taskProgress = data.ConsumeAmount.ToString();
                    // A canGetNum of -1 is stored for store items; the task page uses the server's
                    // count instead.
                    taskData.canGetNum = -1;
                    // A LimitValue of -1 shows no limit text. Any other remaining value, such as
                    // 3, is shown as "3".
                    if (data.LimitValue == -1)
                    {
                        taskData.limit = "";
                    }
                    else
                    {
                        taskData.limit = data.LimitValue.ToString();
                    }

                    taskData.isActive = isActive;
                    taskData.costType = data.ConsumeType;
                    taskData.costId = data.ConsumeTypeDetailId;
                    taskData.cardLevel = (CardType) resData.CommodityList[i].CardLevelLimit;
                    taskList.Add(taskData);
                }
            }

            UIListActivityData _data = new UIListActivityData();
            _data.taskList = taskList;

            // Store pages are always marked repeatable, whatever the reply says.
            _data.isRepeatTask = true;
            _data.activityId = resData.ActivityID;
            _data.iconId = resData.IconId;
            _data.activityDes = UIUtil.GetActivityBannerDes(_data.iconId);
            _data.timeRemain = (int) resData.LeftTime;
            _data.moduleType = ActivityModleType.商店类型;

            // The header coin uses the first commodity's currency, taken before filtering. It can
            // therefore come from an item that was skipped for LimitValue 0.
            _data.showCoinId = costId;
            _data.showCoinType = costType;

            GS2CSHandler.BlackBoard.WriteInfo("ActivityListData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取精彩活动列表页面数据, "Logic2UI");
        }

        //活动奖励结果
        private static void EMsgToCsfromGsGetActivityRewardData(ResGetActivityTaskReward resData)
        {
            // The reply is logged before the status check, so failed claims are logged too. After
            // the check, rewards are applied to User.Me and shown in a popup before the task state
            // is sent out.
            MMLogger.Log("精彩活动奖励领取：" + resData);
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            GetRewardList allReward = resData.GetRewards;
            User.Me.UpdateGetRewardList(allReward);
            List<CommonReward> rewardList = new List<CommonReward>();
            for (int i = 0; i < allReward.RewardData.Count; i++)
            {
                rewardList.Add(CommonRewardHelper.GsReward2CommonReward(allReward.RewardData[i]));
            }

            UIUtil.ShowRewardPopup(rewardList);

            // The task object stored under TimeGiftTempActivityData is reused, so its other fields
            // keep what was written before this reply. A new empty object is used only when none
            // is stored.
            UIActivityTaskData taskData = GS2CSHandler.BlackBoard.GetInfo<UIActivityTaskData>("TimeGiftTempActivityData");
            if (taskData == null)
            {
                taskData = new UIActivityTaskData();
            }
            taskData.taskId = resData.TaskId;
            taskData.index = resData.TaskDetailId;


            taskData.taskProgress = GetActivityTaskProgressShow(resData.CompleteRate);
            // The server status is shifted down by one when it is 2 or more. Status 3 becomes
            // (TaskStatus)2, and Status 1 or lower falls back to collected.
            if (resData.Status - 1 > 0)
            {
                taskData.taskStatus = (TaskStatus) (resData.Status - 1);
            }
            else
            {
                taskData.taskStatus = TaskStatus.collected;
            }

            // GSReturnTimeGift and CurTimeGiftID are the same keys the time-limited gift purchase
            // writes. Both handlers cast 活动奖励领取, so one listener serves claimed tasks and bought
            // gifts.
            GS2CSHandler.BlackBoard.WriteInfo("GSReturnTimeGift", taskData);
            GS2CSHandler.BlackBoard.WriteInt("CurTimeGiftID", resData.TaskId);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.活动奖励领取, "Logic2UI");
        }

        //倒计时奖励
        private static void EMsgToCsfromGsGetCountDownRewards(ResGetCountdownReward resData)
        {
            // Applies and shows the countdown reward first, then stores the next countdown for the
            // timer before casting the refresh event.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            //首先读取下发奖励
            Gamelogic.GetReward rewards = resData.GetReward;
            User.Me.UpdateGetReward(rewards);
            List<CommonReward> rewardList = new List<CommonReward>();
            rewardList.Add(CommonRewardHelper.GsReward2CommonReward(rewards.RewardData));
            UIUtil.ShowRewardPopup(rewardList);
            //再读取倒计时
            Gamelogic.CountdownData nextCountdown = resData.NextCountdown;
            // With no next reward, TimeRewardTimeNext is set to -1 as a no-more-countdowns value
            // and TimeReward is left as it was. Otherwise both the next time and the next reward
            // are stored.
            if (nextCountdown.NextCountdownReward == null)
            {
                GS2CSHandler.BlackBoard.WriteInt("TimeRewardTimeNext", -1);
            }
            else
            {
                GS2CSHandler.BlackBoard.WriteInt("TimeRewardTimeNext", (int) nextCountdown.NextTime);
                GS2CSHandler.BlackBoard.WriteInfo("TimeReward", CommonRewardHelper.GsReward2CommonReward(nextCountdown.NextCountdownReward));
            }


            //通知刷新页面数据
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取限时倒计时奖励返回结果, "Logic2UI");
        }

        //嘉年华页面数据
        private static void EMsgToCsfromGsGetCarnivalPageData(ResGetNewcomerData resData)
        {
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            // CarnivalTimeLeft must be written before GetCarnivalListData runs, because that
            // method reads it back to set the time remaining and decide whether tasks are active.
            GS2CSHandler.BlackBoard.WriteInt("CarnivalTimeLeft", (int) resData.NewcomerLeftTime);
            UICarnivalPopupData uiData = new UICarnivalPopupData();
            List<UIActivityTabData> tabDatas = new List<UIActivityTabData>();
            // Unlike the common activity page, every carnival record becomes a tab, with no time
            // or level filter. UiOrder is kept as posIndex for ordering.
            for (int i = 0; i < resData.RecordList.Count; i++)
            {
                Gamelogic.ActivityRecord record = resData.RecordList[i];
                UIActivityTabData tabData = new UIActivityTabData();
                tabData.activityId = record.ActivityID;
                tabData.tabName = LocalizationHelper.FormatString(record.ActivityName);
                tabData.modleType = record.ActivityModelId;
                tabData.newCount = record.SignCount;
                tabData.popupType = ActivityPopupType.Carnival;
                tabData.signCount = record.SignCount;
                tabData.remainSec = (int) (record.OverLeftSec);
                tabData.posIndex = record.UiOrder;
                tabDatas.Add(tabData);
            }

            uiData.rookieCarnivalPageData = new UIRookieCarnivalContentData();
            uiData.rookieCarnivalPageData.tabListShow = tabDatas;
            uiData.rookieCarnivalPageData.listActivityData = GetCarnivalListData(resData.NewcomerTaskData);
            uiData.popType = ActivityPopupType.Carnival;
            uiData.carnivalTimeLeft = (int) resData.NewcomerLeftTime;
            DQWindowManager.Instance.OpenWindow<UICarnivalPopup>(uiData);
        }

        /// <summary>
        /// Rebuilds only the carnival task list for a newly selected tab. It uses the
        /// CarnivalTimeLeft stored by the last carnival page reply, not a time from this reply.
        /// </summary>
        private static void EMsgToCsfromGsGetCarnivalDetailData(ResGetNewcomerTaskData resData)
        {
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            GS2CSHandler.BlackBoard.WriteInfo("CarnivalListData", GetCarnivalListData(resData));
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.嘉年华详情页面数据, "Logic2UI");
        }

        //嘉年华任务列表,活动时间取嘉年华剩余时间
        private static UIListActivityData GetCarnivalListData(ResGetNewcomerTaskData resData)
        {
            // Shared by the carnival page and detail handlers. Every task is marked active only
            // while the stored carnival time is above 0, and the module type is always the task
            // type.
            UIListActivityData _data = new UIListActivityData();
            _data.iconId = resData.IconId;
            // If no carnival page reply has stored the value yet, the result depends on GetInt's
            // default for a missing key.
            int timeLeft = GS2CSHandler.BlackBoard.GetInt("CarnivalTimeLeft");
            List<UIActivityTaskData> taskList = new List<UIActivityTaskData>();
            for (int i = 0; i < resData.TaskDataList.Count; i++)
            {
                taskList.Add(GetActivityTaskShowData(resData.TaskDataList[i], timeLeft > 0));
            }

            _data.taskList = taskList;
            _data.activityId = resData.ActivityID;
            _data.activityDes = UIUtil.GetActivityBannerDes(_data.iconId);
            _data.timeRemain = timeLeft;
            _data.moduleType = ActivityModleType.任务类型;
            return _data;
        }

        //一个活动任务的显示数据
        private static UIActivityTaskData GetActivityTaskShowData(ActivityTaskData data, bool isActive)
        {
            // Maps one server task to its display form. Status is shifted down by one, rewards are
            // converted in order, progress is shortened, and the card level requirement and
            // description are copied.
            UIActivityTaskData taskData = new UIActivityTaskData();
            taskData.taskId = data.TaskId;
            taskData.index = data.DetailId;
            // The server status is one higher than the client enum, so Status 1 maps to
            // (TaskStatus)0. Unlike the reward reply handler, there is no fallback here for values
            // of 0 or below.
            taskData.taskStatus = (TaskStatus) (data.Status - 1);
            List<CommonReward> rewardList = new List<CommonReward>();
            for (int j = 0; j < data.RewardData.Count; j++)
            {
                rewardList.Add(CommonRewardHelper.GsReward2CommonReward(data.RewardData[j]));
            }

            taskData.rewardList = rewardList;
            taskData.taskProgress = GetActivityTaskProgressShow(data.CompleteRate);
            taskData.isActive = isActive;
            taskData.cardLevel = (CardType) data.CardTypeLimit;
            taskData.taskTitle = data.Describe;
            return taskData;
        }

        //获取嘉年华任务奖励结果
        private static void EMsgToCsfromGsGetCarnivalRewardData(ResGetNewcomerTaskReward resData)
        {
            // After rewards are applied and shown, the claimed task and detail ids are stored
            // under CanivalTaskId and CanivalTaskDetailId so the UI can update that one entry.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            GetRewardList allReward = resData.GetRewards;
            User.Me.UpdateGetRewardList(allReward);
            List<CommonReward> rewardList = new List<CommonReward>();
            for (int i = 0; i < allReward.RewardData.Count; i++)
            {
                rewardList.Add(CommonRewardHelper.GsReward2CommonReward(allReward.RewardData[i]));
            }

            UIUtil.ShowRewardPopup(rewardList);
            GS2CSHandler.BlackBoard.WriteInt("CanivalTaskId", resData.ActivityTaskId);
            GS2CSHandler.BlackBoard.WriteInt("CanivalTaskDetailId", resData.TaskDetailId);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.嘉年华任务奖励返回结果, "Logic2UI");
        }

        //活动商店购买结果
        private static void EMsgToCsfromGsGetActivityPurchaseData(ResPurchaseActivityStore resData)
        {
            // Applies the purchase rewards, deducts the spent goods when CostGood is present,
            // rebuilds the bought item in store-list form, shows the rewards and stores the item
            // under ActivityStoreTaskData.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            User.Me.UpdateGetRewardList(resData.GetRewards);
            if (resData.CostGood != null)
            {
                User.Me.UpdateGoodData(resData.CostGood);
            }

            UIActivityTaskData taskData = new UIActivityTaskData();
            // The item is rebuilt the same way as in the store page handler, so the UI can swap it
            // in place by commodity id.
            LimitCommoditys data = resData.Commodity.Commodities;
            taskData.moduleType = ActivityModleType.商店类型;
            taskData.taskId = resData.Commodity.Commodityid;
            taskData.index = resData.Commodity.Commodityid;
            taskData.taskStatus = TaskStatus.unFinished;
            List<CommonReward> rewardList = new List<CommonReward>();
            for (int j = 0; j < data.CommodityList.Count; j++)
            {
                CommonReward reward = CommonRewardHelper.GsReward2CommonReward(data.CommodityList[j]);
                rewardList.Add(reward);
            }

            taskData.rewardList = rewardList;
            taskData.taskTitle = resData.Commodity.Name;
            taskData.taskProgress = data.ConsumeAmount.ToString();

            if (data.LimitValue == -1)
            {
                taskData.limit = "";
            }
            else
            {
                taskData.limit = data.LimitValue.ToString();
            }

            // The item stays buyable when it has no limit (-1) or purchases remain. Reaching 0
            // makes it inactive here, whereas the page handler drops such items from the list.
            if (data.LimitValue == -1 || data.LimitValue > 0)
            {
                taskData.isActive = true;
            }
            else
            {
                taskData.isActive = false;
            }

            taskData.costType = data.ConsumeType;
            taskData.costId = data.ConsumeTypeDetailId;
            taskData.cardLevel = (CardType) resData.Commodity.CardLevelLimit;

            //奖励窗口
            //奖励传递
            List<CommonReward> showReward = new List<CommonReward>();
            // The popup shows the rewards actually granted (GetRewards), not the commodity's
            // listed contents used for the item itself.
            RepeatedField<CommonRewardData> allRewards = resData.GetRewards.RewardData;
            for (int i = 0; i < allRewards.Count; i++)
            {
                showReward.Add(CommonRewardHelper.GsReward2CommonReward(allRewards[i]));
            }

            UIUtil.ShowRewardPopup(showReward);

            GS2CSHandler.BlackBoard.WriteInfo("ActivityStoreTaskData", taskData);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取活动商店购买结果, "Logic2UI");
        }

        //服务器发送的活动红点数据
        private static void EMsgToCsfromGsActivityRedDot(UnReceiveActivitySign resData)
        {
            // Routes a red dot count by EnterId. Ids 1, 2, 4 and 5 share the TabActivityId and
            // TabRedCount keys and each sets its own status flag. Id 3 updates the level gift keys
            // without an event, and id 10 uses the carnival keys. Any other EnterId changes
            // nothing.
            if (resData.EnterId == 1)
            {
                GS2CSHandler.BlackBoard.WriteInt("TabActivityId", resData.ActivityId);
                GS2CSHandler.BlackBoard.WriteInt("TabRedCount", resData.Amount);
                if (resData.Amount > 0)
                {
                    // The status flag is only ever set to 1 here, when the count is positive. A
                    // count of 0 updates TabRedCount but leaves any earlier flag in place.
                    GS2CSHandler.BlackBoard.WriteInt("ActivityState", 1);
                }

                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MainUIGameEvent.精彩活动红点刷新, "NewLogic2UI");
            }
            else if (resData.EnterId == 2)
            {
                GS2CSHandler.BlackBoard.WriteInt("TabActivityId", resData.ActivityId);
                GS2CSHandler.BlackBoard.WriteInt("TabRedCount", resData.Amount);
                if (resData.Amount > 0)
                {
                    GS2CSHandler.BlackBoard.WriteInt("CardActivityStatus", 1);
                }

                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MainUIGameEvent.卡片活动红点刷新, "NewLogic2UI");
            }
            else if (resData.EnterId == 3)
            {
                // Level gift counts are stored silently. The UI learns of them through the level
                // pack notify and popup handlers.
                GS2CSHandler.BlackBoard.WriteInt("LevelActivityId", resData.ActivityId);
                GS2CSHandler.BlackBoard.WriteInt("LevelRedCount", resData.Amount);
            }
            else if (resData.EnterId == 4)
            {
                GS2CSHandler.BlackBoard.WriteInt("TabActivityId", resData.ActivityId);
                GS2CSHandler.BlackBoard.WriteInt("TabRedCount", resData.Amount);
                if (resData.Amount > 0)
                {
                    GS2CSHandler.BlackBoard.WriteInt("TimeLimitActivityStatus", 1);
                }

                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MainUIGameEvent.精彩限时活动红点刷新, "NewLogic2UI");
            }
            else if (resData.EnterId == 5)
            {
                GS2CSHandler.BlackBoard.WriteInt("TabActivityId", resData.ActivityId);
                GS2CSHandler.BlackBoard.WriteInt("TabRedCount", resData.Amount);
                if (resData.Amount > 0)
                {
                    GS2CSHandler.BlackBoard.WriteInt("FestivalActivityStatus", 1);
                }

                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MainUIGameEvent.节日活动红点刷新, "NewLogic2UI");
            }
            else if (resData.EnterId == 10)
            {
                GS2CSHandler.BlackBoard.WriteInt("TabCarnivalId", resData.ActivityId);
                GS2CSHandler.BlackBoard.WriteInt("TabCarnivalRedCount", resData.Amount);
                if (resData.Amount > 0)
                {
                    GS2CSHandler.BlackBoard.WriteInt("CarnivalState", 1);
                }

                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MainUIGameEvent.嘉年华红点刷新, "NewLogic2UI");
            }
        }

        /// <summary>
        /// Collects the newly opened gift group ids. For EnterId 3 it resets the level activity id
        /// to 0 and sets the red count to the number of ids. Then it asks for popup data through
        /// CS2GSHandler.ReqGetLevelSupplyPopupData when there is at least one id.
        /// </summary>
        private static void EMsgToCsfromGsLevelPackNotify(NewOpenGiftSign resData)
        {
            List<int> idList = new List<int>();
            for (int i = 0; i < resData.GroupIdList.Count; i++)
            {
                idList.Add(resData.GroupIdList[i]);
            }

            if (resData.EnterId == 3)
            {
                GS2CSHandler.BlackBoard.WriteInt("LevelActivityId", 0);
                GS2CSHandler.BlackBoard.WriteInt("LevelRedCount", idList.Count);
            }

            // An empty id list sends no request, so no popup reply follows.
            if (idList.Count > 0)
            {
                CS2GSHandler.ReqGetLevelSupplyPopupData(idList);
            }
        }

        /// <summary>
        /// Card-only red dot update, equivalent to the EnterId 2 branch of
        /// EMsgToCsfromGsActivityRedDot but keyed by the reply's Type field.
        /// </summary>
        private static void EMsgToCsfromGsCardActivityRedDot(UnReceiveSign resData)
        {
            GS2CSHandler.BlackBoard.WriteInt("TabActivityId", resData.Type);
            GS2CSHandler.BlackBoard.WriteInt("TabRedCount", resData.Amount);
            if (resData.Amount > 0)
            {
                GS2CSHandler.BlackBoard.WriteInt("CardActivityStatus", 1);
            }

            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MainUIGameEvent.卡片活动红点刷新, "NewLogic2UI");
        }


        //---------------------------------嘉年华礼包--------------------

        //嘉年华购买页面数据
        private static void EMsgToCsfromGsGetCarnivalCountChargeData(ResGetNewcomerStoreData resData)
        {
            // Builds the carnival cumulative-charge list, one entry per commodity. Entries are
            // indexed by position and compared against the consecutive-charge day count.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UICarnivalListActivityData uiResData = new UICarnivalListActivityData();
            uiResData.iconId = 102;
            List<UICarnivalTaskData> taskList = new List<UICarnivalTaskData>();
            //只有当傳來至少一項數據才需要填裝
            if (resData.CommodityList.Count > 0)
            {
                for (int i = 0; i < resData.CommodityList.Count; i++)
                {
                    UICarnivalTaskData taskData = new UICarnivalTaskData();
                    LimitCommoditys data = resData.CommodityList[i];
                    taskData.costId = data.ConsumeTypeDetailId;
                    taskData.costType = data.ConsumeType;
                    taskData.taskProgress = data.ConsumeAmount.ToString();
                    // Position i is used as both index and taskId, so entries are identified by
                    // their order in the reply and not by a server id.
                    taskData.index = i;
                    taskData.taskId = i;
                    taskData.isActive = true;
                    taskData.activityType = ActivityType.累计充值;
                    //奖励列表
                    List<CommonReward> rewardList = new List<CommonReward>();
                    for (int j = 0; j < data.CommodityList.Count; j++)
                    {
                        rewardList.Add(CommonRewardHelper.GsReward2CommonReward(data.CommodityList[j]));
                    }

                    taskData.rewardList = rewardList;
                    // The limit text pairs the current day count with the entry's position. With
                    // ContinuesDate 2, the third entry shows "2/3". The title also uses i + 1.
                    taskData.limit = string.Format("{0}/{1}", resData.ContinuesDate, i + 1);
                    // A positive LimitValue is compared with ContinuesDate: with 2 days and a
                    // limit of 3 the entry is unFinished, and with a limit of 2 it is completed.
                    // LimitValue 0 marks it collected. A negative value sets no status, leaving
                    // the object's default.
                    if (data.LimitValue > 0)
                    {
                        taskData.taskStatus = resData.ContinuesDate >= data.LimitValue
                            ? TaskStatus.completed
                            : TaskStatus.unFinished;
                    }
                    else if (data.LimitValue == 0)
                    {
                        taskData.taskStatus = TaskStatus.collected;
                    }

                    taskData.taskTitle = LocalizationHelper.FormatString("Local_CS_ZYY_79", i + 1);
                    taskList.Add(taskData);
                }

                // The list is stored and the event cast only when the reply has at least one
                // commodity. An empty reply leaves the previous CarnivalTaskListData in place.
                uiResData.taskList = taskList;
                GS2CSHandler.BlackBoard.WriteInfo("CarnivalTaskListData", uiResData);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.嘉年华任务活动界面数据获取成功, "Logic2UI");
            }
        }

        //获取嘉年华礼包任务奖励
        private static void EMsgToCsfromGsGetCarnivalCountChargeRewardData(ResPurchaseNewcomerStore resData)
        {
            // Applies and shows the granted rewards, then stores the commodity id under
            // ChargeTaskId so the UI knows which charge entry was claimed.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            GetRewardList allGet = resData.GetRewards;
            User.Me.UpdateGetRewardList(allGet);
            List<CommonReward> rewardList = new List<CommonReward>();
            for (int i = 0; i < allGet.RewardData.Count; i++)
            {
                rewardList.Add(CommonRewardHelper.GsReward2CommonReward(allGet.RewardData[i]));
            }

            UIUtil.ShowRewardPopup(rewardList);
            GS2CSHandler.BlackBoard.WriteInt("ChargeTaskId", resData.Commodityid);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.嘉年华任务奖励领取, "Logic2UI");
        }

        //嘉年华VIP礼包
        private static void EMsgToCsfromGsGetCarnivalVIPRewardData(ResNewcomerVipRewardsData resData)
        {
            // Builds the carnival VIP reward list from the player's VIP level. It writes the same
            // CarnivalTaskListData key and casts the same event as the cumulative-charge list, and
            // is likewise skipped when the list is empty.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UICarnivalListActivityData uiResData = new UICarnivalListActivityData();
            uiResData.iconId = 103;
            List<UICarnivalTaskData> taskList = new List<UICarnivalTaskData>();
            if (resData.VipRewardsList.Count > 0)
            {
                int nowVipLevel = resData.VipLevel;
                for (int i = 0; i < resData.VipRewardsList.Count; i++)
                {
                    UICarnivalTaskData taskData = new UICarnivalTaskData();
                    ResNewcomerVipRewardsData.Types.VipRewards data = resData.VipRewardsList[i];
                    taskData.index = i;
                    taskData.taskId = data.VipLevel;
                    taskData.isActive = true;
//奖励列表
                    List<CommonReward> rewardList = new List<CommonReward>();
                    for (int j = 0; j < data.Rewards.Count; j++)
                    {
                        rewardList.Add(CommonRewardHelper.GsReward2CommonReward(data.Rewards[j]));
                    }

                    taskData.rewardList = rewardList;
                    // The limit text is current level over required level, for example "5/3" for a
                    // level-3 entry when the player is level 5.
                    taskData.limit = string.Format("{0}/{1}", nowVipLevel, data.VipLevel);
                    // IsGot takes priority. Otherwise, with the player at level 5, a level-3 entry
                    // is completed and a level-6 entry is unFinished.
                    if (data.IsGot)
                    {
                        taskData.taskStatus = TaskStatus.collected;
                    }
                    else
                    {
                        taskData.taskStatus =
                            nowVipLevel >= data.VipLevel ? TaskStatus.completed : TaskStatus.unFinished;
                    }

                    taskData.taskTitle = LocalizationHelper.FormatString("Local_CS_ZYY_80", data.VipLevel);
                    taskData.activityType = ActivityType.VIP礼包;
                    taskList.Add(taskData);
                }

                uiResData.taskList = taskList;
                GS2CSHandler.BlackBoard.WriteInfo("CarnivalTaskListData", uiResData);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.嘉年华任务活动界面数据获取成功, "Logic2UI");
            }
        }

        //获取嘉年华vip礼包奖励
        private static void EMsgToCsfromGsGetCarnivalVipRewardData(ResGetNewcomerVipRewards resData)
        {
            // Applies and shows the VIP rewards, then stores the claimed DetailId under
            // VIPDetailId before casting 嘉年华礼包VIP奖励领取.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            GetRewardList allReward = resData.GetRewards;
            User.Me.UpdateGetRewardList(allReward);
            List<CommonReward> rewardList = new List<CommonReward>();
            for (int i = 0; i < allReward.RewardData.Count; i++)
            {
                rewardList.Add(CommonRewardHelper.GsReward2CommonReward(allReward.RewardData[i]));
            }

            UIUtil.ShowRewardPopup(rewardList);
            GS2CSHandler.BlackBoard.WriteInt("VIPDetailId", resData.DetailId);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.嘉年华礼包VIP奖励领取, "Logic2UI");
        }

        /// <summary>
        /// Carnival-only red dot update, equivalent to the EnterId 10 branch of
        /// EMsgToCsfromGsActivityRedDot but keyed by the reply's Type field.
        /// </summary>
        private static void EMsgToCsfromGsCarnivalRedDot(UnReceiveSign resData)
        {
            GS2CSHandler.BlackBoard.WriteInt("TabCarnivalId", resData.Type);
            GS2CSHandler.BlackBoard.WriteInt("TabCarnivalRedCount", resData.Amount);
            if (resData.Amount > 0)
            {
                GS2CSHandler.BlackBoard.WriteInt("CarnivalState", 1);
            }

            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MainUIGameEvent.嘉年华红点刷新, "NewLogic2UI");
        }

        //------------------------------装备卡活动页面都走这------------------------
        //-----------------------------购卡----------------------
        private static void EMsgToCsfromGsGetBuyCardData(ResBuyCard resData)
        {
            // Updates equipment capacity, diamonds and frames from the purchase reply. It either
            // shows the diamond reward or a short message, adds the card type to ActivityCardList,
            // stores the charge statuses, and closes UIFirstChargePopup before casting 获取买卡结果.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            User.Me.UpdateEquipCap(resData.EquipCap);
            User.Me.UpdateDiamond(resData.Diamond);
            User.Me.UpdateAvailableFrames(resData.IconList);
            //奖励窗口
            if (resData.RewardDiamond > 0)
            {
                // The loop runs exactly once and yields a single diamond reward of RewardDiamond.
                List<CommonReward> showReward = new List<CommonReward>();
                for (int i = 0; i < 1; i++)
                {
                    showReward.Add(new CommonReward(RewardType.钻石, resData.RewardDiamond));
                }

                UIUtil.ShowRewardPopup(showReward);
            }
            else
            {
                // A purchase with no diamond reward shows a localized short message instead of a
                // reward popup.
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_164"));
            }

            // Appends to the list stored under ActivityCardList by the page handlers. Contains
            // stops the same card type from being added twice. The key must already hold a list
            // when this runs.
            List<CardType> cardList =
                GS2CSHandler.BlackBoard.GetInfo<List<CardType>>("ActivityCardList");
            if (!cardList.Contains((CardType) resData.Type))
            {
                cardList.Add((CardType) resData.Type);
            }

            // FirstChargeStatus and TotalChargeStatus are refreshed here because the first and
            // total charge popups read them, with -1 counting as finished.
            GS2CSHandler.BlackBoard.WriteInt("CardType", resData.Type);
            GS2CSHandler.BlackBoard.WriteInt("FirstChargeStatus", resData.FirstChargeStatus);
            GS2CSHandler.BlackBoard.WriteInt("TotalChargeStatus", resData.TotalChargeStatus);

            // The first charge popup is closed after every successful card purchase, whether or
            // not it was open.
            DQWindowManager.Instance.CloseWindow<UIFirstChargePopup>();
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取买卡结果, "Logic2UI");
        }

        //限时礼包发送
        private static void EMsgToCsfromGsGetTimeLimitGiftData(ResBuyTimeLimitGift resData)
        {
            // Applies and shows the gift rewards, refreshes the charge statuses, and closes the
            // first charge popup. When the reply carries the gift's new state it updates the
            // stored task. It then notifies whichever activity window is open.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            GetRewardList allGet = resData.GetRewards;
            User.Me.UpdateGetRewardList(allGet);
            GS2CSHandler.BlackBoard.WriteInt("FirstChargeStatus", resData.FirstChargeStatus);
            GS2CSHandler.BlackBoard.WriteInt("TotalChargeStatus", resData.TotalChargeStatus);
            List<CommonReward> rewardList = new List<CommonReward>();
            for (int i = 0; i < allGet.RewardData.Count; i++)
            {
                rewardList.Add(CommonRewardHelper.GsReward2CommonReward(allGet.RewardData[i]));
            }

            UIUtil.ShowRewardPopup(rewardList);

            DQWindowManager.Instance.CloseWindow<UIFirstChargePopup>();

            if (resData.TimeGift != null)
            {
                UIActivityTaskData _taskData =
                    GS2CSHandler.BlackBoard.GetInfo<UIActivityTaskData>("TimeGiftTempActivityData");
                // When no task was stored under TimeGiftTempActivityData, a new one gets an empty
                // reward list and isActive true, so the Clear and Add calls below have a list to
                // work on.
                if (_taskData == null)
                {
                    _taskData = new UIActivityTaskData();
                    _taskData.rewardList = new List<CommonReward>();
                    _taskData.isActive = true;
                }

                _taskData.taskId = resData.TimeGift.DetailId;
                _taskData.taskProgress = resData.TimeGift.TimeRemainder.ToString();
                // A TimeRemainder of 0 or less marks the gift collected, for example 0 purchases
                // left. Any positive remainder keeps it unFinished, and the remainder is shown as
                // the progress text.
                _taskData.taskStatus = resData.TimeGift.TimeRemainder <= 0 ? TaskStatus.collected : TaskStatus.unFinished;
                _taskData.price = resData.TimeGift.Price;
                _taskData.taskTitle = resData.TimeGift.Name;
                // The reward list is cleared before being refilled, because a reused task object
                // still holds the previous contents.
                _taskData.rewardList.Clear();
                for (int j = 0; j < resData.TimeGift.CommodityList.Count; j++)
                {
                    _taskData.rewardList.Add(CommonRewardHelper.GsReward2CommonReward(resData.TimeGift.CommodityList[j]));
                }

                GS2CSHandler.BlackBoard.WriteInfo("GSReturnTimeGift", _taskData);
                GS2CSHandler.BlackBoard.WriteInt("CurTimeGiftID", resData.TimeGiftId);
            }

            // UIActivityPopup is checked first, so when both windows exist only the activity popup
            // is notified. If neither is open, nothing is cast, though the board has already been
            // updated.
            if (DQWindowManager.Instance.GetWindow<UIActivityPopup>() != null)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.活动奖励领取, "Logic2UI");
            }
            else if (DQWindowManager.Instance.GetWindow<UILevelPackPopup>() != null)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.等级补给包限时礼包购买返回结果, "Logic2UI");
            }
        }

        //购买卡片数据页面
        private static void EMsgToCsfromGsGetMainActivityPageData(ResGetWonderEnterData resData)
        {
            // Builds the main activity window. It starts with the login rewards and a fixed set of
            // client-made tabs with negative ids, appends the server tabs from RecordList, stores
            // the user's card list, picks the tab to open and opens UIActivityPopup.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UIActivityPopupData uiActivityPopupData = new UIActivityPopupData();
            List<UIActivityTabData> tabDatas = new List<UIActivityTabData>();

            // The embedded sign page is converted with the same isToday and status rules as
            // EMsgToCsfromGsGetSignPageData. A change to those rules has to be made in both
            // places.
            ResGetSignPageData signData = resData.SignPageData;

            UILoginRewardAcyivityData loginReawardData = new UILoginRewardAcyivityData();
            loginReawardData.isGotToday = signData.IsGotToday;
            loginReawardData.signCount = signData.CountinuousDate;
            RepeatedField<ResGetSignPageData.Types.SignRewardData> rewardList = signData.SignRewardList;
            List<UILoginRewardItemData> realRewardList = new List<UILoginRewardItemData>();
            for (int i = 0; i < rewardList.Count; i++)
            {
                ResGetSignPageData.Types.SignRewardData data = rewardList[i];
                var loginItemData = new UILoginRewardItemData();
                loginItemData.dataId = data.Date;
                loginItemData.isToday = false;
                if (signData.CountinuousDate + 1 == data.Date && !signData.IsGotToday)
                {
                    loginItemData.isToday = true;
                }
                else if (signData.IsGotToday && signData.CountinuousDate == data.Date)
                {
                    loginItemData.isToday = true;
                }

                if (data.Date <= signData.CountinuousDate)
                {
                    loginItemData.status = LoginRewardItemStatus.IsGet;
                }
                else if (data.Date == signData.CountinuousDate + 1)
                {
                    if (signData.IsGotToday)
                    {
                        loginItemData.status = LoginRewardItemStatus.CantGet;
                    }
                    else
                    {
                        loginItemData.status = LoginRewardItemStatus.CanGet;
                    }
                }
                else if (data.Date > signData.CountinuousDate + 1)
                {
                    loginItemData.status = LoginRewardItemStatus.CantGet;
                }

                loginItemData.reward = CommonRewardHelper.GsReward2CommonReward(data.RewardData);
                realRewardList.Add(loginItemData);
            }

            loginReawardData.loginRewardItemList = realRewardList;
            uiActivityPopupData.loginActivityData = loginReawardData;
            //---------------------------

            UIActivityTabData signTabData = new UIActivityTabData();
            signTabData.tabName = LocalizationHelper.FormatString("Local_CS_ZYY_78");
            // Client-made tabs use fixed negative ids from -20 up to -14, in the order they are
            // added: login, cumulative kingdom, lifelong, inner-test return, fund, power rank and
            // extreme card.
            signTabData.activityId = -20;
            signTabData.newCount = 1;
            signTabData.modleType = ModelType.登录奖励;
            // The login tab's badge follows NewLogicManager's NewDailySign flag and shows 1 or 0.
            signTabData.signCount = (HUSingleton<NewLogicManager>.Instance.NewDailySign) ? 1 : 0;
            signTabData.remainSec = (int)TimeShowType.TimeUseLess;
            tabDatas.Add(signTabData);

            UIActivityTabData cardActivityTabData = new UIActivityTabData();
            cardActivityTabData.tabName = LocalizationHelper.FormatString("Local_CS_ZYY_105");
            cardActivityTabData.activityId = -19;
            cardActivityTabData.newCount = 1;
            cardActivityTabData.modleType = ModelType.累计获取王国特权;
            cardActivityTabData.remainSec = (int)TimeShowType.TimeUseLess;
            // The badge reads the count kept under unReceivedCumulativeKingdomCard, and 0 when
            // nothing is stored. UpdateCardRedDot lowers this count.
            cardActivityTabData.signCount =
                GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedCumulativeKingdomCard", 0);
            tabDatas.Add(cardActivityTabData);

            // The lifelong tab exists only when the version config enables it. Its badge reads
            // unReceivedCumulativeLifeCard in the same way.
            if (GameConfig.VersionConfig.Enable_LifeLongCard)
            {
                //--------------累计终身卡---------------
                UIActivityTabData lifeLongAcyivityData = new UIActivityTabData();
                lifeLongAcyivityData.tabName = LocalizationHelper.FormatString("Local_Activity_Static_Tab_2");
                lifeLongAcyivityData.activityId = -18;
                lifeLongAcyivityData.newCount = 1;
                lifeLongAcyivityData.modleType = ModelType.累计终身卡;
                lifeLongAcyivityData.remainSec = (int)TimeShowType.TimeUseLess;
                lifeLongAcyivityData.signCount = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedCumulativeLifeCard", 0);
                tabDatas.Add(lifeLongAcyivityData);
            }

            MMLogger.Log("内测返还按钮" + resData.IsInnerTestOpen.ToString());
            // The return tab appears only when the server reports the inner test as open, and it
            // has no badge count.
            if (resData.IsInnerTestOpen)
            {
                UIActivityTabData returnTabData = new UIActivityTabData();
                returnTabData.tabName = LocalizationHelper.FormatString("Local_Activity_Tab_23");
                returnTabData.activityId = -17;
                returnTabData.newCount = 1;
                returnTabData.modleType = ModelType.充值返还;
                returnTabData.remainSec = (int)TimeShowType.TimeUseLess;
                tabDatas.Add(returnTabData);
            }

            //基金奖励
            UIActivityTabData fundTabData = new UIActivityTabData();
            fundTabData.tabName = LocalizationHelper.FormatString(LocalizationHelper.FormatString("Local_CS_ZYY_111"));
            fundTabData.activityId = -16;
            fundTabData.newCount = 1;
            fundTabData.modleType = ModelType.基金奖励;
            fundTabData.remainSec = (int)TimeShowType.TimeUseLess;
            fundTabData.signCount = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedFund", 0);
            tabDatas.Add(fundTabData);

            // The power rank tab appears while the server marks it shown or while time remains.
            // Its remaining time comes from the reply.
            if (resData.WholePowerRank.IsShow || resData.WholePowerRank.LeftSec > 0)
            {
                UIActivityTabData sevenRankTabData = new UIActivityTabData();
                sevenRankTabData.tabName = LocalizationHelper.FormatString("Local_Activity_Static_Tab_1");
                sevenRankTabData.activityId = -15;
                sevenRankTabData.newCount = 1;
                sevenRankTabData.modleType = ModelType.七天战力排行榜;
                sevenRankTabData.remainSec = (int) (resData.WholePowerRank.LeftSec);
                tabDatas.Add(sevenRankTabData);
            }

            // The extreme card tab needs the field present, and then either IsShow or positive
            // LeftSec. A missing field is only logged.
            if (resData.ExtremeMonthCard != null)
            {
                MMLogger.Log("下发至尊卡 信息  " + resData.ExtremeMonthCard.IsShow +"     "+ resData.ExtremeMonthCard.LeftSec);
                if (resData.ExtremeMonthCard.IsShow || resData.ExtremeMonthCard.LeftSec >0)
                {
                    tabDatas.Add(new UIActivityTabData()
                    {
                        tabName = LocalizationHelper.FormatString("Local_Activity_Static_Tab_3"),
                        activityId = -14,
                        newCount = 1,
                        modleType = ModelType.至尊卡,
                        remainSec = (int) (resData.ExtremeMonthCard.LeftSec)
                    });
                }
            }
            else
            {
                MMLogger.Log("resData.ExtremeMonthCard 为空  " );
            }

            for (int i = 0; i < resData.RecordList.Count; i++)
            {
                Gamelogic.ActivityRecord record = resData.RecordList[i];
                // Server records are filtered with OverLeftSec != 0 rather than > 0 as on the
                // common page, so a negative remaining time still produces a tab. The level filter
                // is the same.
                if (record.OverLeftSec != 0 && User.Me.Level >= record.Level)
                {
                    UIActivityTabData tabData = new UIActivityTabData();
                    tabData.activityId = record.ActivityID;
                    tabData.tabName = LocalizationHelper.FormatString(record.ActivityName);
                    tabData.modleType = record.ActivityModelId;
                    tabData.newCount = record.SignCount;
                    tabData.popupType = ActivityPopupType.Activity;
                    tabData.signCount = record.SignCount;
                    tabData.remainSec = (int) (record.OverLeftSec);
                    tabData.discount = record.DiscountShow;
                    tabData.posIndex = record.UiOrder;
                    // Records with model id 1001 take their badge from NewLogicManager's
                    // NewWeeklySign flag instead of the server's SignCount.
                    if (tabData.modleType == 1001)
                    {
                        tabData.signCount = (HUSingleton<NewLogicManager>.Instance.NewWeeklySign) ? 1 : 0;
                    }
                    
                    MMLogger.Log("限时活动已完成个数：" + record.SignCount + "限时活动名称： " + record.ActivityName);
                    tabDatas.Add(tabData);
                }
            }

            uiActivityPopupData.tabListShow = tabDatas;
            uiActivityPopupData.popType = ActivityPopupType.Activity;

            // A tab requested elsewhere through ActivityGoToTab takes priority over the default
            // login tab.
            UIActivityTabData goToTabData =
                GS2CSHandler.BlackBoard.GetInfo<UIActivityTabData>("ActivityGoToTab");
            //用户卡片数据
            uiActivityPopupData.userCardLevelList = new List<CardType>();
            for (int i = 0; i < resData.UserCardList.Count; i++)
            {
                uiActivityPopupData.userCardLevelList.Add((CardType) resData.UserCardList[i]);
            }

            // The card list is refreshed here as on the other activity pages, so later card
            // purchases extend the current list.
            GS2CSHandler.BlackBoard.WriteInfo("ActivityCardList", uiActivityPopupData.userCardLevelList);

            if (goToTabData != null)
            {
                uiActivityPopupData.selectedTabData = goToTabData;
                // The request is cleared after use, so the next opening falls back to the login
                // tab unless a new one is requested.
                GS2CSHandler.BlackBoard.WriteInfo("ActivityGoToTab", null);
            }
            else
            {
                uiActivityPopupData.selectedTabData = signTabData;
            }

            DQWindowManager.Instance.OpenWindow<UIActivityPopup>(uiActivityPopupData);
        }

        //-------------------------------月卡---------------------
        private static void EMsgToCsfromGsGetBigMonthPageData(ResBigMonthCardData resData)
        {
            // Builds the banner page for one card kind with a fixed icon id and card type, then
            // shares SampleActivityData and its event with the other simple pages.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UISampleActivityData _data = new UISampleActivityData();
            _data.activityId = 1; //自定义的id，解析的时候拆分使用
            _data.timeLeft = 0;
            _data.iconId = 301;
            // The amount fed to the banner text is the daily amount times the consecutive days.
            // 100 per day over 5 days gives 500.
            int todayGet = resData.DailyGet * resData.ContinuesDate;
            _data.activityDes = UIUtil.GetCardBannerDes(_data.iconId, resData.ImmediatelyGet,
                resData.AddVipExp, resData.ContinuesDate, resData.DailyGet, todayGet);
            _data.rewardList = null;
            _data.cardType = 1;
            _data.cardCost = resData.Pirce;
            if (resData.LeftTime > 0)
            {
                _data.isGetCard = true;
                // Remaining seconds are turned into whole days by integer division. 259200 seconds
                // gives 3, and 100000 seconds gives 1.
                _data.leftDay = (int) resData.LeftTime / 3600 / 24;
            }
            else
            {
                _data.isGetCard = false;
            }

            GS2CSHandler.BlackBoard.WriteInfo("SampleActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取精彩活动页面数据, "Logic2UI");
        }

        private static void EMsgToCsfromGsGetSmallMonthPageData(ResSmallMonthCardData resData)
        {
            // Same as the big card page apart from the icon id and card type.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UISampleActivityData _data = new UISampleActivityData();
            _data.activityId = 1; //自定义的id，解析的时候拆分使用
            _data.timeLeft = 0;
            _data.iconId = 302;
            int todayGet = resData.DailyGet * resData.ContinuesDate;
            _data.activityDes = UIUtil.GetCardBannerDes(_data.iconId, resData.ImmediatelyGet,
                resData.AddVipExp, resData.ContinuesDate, resData.DailyGet, todayGet);
            _data.rewardList = null;
            _data.cardType = 2;
            _data.cardCost = resData.Pirce;
            if (resData.LeftTime > 0)
            {
                _data.isGetCard = true;
                _data.leftDay = (int) resData.LeftTime / 3600 / 24;
            }
            else
            {
                _data.isGetCard = false;
            }

            GS2CSHandler.BlackBoard.WriteInfo("SampleActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取精彩活动页面数据, "Logic2UI");
        }

        private static void EMsgToCsfromGsGetWeeklyMonthPageData(ResWeeklyCardData resData)
        {
            // The weekly card page passes only the VIP experience to the banner text. It also
            // builds one task row per record, using the days already used out of seven.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UISampleActivityData _data = new UISampleActivityData();
            _data.activityId = 1; //自定义的id，解析的时候拆分使用
            _data.timeLeft = 0;
            _data.iconId = 303;
            _data.activityDes =
                UIUtil.GetCardBannerDes(_data.iconId, 0, resData.AddVipExp, 0, 0, 0);
            _data.rewardList = null;
            _data.cardType = 3;
            _data.cardCost = resData.Pirce;
            if (resData.LeftTime > 0)
            {
                _data.isGetCard = true;
                _data.leftDay = (int) resData.LeftTime / 3600 / 24;
            }
            else
            {
                _data.isGetCard = false;
            }

            List<UICarnivalTaskData> taskList = new List<UICarnivalTaskData>();

            for (int i = 0; i < resData.RecordList.Count; i++)
            {
                UICarnivalTaskData taskData = new UICarnivalTaskData();
                DateCardRecord data = resData.RecordList[i];
                taskData.index = i;
                taskData.taskId = data.Date;
                taskData.isActive = true;
                //奖励列表
                List<CommonReward> rewardList = new List<CommonReward>();
                for (int j = 0; j < data.Rewards.Count; j++)
                {
                    rewardList.Add(CommonRewardHelper.GsReward2CommonReward(data.Rewards[j]));
                }

                taskData.rewardList = rewardList;
                // Days used is seven minus the days left. With leftDay 4 that is 3, so records for
                // dates 1 to 3 show "3/1" to "3/3" and are collected, while date 4 onward stays
                // unFinished.
                taskData.limit = string.Format("{0}/{1}", 7 - _data.leftDay, data.Date);
                taskData.taskStatus =
                    7 - _data.leftDay >= data.Date ? TaskStatus.collected : TaskStatus.unFinished;
                taskData.taskTitle = LocalizationHelper.FormatString("Local_CS_ZYY_88", data.Date);
                taskData.activityType = ActivityType.周卡;
                MMLogger.Log("周卡 ：：：： " + _data.leftDay + "    Data:" + data.Date);
                taskList.Add(taskData);
            }

            _data.taskList = taskList;

            GS2CSHandler.BlackBoard.WriteInfo("SampleActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取精彩活动页面数据, "Logic2UI");
        }

        private static void EMsgToCsfromGsGetFundPageData(ResFundPageData resData)
        {
            // Builds the growth fund page. There is one row per fund level with a diamond reward
            // and a status from GotStatus. The banner total is the sum of all amounts, and the
            // fund red dot event is cast when the claimable count moves between zero and non-zero.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UISampleActivityData _data = new UISampleActivityData();
            _data.activityId = 1; //自定义的id，解析的时候拆分使用
            _data.timeLeft = 0;
            _data.iconId = 304;
            _data.rewardList = null;
            int todayGet = 0;
            _data.cardCost = resData.Pirce;
            _data.isGetCard = resData.IsBuy;
            _data.cardType = 4;

            List<UICarnivalTaskData> taskList = new List<UICarnivalTaskData>();
            int allGetNum = 0;
            for (int i = 0; i < resData.FundRecordList.Count; i++)
            {
                UICarnivalTaskData taskData = new UICarnivalTaskData();
                ResFundPageData.Types.FundRecord data = resData.FundRecordList[i];
                taskData.index = i;
                taskData.taskId = data.Level;
                taskData.isActive = true;
//奖励列表
                List<CommonReward> rewardList = new List<CommonReward>();
                rewardList.Add(new CommonReward(RewardType.钻石, data.GotAmount));
                taskData.rewardList = rewardList;

                taskData.limit = string.Format("{0}/{1}", User.Me.Level, data.Level);
                // GotStatus -1 is unFinished, 1 is collected and 2 is completed. Any other value
                // leaves the row's default status.
                switch (data.GotStatus)
                {
                    case -1:
                        taskData.taskStatus = TaskStatus.unFinished;
                        break;
                    case 1:
                        taskData.taskStatus = TaskStatus.collected;
                        break;
                    case 2:
                        taskData.taskStatus = TaskStatus.completed;
                        break;
                }

                // Until the fund is bought, every row is forced to unFinished whatever the server
                // sent, so nothing counts as claimable.
                if (!resData.IsBuy)
                {
                    taskData.taskStatus = TaskStatus.unFinished;
                }

                // Only completed rows count as claimable. This count is the one stored under
                // unReceivedFund and shown on the fund tab's badge.
                if (taskData.taskStatus == TaskStatus.completed)
                {
                    allGetNum++;
                }

                taskData.taskTitle = LocalizationHelper.FormatString("Local_CS_ZYY_87", data.Level);
                taskData.activityType = ActivityType.成长基金;

                taskData.fundLevel = data.Level;
                taskList.Add(taskData);

                // The sum covers every level's amount, claimed or not. Three levels at 100, 200
                // and 300 give 600 for the banner.
                todayGet += data.GotAmount;
            }

            _data.taskList = taskList;
            _data.activityDes =
                UIUtil.GetCardBannerDes(_data.iconId, 0, resData.AddVipExp, 0, 0, todayGet);

            // The level range text runs from the first record's level to the last. It assumes the
            // server lists levels in order and sends at least one record.
            _data.fundLevelShow = LocalizationHelper.FormatString("Local_CS_ZYY_186", taskList[0].fundLevel,
                taskList[resData.FundRecordList.Count - 1].fundLevel);

            // The event fires only on a change of state. With 0 stored before and 2 now, nLast is
            // 0 and isUnread is true, so it fires. With 1 before and 3 now, both sides are 1 and
            // it does not.
            int nLast = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedFund", 0) > 0 ? 1 : 0;
            bool isUnread = allGetNum > 0;
            GS2CSHandler.BlackBoard.WriteInfo("unReceivedFund", allGetNum);
            if (nLast != (isUnread ? 1 : 0))
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MainUIGameEvent.月卡红点, "NewLogic2UI");
            }

            GS2CSHandler.BlackBoard.WriteInfo("SampleActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取精彩活动页面数据, "Logic2UI");
        }

        //基金奖励领取接收
        private static void EMsgToCsfromGsGetFundRewardData(ResGetFundReward resData)
        {
            // Sets the diamond balance from the reply and shows the granted amount only when it is
            // positive. 领取基金 is cast in either case.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            User.Me.UpdateDiamond(resData.Diamond);
            if (resData.RewardDiamond > 0)
            {
                List<CommonReward> showReward = new List<CommonReward>();
                for (int i = 0; i < 1; i++)
                {
                    showReward.Add(new CommonReward(RewardType.钻石, resData.RewardDiamond));
                }

                UIUtil.ShowRewardPopup(showReward);
            }

            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.领取基金, "Logic2UI");
        }

        //--------------------------等级礼包页面--------------------


        private static void EMsgToCsfromGsGetTimedDetailBagData(ResGetCommonTimeGiftData resData)
        {
            // Shared by all four time gift replies. It turns each listed gift into a task row with
            // status, rewards, title and price text, then writes ActivityListData with a fixed
            // activity id of 1 before casting the list event.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                return;
            }

            bool isActive = resData.ActivityLeftTime > 0;
            List<UIActivityTaskData> taskList = new List<UIActivityTaskData>();
            if (resData.GiftList != null)
            {
                for (int i = 0; i < resData.GiftList.Count; i++)
                {
                    CashCommoditys data = resData.GiftList[i];
                    // Gifts with a negative TimeLimit are left out. A gift with a TimeLimit of 0
                    // is still listed.
                    if (data.TimeLimit < 0)
                    {
                        continue;
                    }

                    UIActivityTaskData taskData = new UIActivityTaskData();
                    taskData.index = i;
                    // A gift with purchases remaining is unFinished, and one with a remainder of 0
                    // is collected.
                    taskData.taskStatus = data.TimeRemainder > 0 ? TaskStatus.unFinished : TaskStatus.collected;
                    //物品奖励
                    int diamondNum = 0;
                    List<CommonReward> rewardList = new List<CommonReward>();
                    for (int j = 0; j < data.CommodityList.Count; j++)
                    {
                        // Entries with Type 7 are left out of the shown rewards. Their Good.Num is
                        // kept instead and used only in the fallback title; when several are
                        // present, the last one wins.
                        if (data.CommodityList[j].Type == 7)
                        {
                            diamondNum = data.CommodityList[j].Good.Num;
                        }
                        else
                        {
                            rewardList.Add(CommonRewardHelper.GsReward2CommonReward(data.CommodityList[j]));
                        }
                    }

                    // The server's Name is used when non-empty. Otherwise the title is the
                    // localized Local_CS_ZYY_86 text formatted with the amount taken from the Type
                    // 7 entry.
                    taskData.rewardList = rewardList;
                    //标题
                    if (data.Name != "")
                    {
                        taskData.taskTitle = data.Name;
                    }
                    else
                    {
                        taskData.taskTitle = LocalizationHelper.FormatString("Local_CS_ZYY_86", diamondNum);
                    }

                    // The progress slot shows the price prefixed by the SDK's currency code. Code
                    // "USD" and price 4.99 give "USD4.99".
                    taskData.taskProgress = MMSDKManager.Instance.CurrencyCode + data.Price;
                    taskData.taskId = data.DetailId;

                    taskData.canGetNum = -1;
                    taskData.price = data.Price;

                    // The limit text is the number of purchases remaining, such as "2".
                    taskData.limit = data.TimeRemainder.ToString();
                    taskData.isActive = isActive;
                    if(taskData.taskStatus == TaskStatus.collected)
                    {
                        MMLogger.Log("这个是已经完成的" + i);
                    }
                    taskData.discount = data.DiscountShow;
                    taskList.Add(taskData);
                }
            }

            UIListActivityData _data = new UIListActivityData();
            _data.taskList = taskList;

            _data.isRepeatTask = true;
            // The activity id is fixed at 1 on the client for all four time gift kinds. The
            // newcomer time is set twice with the same value.
            _data.activityId = 1;
            _data.iconId = resData.IconId;
            _data.activityDes = UIUtil.GetActivityBannerDes(_data.iconId);
            _data.timeRemain = (int) resData.ActivityLeftTime;
            _data.newcomerTimeRemain = (int) resData.NewcomerLeftSec;

            _data.newcomerTimeRemain = (int) resData.NewcomerLeftSec;
            GS2CSHandler.BlackBoard.WriteInfo("ActivityListData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取精彩活动列表页面数据, "Logic2UI");
        }

        //-----------------月卡领取------------
        private static void EMsgToCsfromGsGetKingdomPrivilegePageData(ResGetMonthCardBuyPage resData)
        {
            // Builds one item per month card record, with price, ownership, days kept and days
            // left, refreshes the user's frames, and stores the model under KingdomActivityData.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UIKingdomPrivilegeActivityData _data = new UIKingdomPrivilegeActivityData();

            List<UIKingdomPrivilegeItemData> kingdomPrivilegeItemList = new List<UIKingdomPrivilegeItemData>();
            RepeatedField<ResGetMonthCardBuyPage.Types.MonthCardRecord> KingdomPrivilegeData = resData.RecordList;
            for (int i = 0; i < KingdomPrivilegeData.Count; i++)
            {
                ResGetMonthCardBuyPage.Types.MonthCardRecord kingdomPrivilegeData = KingdomPrivilegeData[i];
                var kingPData = new UIKingdomPrivilegeItemData();
                kingPData.activityModleType = ActivityModleType.王国特权;
                kingPData.iconId = KingdomPrivilegeData[i].IconId;
                kingPData.basePrice = kingdomPrivilegeData.BasePrice;

                // A card counts as owned while its LeftTime is positive.
                kingPData.isGetCard = kingdomPrivilegeData.LeftTime > 0 ? true : false;
                kingPData.cardKeepDay = kingdomPrivilegeData.ContinuesDate;
                long cardLeftDay = kingdomPrivilegeData.LeftTime / 3600 / 24;
                MMLogger.Log("月卡剩余天数：" + cardLeftDay);
                // Days left uses integer division of seconds, so 172799 seconds shows as 1 day.
                kingPData.cardLeftDay = (int) (kingdomPrivilegeData.LeftTime / 3600 / 24);
                kingPData.price = kingdomPrivilegeData.Pirce;
                kingPData.des = kingdomPrivilegeData.Descirbe;
                kingPData.getDiamond = kingdomPrivilegeData.ImmediatelyGet;
                kingPData.cardType = kingdomPrivilegeData.CardType;
                kingPData.name = UITransUtil.GeKingdomItemName(kingPData.iconId);
                kingdomPrivilegeItemList.Add(kingPData);
            }

            _data.kingdomPrivilegeItemList = kingdomPrivilegeItemList;
            User.Me.UpdateAvailableFrames(resData.IconList);
            GS2CSHandler.BlackBoard.WriteInfo("KingdomActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取买月卡界面, "Logic2UI");
        }

        //-----------王国特权卡片订单数据---------
        private static void EMsgToCsfromGsGetCardOrder(ResBuyOrder resData)
        {
            // Completes a month card purchase. It builds a cpUserInfo JSON string from the stored
            // order info and the new server order id, replaces the product id with the server's,
            // and hands the order to MMSDKManager.Pay.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            MMLogger.Log("月卡订单：" + resData.OrderId);
            MMLogger.Log("月卡订单ProductId：" + resData.ProductId);
            string orderId = resData.OrderId;
            SDKOrderInfoStruct orderInfo =
                GS2CSHandler.BlackBoard.GetInfo<SDKOrderInfoStruct>("CardTempOrderInfo");
            JsonData json = new JsonData();
            json["buy_type_id"] = 2;
            // type_id is parsed from the product id stored earlier, and only then is productId
            // overwritten with resData.ProductId. Swapping these steps would put the server's
            // product id into type_id. The stored value must be an integer string.
            json["type_id"] = int.Parse(orderInfo.productId);
            json["flow_id"] = orderId;
            json["equip"] = SystemInfo.deviceUniqueIdentifier;
            json["sid"] = orderInfo.serverId.ToString();
            json["user_id"] = User.Me.UserId;
            MMLogger.Log("OderId " + orderId);
            orderInfo.cpUserInfo = json.ToJson();
            orderInfo.productId = resData.ProductId;
            MMSDKManager.Instance.Pay(orderInfo);
        }

        //-------限时礼包订单号--------
        private static void EMsgToCsfromGsBuyTimeGiftOrder(ResBuyOrder resData)
        {
            // Completes a time gift purchase the same way as the card order, but with buy_type_id
            // 3 and the activity and detail ids stored under TimeGiftTempActivityId and
            // TimeGiftTempActivityDetailId.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;

            MMLogger.Log("限时礼包订单号：" + resData.OrderId);
            string orderId = resData.OrderId;

            // An empty order id is only logged, and no payment is started.
            if (resData.OrderId != "")
            {
                SDKOrderInfoStruct orderInfo =
                    GS2CSHandler.BlackBoard.GetInfo<SDKOrderInfoStruct>("TimeGiftTempOrderInfo");

                int activityId = GS2CSHandler.BlackBoard.GetInt("TimeGiftTempActivityId");
                int detailId = GS2CSHandler.BlackBoard.GetInt("TimeGiftTempActivityDetailId");
                JsonData json = new JsonData();
                json["buy_type_id"] = 3;
                json["activity_id"] = activityId;
                json["detail_id"] = detailId;
                json["flow_id"] = orderId;
                json["equip"] = SystemInfo.deviceUniqueIdentifier;
                json["sid"] = orderInfo.serverId.ToString();
                json["user_id"] = User.Me.UserId;
                orderInfo.cpUserInfo = json.ToJson();
                orderInfo.productId = resData.ProductId;
                MMSDKManager.Instance.Pay(orderInfo);
            }
            else
            {
                MMLogger.Log("无订单号 emmmm  免费的？？");
            }
        }

        //存钱罐中的页面数据获取
        private static void EMsgToCsfromGsGetBankPageData(ResGetBuyBankPage resData)
        {
            // Builds the piggy bank item and stores it under SingleActivityData before casting
            // 获取元素物品活动页面数据.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UISingleItemActivityData _data = new UISingleItemActivityData();
            UIPiggyBankItemData piggyBankData = new UIPiggyBankItemData();
            piggyBankData.savedDiamond = resData.ImmediatelyGet;
            // The remaining room is the cap minus what is already saved. A cap of 5000 with 1200
            // saved leaves 3800.
            piggyBankData.leftDiamond = resData.AmountLimit - resData.ImmediatelyGet;
            piggyBankData.price = resData.Pirce;
            piggyBankData.cardType = 6;
            piggyBankData.timeRemain = (int) resData.LeftTime;
            _data.piggyBankData = piggyBankData;
            _data.iconId = 20;

            GS2CSHandler.BlackBoard.WriteInfo("SingleActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取元素物品活动页面数据, "Logic2UI");
        }

        private static void EMsgToCsfromGsGetRedeemCodeData(ResGiftCodeRedeem resData)
        {
            // Converts the redeemed rewards for display, applies them to User.Me, and shows them
            // through GS2CSHandler.ShowRewardPopup with a null second argument.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            RepeatedField<CommonRewardData> rewards = resData.GetRewards.RewardData;
            List<CommonReward> showRewards = new List<CommonReward>();
            for (int i = 0; i < rewards.Count; i++)
            {
                showRewards.Add(CommonRewardHelper.GsReward2CommonReward(rewards[i]));
            }

            User.Me.UpdateGetRewardList(resData.GetRewards);
            GS2CSHandler.ShowRewardPopup(showRewards, null);
        }

        //获取 等级补给包   包数据
        private static void EMsgToCsfromGsGetLevelSupplyPageData(ResGetTaskTimeGiftData resData)
        {
            // Builds the level supply page for a single gift with a purchase limit of 1 and stores
            // it under LevelActivityData.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UILevelGiftActivityData _data = new UILevelGiftActivityData();
            _data.activityId = 1; //自定义的id，解析的时候拆分使用
            _data.iconId = resData.IconId;
            _data.limitBuy = 1;
            _data.price = resData.Gift.Price;
            _data.timeLeft = resData.Gift.RemainSec;
            _data.name = resData.Gift.Name;
            _data.detailId = resData.Gift.DetailId;
            List<CommonReward> rewardList = new List<CommonReward>();

            for (int i = 0; i < resData.Gift.CommodityList.Count; i++)
            {
                CommonReward reward = CommonRewardHelper.GsReward2CommonReward(resData.Gift.CommodityList[i]);
                rewardList.Add(reward);
            }

            _data.rewardList = rewardList;
            GS2CSHandler.BlackBoard.WriteInfo("LevelActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取等级礼包活动页面数据, "Logic2UI");
        }


        //等级补给包礼包弹窗页面数据获取
        private static void EMsgToCsfromGsGetLevelSupplyPopupPageData(ResTaskTimeGiftType resData)
        {
            // Builds one entry per level gift record and opens UILevelPackPopup with all of them.
            // It tracks the longest remaining time as coldTime and, depending on the stored
            // LevelGiftTimeRemain, updates it and casts the level gift button event.
            int coldTime = 0;
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UILevelPackPopupData popData = new UILevelPackPopupData();
            List<UILevelGiftActivityData> activityList = new List<UILevelGiftActivityData>();
            for (int i = 0; i < resData.RecordList.Count; i++)
            {
                TaskTimeGiftRecord giftData = resData.RecordList[i];
                UILevelGiftActivityData _data = new UILevelGiftActivityData();
                _data.activityId = giftData.ActivityID;
                _data.iconId = giftData.IconId;
                _data.detailId = giftData.Gift.DetailId;
                _data.limitBuy = 1;
                _data.price = giftData.Gift.Price;
                _data.timeLeft = giftData.Gift.RemainSec;
                _data.name = giftData.Gift.Name;
                // coldTime starts at 0 and keeps the largest timeLeft. Gifts with 30 and 90
                // seconds left give 90, and an empty list leaves 0.
                if (coldTime < _data.timeLeft)
                {
                    coldTime = _data.timeLeft;
                }

                List<CommonReward> rewardList = new List<CommonReward>();

                for (int j = 0; j < giftData.Gift.CommodityList.Count; j++)
                {
                    CommonReward reward = CommonRewardHelper.GsReward2CommonReward(giftData.Gift.CommodityList[j]);
                    rewardList.Add(reward);
                }

                _data.rewardList = rewardList;

                activityList.Add(_data);
            }

            popData.activityList = activityList;
            // The popup is opened before the stored time is compared, so it opens whichever way
            // the check below goes.
            DQWindowManager.Instance.OpenWindow<UILevelPackPopup>(popData);

            //其实套窗口时一般会冻结下面窗口,没必要这么实现
            int lastColdTime = GS2CSHandler.BlackBoard.GetInt("LevelGiftTimeRemain");
            int redCount = GS2CSHandler.BlackBoard.GetInt("LevelRedCount");
            MMLogger.Log("等级礼包个数" + popData.activityList.Count + " fsdsdfd    " + redCount);
            // A stored value of -1 updates and notifies only when LevelRedCount is positive.
            // Otherwise it updates and notifies whenever coldTime differs. With 90 stored and 90
            // computed, nothing is sent.
            if (lastColdTime == -1)
            {
                if (redCount > 0)
                {
                    GS2CSHandler.BlackBoard.WriteInt("LevelGiftTimeRemain", coldTime);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.显隐等级补给包页面_从确认显示, "Logic2UI");
                }
            }
            else if (lastColdTime != coldTime)
            {
                GS2CSHandler.BlackBoard.WriteInt("LevelGiftTimeRemain", coldTime);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.显隐等级补给包页面_从确认显示, "Logic2UI");
            }
        }

        /// <summary>
        /// 内侧回馈信息获取
        /// </summary>
        /// <param name="resData"></param>
        private static void EMsgToCsfromGsGetChargeReturnData(ResOtherGiftRedeem resData)
        {
            //消息
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            // A reply with no reward data only shows a localized message and casts the completion
            // event, so the rest of the method never reads a null GetRewards.
            if (resData.GetRewards == null)
            {
                //消息
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_168"));
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.活动内侧回馈领取完成, "Logic2UI");
                return;
            }

            // ReqType 1 builds the page data and ReqType 2 claims the rewards. Any other ReqType
            // changes nothing.
            if (resData.ReqType == 1)
            {
                UIChargeReturnActivityData _data = new UIChargeReturnActivityData();
                _data.giftType = resData.GiftType;
                //--------------
                _data.iconId = 401;
                _data.allChargeCount = resData.OtherParam;
                string diamondAll = "";
                // Reward entries are matched by Type. Type 2 sets the diamond return, Type 8 the
                // head frame id, and Type 7 the amount text used in the description. For each type
                // the last matching entry wins.
                for (int i = 0; i < resData.GetRewards.RewardData.Count; i++)
                {
                    if (resData.GetRewards.RewardData[i].Type == 2)
                    {
                        _data.diamondReturn = resData.GetRewards.RewardData[i].Diamond;
                    }

                    if (resData.GetRewards.RewardData[i].Type == 8)
                    {
                        _data.getHeadFrameId = resData.GetRewards.RewardData[i].Good.TypeDetailID;
                    }
                    if (resData.GetRewards.RewardData[i].Type == 7)
                    {
                        diamondAll = resData.GetRewards.RewardData[i].Good.Num.ToString();
                    }
                }
                //活动描述
                _data.activityDes = LocalizationHelper.FormatString("Local_CS_Activity_401", diamondAll);


                GS2CSHandler.BlackBoard.WriteInfo("ChargeReturnActivityData", _data);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取内侧回馈页面数据, "Logic2UI");
            }
            else if (resData.ReqType == 2) //领取后飘窗
            {
                // On claim, Type 7 and Type 8 entries are kept out of the popup. The Type 7
                // entry's TypeDetailID is passed on as the badge's CardType.
                int headBorderId = 0;
                List<CommonReward> showReward = new List<CommonReward>();
                for (int i = 0; i < resData.GetRewards.RewardData.Count; i++)
                {
                    if (resData.GetRewards.RewardData[i].Type != 8 && resData.GetRewards.RewardData[i].Type != 7)
                    {
                        showReward.Add(CommonRewardHelper.GsReward2CommonReward(resData.GetRewards.RewardData[i]));
                    }

                    if (resData.GetRewards.RewardData[i].Type == 7)
                    {
                        headBorderId = resData.GetRewards.RewardData[i].Good.TypeDetailID;
                    }
                }

                User.Me.UpdateGetRewardList(resData.GetRewards);
                User.Me.UpdateAvailableFrames(resData.CurIconList);
                // The badge is rebuilt from the reply's VIP level and experience. The CardType is
                // 0 when no Type 7 entry was found.
                User.Me.UpdatePrivilegeBadgeData(new VipCardType()
                {
                    CardLevel = resData.DiamondVipLevel,
                    AllExp = resData.DiamondVipExp,
                    CardType = headBorderId
                });
                GS2CSHandler.ShowRewardPopup(showReward, null);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.活动内侧回馈领取完成, "Logic2UI");
            }
        }


        //档期活动获取结果
        private static void EMsgToCsfromGsGetSummonActivityData(ResGetActivityHeroLimitData resData)
        {
            //消息
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            // Copies the summon schedule into UISummonActivityData. IconId is used both as the
            // activity type, through a cast, and as the detail id.
            UISummonActivityData _data = new UISummonActivityData();
            _data.activityId = resData.ActivityID;
            _data.activityType = (ActivityType) resData.IconId;
            _data.des = LocalizationHelper.FormatString(resData.Descirbe);
            _data.timeRemain = (int) resData.LeftTime;
            _data.timeRemainToday = (int) resData.TurnLeftTime; //更改成当天结束时间倒计时

            _data.detailId = resData.IconId;
            GS2CSHandler.BlackBoard.WriteInfo("SummonActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取活动档期召唤相关数据, "Logic2UI");
        }


        private static void EMsgToCsfromGsGetTotalChargePage(ResGetTotalChargePage resData)
        {
            // Builds the total charge page from three daily reward lists. It either refreshes an
            // open first charge popup or opens a new one on the total charge tab.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;

            FirstChargePopupData uiPopupData = new FirstChargePopupData();
            FirstChargeActivityPageData pageData = new FirstChargeActivityPageData();
            MMLogger.Log((null == resData.RewardsList) + "哦哦哦" + resData.RewardsList.Count.ToString());
            // Exactly the first three records are read as days 1 to 3. The reply must hold at
            // least three, and any beyond that are ignored.
            DateCardRecord day1Data = resData.RewardsList[0];
            DateCardRecord day2Data = resData.RewardsList[1];
            DateCardRecord day3Data = resData.RewardsList[2];
            for (int i = 0; i < day1Data.Rewards.Count; i++)
            {
                CommonReward reward = CommonRewardHelper.GsReward2CommonReward(day1Data.Rewards[i]);
                pageData.RewardListDay1.Add(reward);
            }

            for (int i = 0; i < day2Data.Rewards.Count; i++)
            {
                CommonReward reward = CommonRewardHelper.GsReward2CommonReward(day2Data.Rewards[i]);
                pageData.RewardListDay2.Add(reward);
            }

            for (int i = 0; i < day3Data.Rewards.Count; i++)
            {
                CommonReward reward = CommonRewardHelper.GsReward2CommonReward(day3Data.Rewards[i]);
                pageData.RewardListDay3.Add(reward);
            }

            pageData.isTodayGot = resData.IsGotToday;
            pageData.nextRewardIndex = resData.CountinuousDate;
            int currentAmount = resData.CurAmount;

            UIFirstChargePopup uiPopup = DQWindowManager.Instance.GetWindow<UIFirstChargePopup>();
            // When the popup is already open, only the board keys are written and the refresh
            // event cast, so the current window updates in place instead of opening again.
            if (uiPopup != null && uiPopup.IsOpened)
            {
                GS2CSHandler.BlackBoard.WriteInfo("GetTotalChargePageData", pageData);
                GS2CSHandler.BlackBoard.WriteInt("CurrentTotalChargeNum", currentAmount);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.刷新累充活动页面, "Logic2UI");
                return;
            }

            uiPopupData.TotalChargeActivityData = pageData;
            uiPopupData.TotalChargeNum = currentAmount;
            // The first charge side is treated as finished when FirstChargeStatus is -1, the value
            // the first charge reward handler writes once it is over.
            uiPopupData.IsFirstChargeFinished = GS2CSHandler.BlackBoard.GetInt("FirstChargeStatus") == -1;
            uiPopupData.CurrentType = FirstChargePageType.累充活动;
            DQWindowManager.Instance.OpenWindow<UIFirstChargePopup>(uiPopupData);
        }

        private static void EMsgToCsfromGsGetTotalChargeRewards(ResGetTotalChargeRewards resData)
        {
            // Applies the rewards and shows them in a message box that requests the total charge
            // page again on confirm. It then stores TotalChargeStatus as -1 when over and 0
            // otherwise, and casts the same event either way.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;

            User.Me.UpdateGetRewardList(resData.GetRewards);
            MessageBoxPopupData uiData = new MessageBoxPopupData();
            uiData.MessageType = MessageBoxType.青灰获取物品弹窗;
            for (int i = 0; i < resData.GetRewards.RewardData.Count; i++)
            {
                CommonReward reward = CommonRewardHelper.GsReward2CommonReward(resData.GetRewards.RewardData[i]);
                uiData.RewardList.Add(reward);
            }

            // Confirming re-requests the page, and that reply refreshes the popup in place while
            // it is open.
            uiData.OnConfirm = () => { CS2GSHandler.ReqGetTotalChargePageData(); };
            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(uiData);

            if (resData.IsOver)
            {
                GS2CSHandler.BlackBoard.WriteInt("TotalChargeStatus", -1);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.人民币购买返回, "Logic2UI");
            }
            else
            {
                GS2CSHandler.BlackBoard.WriteInt("TotalChargeStatus", 0);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.人民币购买返回, "Logic2UI");
            }
        }

        private static void EMsgToCsfromGsGetFirstChargePage(ResGetFirstChargePage resData)
        {
            // Same three-day layout as the total charge page, but without a charge amount. It
            // refreshes through GetFirstChargePageData and its own event when the popup is open.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;

            FirstChargePopupData uiPopupData = new FirstChargePopupData();
            FirstChargeActivityPageData pageData = new FirstChargeActivityPageData();
            DateCardRecord day1Data = resData.RewardsList[0];
            DateCardRecord day2Data = resData.RewardsList[1];
            DateCardRecord day3Data = resData.RewardsList[2];
            for (int i = 0; i < day1Data.Rewards.Count; i++)
            {
                CommonReward reward = CommonRewardHelper.GsReward2CommonReward(day1Data.Rewards[i]);
                pageData.RewardListDay1.Add(reward);
            }

            for (int i = 0; i < day2Data.Rewards.Count; i++)
            {
                CommonReward reward = CommonRewardHelper.GsReward2CommonReward(day2Data.Rewards[i]);
                pageData.RewardListDay2.Add(reward);
            }

            for (int i = 0; i < day3Data.Rewards.Count; i++)
            {
                CommonReward reward = CommonRewardHelper.GsReward2CommonReward(day3Data.Rewards[i]);
                pageData.RewardListDay3.Add(reward);
            }

            pageData.isTodayGot = resData.IsGotToday;
            pageData.nextRewardIndex = resData.CountinuousDate;
            MMLogger.Log(resData.CountinuousDate + "天");
            UIFirstChargePopup uiPopup = DQWindowManager.Instance.GetWindow<UIFirstChargePopup>();
            if (uiPopup != null && uiPopup.IsOpened)
            {
                GS2CSHandler.BlackBoard.WriteInfo("GetFirstChargePageData", pageData);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.刷新首充活动页面, "Logic2UI");
                return;
            }

            uiPopupData.FirstChargeActivityData = pageData;
            uiPopupData.CurrentType = FirstChargePageType.首充活动;
            uiPopupData.IsFirstChargeFinished = GS2CSHandler.BlackBoard.GetInt("FirstChargeStatus") == -1;

            DQWindowManager.Instance.OpenWindow<UIFirstChargePopup>(uiPopupData);
        }

        private static void EMsgToCsfromGsGetFirstChargeRewards(ResGetFirstChargeRewards resData)
        {
            // Applies and shows the rewards with a confirm action that re-requests the first
            // charge page. It then updates FirstChargeStatus and, once the event is over, may
            // prompt guest accounts to bind.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            User.Me.UpdateGetRewardList(resData.GetRewards);

            MessageBoxPopupData uiData = new MessageBoxPopupData();
            uiData.MessageType = MessageBoxType.青灰获取物品弹窗;
            for (int i = 0; i < resData.GetRewards.RewardData.Count; i++)
            {
                CommonReward reward = CommonRewardHelper.GsReward2CommonReward(resData.GetRewards.RewardData[i]);
                uiData.RewardList.Add(reward);
            }

            uiData.OnConfirm = () => { CS2GSHandler.ReqGetFirstRechargePageData(); };
            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(uiData);
            if (resData.IsOver)
            {
                GS2CSHandler.BlackBoard.WriteInt("FirstChargeStatus", -1);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.人民币购买返回, "Logic2UI");
                // The binding check runs at most once: DisableBinding_FirstCharge is set and saved
                // afterwards, and only guest accounts reach it.
                if (!User.Me.LocalConfig.DisableBinding_FirstCharge &&
                    HUSingleton<MMSDKManager>.Instance.IsGuest())
                {
                    GS2CSHandler.CheckAccountBinding();
                    User.Me.LocalConfig.DisableBinding_FirstCharge = true;
                    User.Me.SaveConfig();
                }
            }
            else
            {
                GS2CSHandler.BlackBoard.WriteInt("FirstChargeStatus", 0);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.人民币购买返回, "Logic2UI");
            }
        }

        //排行榜活动数据获取通知  包括排行榜列表以及具体的自己的排名
        private static void EMsgToCsfromGsGetActivityRankListPageData(ResGetActivityRankPage resData)
        {
            //消息
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            // Builds a rank activity page with the top list, the player's own row and the prize
            // bands, stores it under RankListActivityData, and casts the rank event.
            UIRankListActivityData _data = new UIRankListActivityData();
            _data.activityId = resData.ActivityID;
            _data.activityModleType = ActivityModleType.排行榜活动;
            _data.iconId = resData.IconId;
            _data.des = UIUtil.GetActivityBannerDes(_data.iconId);
            _data.timeRemain = (int) resData.LeftSec;
            _data.showHeroBaseId = resData.ModelDetailId;

            List<CommonRankLineData> _rankList = new List<CommonRankLineData>();
            if (resData.RankRecordList != null)
            {
                for (int i = 0; i < resData.RankRecordList.Count; i++)
                {
                    // Records without FighterData are skipped. The other rows have their display
                    // data deserialized from the JSON held in HeadIconId.
                    if (resData.RankRecordList[i].FighterData != null)
                    {
                        CommonRankLineData _data_single = new CommonRankLineData();
                        _data_single.userPD =
                            MMJsonHelper.Deserialize<PersonalDisplayData>(
                                resData.RankRecordList[i].FighterData.HeadIconId);
                        _data_single.Power = resData.RankRecordList[i].FighterData.FightPower;
                        _data_single.Name = resData.RankRecordList[i].FighterData.Name;
                        _data_single.GuildName = resData.RankRecordList[i].FighterData.GuildName;
                        _data_single.Level = resData.RankRecordList[i].FighterData.Level;
                        _data_single.Score = resData.RankRecordList[i].FighterData.Score;
                        _data_single.Rank = resData.RankRecordList[i].Rank;
                        _data_single.UserID = resData.RankRecordList[i].FighterData.UserId;
                        _data_single.StaticText = LocalizationHelper.FormatString("Local_CS_JG_34");
                        _rankList.Add(_data_single);
                    }
                }
            }

            _data.rankList = _rankList;

            //玩家自己排行数据制作

            CommonRankLineData selfRankData = new CommonRankLineData();
            // A missing MyRank and a rank of 0 are handled alike. The row is made from User.Me
            // with score 0 and rank -1, so the UI receives -1 for unranked.
            if (resData.MyRank == null)
            {
                selfRankData.userPD = User.Me.MyPDData;
                selfRankData.Power = User.Me.UserPower;
                selfRankData.Name = User.Me.UserName;
                selfRankData.GuildName = "";
                selfRankData.Level = User.Me.Level;
                selfRankData.Score = 0;
                selfRankData.Rank = -1;
                selfRankData.StaticText = LocalizationHelper.FormatString("Local_CS_JG_34");
                _data.myRankData = selfRankData;
            }
            else if (resData.MyRank.Rank == 0)
            {
                selfRankData.userPD = User.Me.MyPDData;
                selfRankData.Power = User.Me.UserPower;
                selfRankData.Name = User.Me.UserName;
                selfRankData.GuildName = "";
                selfRankData.Level = User.Me.Level;
                selfRankData.Score = 0;
                selfRankData.Rank = -1;
                selfRankData.StaticText = LocalizationHelper.FormatString("Local_CS_JG_34");
                _data.myRankData = selfRankData;
            }
            else
            {
                selfRankData.userPD =
                    MMJsonHelper.Deserialize<PersonalDisplayData>(resData.MyRank.FighterData.HeadIconId);
                selfRankData.Power = resData.MyRank.FighterData.FightPower;
                selfRankData.Name = resData.MyRank.FighterData.Name;
                selfRankData.GuildName = resData.MyRank.FighterData.GuildName;
                selfRankData.Level = resData.MyRank.FighterData.Level;
                selfRankData.Score = resData.MyRank.FighterData.Score;
                selfRankData.Rank = resData.MyRank.Rank;
                selfRankData.StaticText = LocalizationHelper.FormatString("Local_CS_JG_34");
                _data.myRankData = selfRankData;
            }

            //排行奖励列表
            List<CommonPrizeLineData> _rankPrizeList = new List<CommonPrizeLineData>();
            // Each prize band keeps its From and To ranks and its rewards, in the order the server
            // sends them.
            foreach (ArenaRewards itemRecords in resData.Rewards)
            {
                CommonPrizeLineData _prizeData = new CommonPrizeLineData();
                _prizeData.RankFrom = itemRecords.RankFrom;
                _prizeData.RankTo = itemRecords.RankTo;
                foreach (CommonRewardData rankReward in itemRecords.RewardList)
                {
                    _prizeData.RewardList.Add(CommonRewardHelper.GsReward2CommonReward(rankReward));
                }

                _rankPrizeList.Add(_prizeData);
            }

            _data.rewardRankList = _rankPrizeList;

            GS2CSHandler.BlackBoard.WriteInfo("RankListActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.排行榜活动数据获取通知, "Logic2UI");
        }

        //战力排行榜四个表
        private static void EMsgToCsfromGsGetWholePowerRankListPageData(ResGetActivityWholePowerPage resData)
        {
            // Same layout as the rank page plus a per-rank power threshold map. The own row, prize
            // bands and list are built in that order and stored together.
            MMLogger.Log("七天排行获取");
            //消息
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;

            UIRankListActivityData _data = new UIRankListActivityData();
            _data.activityId = resData.ActivityID;
            _data.activityModleType = ActivityModleType.七天战力排行榜;
            _data.iconId = resData.IconId;
            _data.des = UIUtil.GetActivityBannerDes(_data.iconId);
            _data.timeRemain = (int) resData.LeftSec;
            _data.showHeroBaseId = resData.ModelDetailId;
            _data.singleRankList = new List<UISingleRankItemData>();

            CommonRankLineData selfRankData = new CommonRankLineData();
            if (resData.MyRank == null)
            {
                selfRankData.userPD = User.Me.MyPDData;
                selfRankData.Power = User.Me.UserPower;
                selfRankData.Name = User.Me.UserName;
                selfRankData.GuildName = "";
                selfRankData.Level = User.Me.Level;
                selfRankData.Score = 0;
                selfRankData.Rank = -1;
                selfRankData.StaticText = LocalizationHelper.FormatString("Local_CS_JG_34");
                _data.myRankData = selfRankData;
            }
            else if (resData.MyRank.Rank == 0)
            {
                selfRankData.userPD = User.Me.MyPDData;
                selfRankData.Power = User.Me.UserPower;
                selfRankData.Name = User.Me.UserName;
                selfRankData.GuildName = "";
                selfRankData.Level = User.Me.Level;
                selfRankData.Score = 0;
                selfRankData.Rank = -1;
                selfRankData.StaticText = LocalizationHelper.FormatString("Local_CS_JG_34");
                _data.myRankData = selfRankData;
            }
            else
            {
                selfRankData.userPD =
                    MMJsonHelper.Deserialize<PersonalDisplayData>(resData.MyRank.FighterData.HeadIconId);
                selfRankData.Power = resData.MyRank.FighterData.FightPower;
                selfRankData.Name = resData.MyRank.FighterData.Name;
                selfRankData.GuildName = resData.MyRank.FighterData.GuildName;
                selfRankData.Level = resData.MyRank.FighterData.Level;
                selfRankData.Score = resData.MyRank.FighterData.Score;
                selfRankData.Rank = resData.MyRank.Rank;
                selfRankData.StaticText = LocalizationHelper.FormatString("Local_CS_JG_34");
                _data.myRankData = selfRankData;
            }

            List<CommonPrizeLineData> _rankPrizeList = new List<CommonPrizeLineData>();
            foreach (ArenaRewards itemRecords in resData.Rewards)
            {
                CommonPrizeLineData _prizeData = new CommonPrizeLineData();
                _prizeData.RankFrom = itemRecords.RankFrom;
                _prizeData.RankTo = itemRecords.RankTo;
                foreach (CommonRewardData rankReward in itemRecords.RewardList)
                {
                    _prizeData.RewardList.Add(CommonRewardHelper.GsReward2CommonReward(rankReward));
                }

                _rankPrizeList.Add(_prizeData);
            }

            List<CommonRankLineData> _rankList = new List<CommonRankLineData>();
            if (resData.RankRecordList != null)
            {
                for (int i = 0; i < resData.RankRecordList.Count; i++)
                {
                    CommonRankLineData _data_single = new CommonRankLineData();
                    _data_single.userPD =
                        MMJsonHelper.Deserialize<PersonalDisplayData>(
                            resData.RankRecordList[i].FighterData.HeadIconId);
                    _data_single.Power = resData.RankRecordList[i].FighterData.FightPower;
                    _data_single.Name = resData.RankRecordList[i].FighterData.Name;
                    _data_single.GuildName = resData.RankRecordList[i].FighterData.GuildName;
                    _data_single.Level = resData.RankRecordList[i].FighterData.Level;
                    _data_single.Score = resData.RankRecordList[i].FighterData.Score;
                    _data_single.UserID = resData.RankRecordList[i].FighterData.UserId;
                    _data_single.StaticText = LocalizationHelper.FormatString("Local_CS_JG_34");
                    _data_single.Rank = resData.RankRecordList[i].Rank;
                    _rankList.Add(_data_single);
                }
            }

            // Power thresholds are keyed by rank. A reply with rank 1 at 50000 and rank 10 at
            // 20000 gives two entries.
            Dictionary<int, int> _rankPowerLimitDic = new Dictionary<int, int>();
            for (int i = 0; i < resData.PowerLimit.Count; i++)
            {
                // The indexer assignment means a repeated rank does not throw, and the later value
                // overwrites the earlier one.
                _rankPowerLimitDic[resData.PowerLimit[i].Rank] = resData.PowerLimit[i].LimitValue;
            }

            //处理数据集合--战力排行
            _data.rankList = _rankList;
            _data.rewardRankList = _rankPrizeList;
            _data.rankPowerLimitDic = _rankPowerLimitDic;
            GS2CSHandler.BlackBoard.WriteInfo("RankListActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.排行榜活动数据获取通知, "Logic2UI");
        }

        //服务器下行重置七天战力排行数据
        private static void EMsgToCsfromGsReqRefreshActivityHeroPower(ResRefreshActivityHeroPower resData)
        {
            //消息
            if (resData.ReqStatus.RcCode == 0 && resData.IsNeedRefresh)
            {
                // This reply skips CheckSuccess. It acts only when RcCode is 0 and the server asks
                // for a refresh, and then hands OnePowerRank to ClientRecordDataManager.
                HUSingleton<ClientRecordDataManager>.Instance.SetHeroPowerActivityData(resData.OnePowerRank);
            }
        }

        // 终身卡获取获取 
        private static void EMsgToCsfromGsGetLifeCardPrivilegePageData(ResGetLifeLongCardBuyPage resData)
        {
            // Builds the lifelong card page with a fixed icon and card type, refreshes frames, and
            // stores it under LiftCardActivityData. The cumulative lifelong handler writes the
            // same key.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                return;
            }

            MMLogger.Log("终身卡页面数据");
            UILifeCardActivityData _data = new UILifeCardActivityData();
            _data.iconId = 308;
            _data.activityDes = LocalizationHelper.FormatString(resData.Descirbe);
            _data.isGetCard = resData.IsGot;
            _data.cardType = 10000;
            _data.price = resData.Pirce;
            _data.getHeadFrameId = resData.RewardIcon;
            _data.activityType = ActivityModleType.终身卡;


            User.Me.UpdateAvailableFrames(resData.IconList);
            GS2CSHandler.BlackBoard.WriteInfo("LiftCardActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取终身卡界面, "Logic2UI");
        }

        //累计终身卡
        private static void EMsgToCsfromGsGetActiveCumulativeLifeCardPrivilegePageData(ResGrandLifeLongCardPage resData)
        {
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                return;
            }

            UILifeCardActivityData _data = new UILifeCardActivityData();
            GrandMonthCardRecord record = resData.CardRecord;
            _data.iconId = 308;
            _data.activityDes = LocalizationHelper.FormatString(record.Descirbe);
            // Ownership here is LeftTime < 0, whereas the plain lifelong page uses IsGot. The
            // cumulative amounts let the UI show progress toward the target.
            _data.isGetCard = record.LeftTime < 0;
            _data.cardType = 10000;
            _data.getHeadFrameId = resData.RewardIcon;
            _data.activityType = ActivityModleType.累计终身卡;
            _data.curAmount = record.CurAmount;
            _data.targetAmount = record.TargetAmount;

            User.Me.UpdateAvailableFrames(resData.IconList);
            GS2CSHandler.BlackBoard.WriteInfo("LiftCardActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取终身卡界面, "Logic2UI");
        }

        //首冲月卡数据获取成功
        private static void EMsgToCsfromGsGetCumulativeKingdomPrivilegePageData(ResGrandMonthCardPage resData)
        {
            // Same item layout as the month card page, but with the cumulative model type and
            // current and target amounts instead of prices. It writes the same KingdomActivityData
            // key and event.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                return;
            }

            UIKingdomPrivilegeActivityData _data = new UIKingdomPrivilegeActivityData();

            List<UIKingdomPrivilegeItemData> kingdomPrivilegeItemList = new List<UIKingdomPrivilegeItemData>();
            RepeatedField<GrandMonthCardRecord> KingdomPrivilegeData = resData.RecordList;
            for (int i = 0; i < KingdomPrivilegeData.Count; i++)
            {
                GrandMonthCardRecord kingdomPrivilegeData = KingdomPrivilegeData[i];
                var kingPData = new UIKingdomPrivilegeItemData();
                kingPData.activityModleType = ActivityModleType.累计获取王国特权;
                kingPData.iconId = KingdomPrivilegeData[i].IconId;
                kingPData.isGetCard = kingdomPrivilegeData.LeftTime > 0 ? true : false;
                kingPData.cardKeepDay = kingdomPrivilegeData.ContinuesDate;
                long cardLeftDay = kingdomPrivilegeData.LeftTime / 3600 / 24;
                MMLogger.Log("月卡剩余天数：" + cardLeftDay);
                kingPData.cardLeftDay = (int) (kingdomPrivilegeData.LeftTime / 3600 / 24);
                kingPData.des = kingdomPrivilegeData.Descirbe;
                kingPData.getDiamond = kingdomPrivilegeData.ImmediatelyGet;
                kingPData.cardType = kingdomPrivilegeData.CardType;
                kingPData.curAmount = kingdomPrivilegeData.CurAmount;
                kingPData.targetAmount = kingdomPrivilegeData.TargetAmount;
                kingPData.name = UITransUtil.GeKingdomItemName(kingPData.iconId);
                kingdomPrivilegeItemList.Add(kingPData);
            }

            _data.kingdomPrivilegeItemList = kingdomPrivilegeItemList;
            User.Me.UpdateAvailableFrames(resData.IconList);
            GS2CSHandler.BlackBoard.WriteInfo("KingdomActivityData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取买月卡界面, "Logic2UI");
        }

        //充值累计天数卡片购买信息获取
        private static void EMsgToCsfromGsGetActiveCumulativeCardData(ResActivityGrandMonthCard resData)
        {
            // Same flow as the card purchase handler: capacity, diamonds, frames, then a reward
            // popup or message, and the card list update. It does not touch the charge statuses or
            // close the first charge popup.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                return;
            }

            User.Me.UpdateEquipCap(resData.EquipCap);
            User.Me.UpdateDiamond(resData.CurDiamond);
            User.Me.UpdateAvailableFrames(resData.IconList);
            //奖励窗口
            if (resData.RewardDiamond > 0)
            {
                List<CommonReward> showReward = new List<CommonReward>();
                for (int i = 0; i < 1; i++)
                {
                    showReward.Add(new CommonReward(RewardType.钻石, resData.RewardDiamond));
                }

                UIUtil.ShowRewardPopup(showReward);
            }
            else
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_164"));
            }

            // As in the card purchase handler, the list under ActivityCardList must already exist,
            // and a card type already present is not added again.
            List<CardType> cardList =
                GS2CSHandler.BlackBoard.GetInfo<List<CardType>>("ActivityCardList");
            if (!cardList.Contains((CardType) resData.Type))
            {
                cardList.Add((CardType) resData.Type);
            }

            GS2CSHandler.BlackBoard.WriteInt("CardType", resData.Type);

            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取买卡结果, "Logic2UI");
        }

        //至尊月卡数据获取成功
        private static void EMsgToCsfromGsGetExtremeCardPageData(ResGetSingleCardBuyPage resData)
        {
            // Builds the extreme card item with a fixed card type, counts it as owned while
            // LeftSec is positive, and stores it under ExtremeCardData.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                return;
            }

            UICardItemData _data = new UICardItemData();
            _data.iconId = resData.IconId;
            _data.activityDes = LocalizationHelper.FormatString(resData.Descirbe);
            _data.isGetCard = resData.LeftSec > 0;
            _data.cardType = 100000;
            _data.getHeadFrameId = resData.RewardIcon;
            _data.activityType = ActivityModleType.至尊卡;
            _data.timeRemian = (int) resData.LeftSec;
            _data.price = resData.Pirce;
            GS2CSHandler.BlackBoard.WriteInfo("ExtremeCardData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取至尊卡片界面, "Logic2UI");
        }

        /// <summary>
        /// Same tab filtering and card list handling as the common activity page, but the popup
        /// title always comes from Local_CS_ZYY_231.
        /// </summary>
        private static void EMsgToCsfromGsGetLevelActivityPageData(ResGetTaskGiftEnterData resData,
            ActivityPopupType activityPopupType)
        {
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UIActivityPopupData uiData = new UIActivityPopupData();
            List<UIActivityTabData> tabDatas = new List<UIActivityTabData>();
            for (int i = 0; i < resData.RecordList.Count; i++)
            {
                Gamelogic.ActivityRecord record = resData.RecordList[i];
                if (record.OverLeftSec > 0 && User.Me.Level >= record.Level)
                {
                    UIActivityTabData tabData = new UIActivityTabData();
                    tabData.activityId = record.ActivityID;
                    tabData.tabName = LocalizationHelper.FormatString(record.ActivityName);
                    tabData.modleType = record.ActivityModelId;
                    tabData.newCount = record.SignCount;
                    tabData.popupType = activityPopupType;
                    tabData.signCount = record.SignCount;
                    tabData.remainSec = (int) (record.OverLeftSec);
                    tabData.discount = record.DiscountShow;
                    MMLogger.Log("精彩活动已完成个数：" + record.SignCount + "活动名称： " + record.ActivityName);
                    tabDatas.Add(tabData);
                }
            }

            uiData.tabListShow = tabDatas;
            uiData.userCardLevelList = new List<CardType>();
            for (int i = 0; i < resData.UserCardList.Count; i++)
            {
                uiData.userCardLevelList.Add((CardType) resData.UserCardList[i]);
            }

            GS2CSHandler.BlackBoard.WriteInfo("ActivityCardList", uiData.userCardLevelList);

            uiData.popType = activityPopupType;
            // As on the common page, no visible tab means no window opens, though ActivityCardList
            // has already been refreshed.
            if (tabDatas.Count == 0) return;
            uiData.selectedTabData = tabDatas[0];
            uiData.activityPopupName = LocalizationHelper.FormatString("Local_CS_ZYY_231");
            DQWindowManager.Instance.OpenWindow<UIActivityPopup>(uiData);
        }

        /// <summary>
        /// Builds the seven-day sign list. Day numbers in the reply start from zero and are shown
        /// one higher.
        /// </summary>
        private static void EMsgToCsfromGsGetWeeklySignActivityData(ResGetWeeklySignPageData resData)
        {
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;
            UIListActivityData _data = new UIListActivityData();
            _data.iconId = resData.IconId;
            MMLogger.Log("七天签到 页面收到");
            bool isActive = resData.ActivityLeftTime > 0;
            List<UIActivityTaskData> taskList = new List<UIActivityTaskData>();
            if (resData.SignRewardList != null)
            {
                for (int i = 0; i < resData.SignRewardList.Count; i++)
                {
                    UIActivityTaskData taskData = new UIActivityTaskData();
                    ResGetWeeklySignPageData.Types.SignRewardData data = resData.SignRewardList[i];
                    taskData.moduleType = ActivityModleType.七天签到;
                    taskData.taskId = data.Date;
                    taskData.index = i;
                    // With CountinuousDate 2 and today unclaimed, dates 0 and 1 are collected,
                    // date 2 is completed and dates 3 and up stay unFinished. If today is claimed,
                    // date 2 stays unFinished.
                    taskData.taskStatus = resData.CountinuousDate > data.Date ? TaskStatus.collected : TaskStatus.unFinished;
                    if (!resData.IsGotToday && resData.CountinuousDate == data.Date)
                    {
                        taskData.taskStatus = TaskStatus.completed;
                    }

                    List<CommonReward> rewardList = new List<CommonReward>();
                    for (int j = 0; j < data.Rewards.Count; j++)
                    {
                        rewardList.Add(CommonRewardHelper.GsReward2CommonReward(data.Rewards[j]));
                    }

                    taskData.rewardList = rewardList;
                    // Progress pairs the current count with the one-based day. Date 4 with a count
                    // of 2 shows "2/5", and the title also uses Date + 1.
                    taskData.taskProgress =
                        string.Format("{0}/{1}", resData.CountinuousDate, data.Date + 1);
                    taskData.canGetNum = -1;
                    taskData.limit = "";
                    taskData.taskTitle = LocalizationHelper.FormatString("Local_CS_ZYY_245", data.Date + 1);

                    taskData.isActive = isActive;
                    taskData.cardLevel = CardType.hasNoCard;
                    taskList.Add(taskData);
                }
            }

            _data.taskList = taskList;
            _data.activityDes = UIUtil.GetActivityBannerDes(_data.iconId);
            _data.timeRemain = (int) resData.ActivityLeftTime;
            _data.moduleType = ActivityModleType.任务类型;
            GS2CSHandler.BlackBoard.WriteInfo("ActivityListData", _data);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.获取精彩活动列表页面数据, "Logic2UI");
        }

        private static void EMsgToCsfromGsGetWeeklySignTodayData(ResWeeklySignToday resData)
        {
            // Applies and shows the claimed rewards and stores the new day count. It casts the
            // update event, then stores the red dot status and remaining seconds before casting
            // the NewLogic red dot event.
            if (!GS2CSHandler.CheckSuccess(resData.ReqStatus)) return;

            GetRewardList rewards = resData.GetRewards;
            User.Me.UpdateGetRewardList(rewards);
            List<CommonReward> rewardList = new List<CommonReward>();
            for (int i = 0; i < rewards.RewardData.Count; i++)
            {
                rewardList.Add(CommonRewardHelper.GsReward2CommonReward(rewards.RewardData[i]));
            }

            UIUtil.ShowRewardPopup(rewardList);

            MMLogger.Log("resData.CountinuousDate :" + resData.CountinuousDate);
            // WeeklySignDate is written before the first event, and the two red dot keys before
            // the second, so each listener reads values that are already updated.
            GS2CSHandler.BlackBoard.WriteInt("WeeklySignDate", resData.CountinuousDate);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) GAMEEVENT.每日补充礼包消息更新, "Logic2UI");
            GS2CSHandler.BlackBoard.WriteInt("WeeklySignRDStatus", resData.RedDot.Status);
            GS2CSHandler.BlackBoard.WriteLong("WeeklySignRDLeftSec", resData.RedDot.LeftSec);
            MMLogger.Log("签到以后的" + resData.RedDot.Status);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int) NewLogicEvents.七天奉献活动红点刷新, "NewLogic");
        }

        #endregion
        
        /// <summary>
        /// 更新日常 月卡/基金 红点
        /// </summary>
        /// <param name="cardType"></param>
        private static void UpdateCardRedDot(CardType cardType)
        {
            // Lowers one of three unclaimed counters by one, depending on the card kind. The
            // matching event is cast only when the badge switches between on and off. Card types
            // not listed change nothing.
            switch (cardType)
            {
                case CardType.ExpMonthCard:
                case CardType.GoodMonthCard:
                case CardType.DiamondMonthCard:
                    // The counter drops by one and the event fires when the old value was positive
                    // and the new one is not. From 1 to 0 it fires. From 3 to 2 it does not. From
                    // 0 it goes to -1 without firing.
                    int nLast = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedCumulativeKingdomCard", 0) - 1;
                    int LastStatus = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedCumulativeKingdomCard", 0) > 0 ? 1 : 0;
                    bool isUnread = nLast > 0;
                    GS2CSHandler.BlackBoard.WriteInfo("unReceivedCumulativeKingdomCard", nLast);
                    if (LastStatus != (isUnread ? 1 : 0))
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MainUIGameEvent.王者宝藏已领取, "NewLogic2UI");
                    }
                    break;
                case CardType.LoyalContractCard:
                    int nLast2 = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedCumulativeLifeCard", 0) - 1;
                    int lastLifeStatus = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedCumulativeLifeCard", 0) > 0 ? 1 : 0;
                     isUnread = nLast2 > 0;
                    GS2CSHandler.BlackBoard.WriteInfo("unReceivedCumulativeLifeCard", nLast2);
                    if (lastLifeStatus != (isUnread ? 1 : 0))
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MainUIGameEvent.王者宝藏已领取, "NewLogic2UI");
                    }
                    break;
                case CardType.FundCard:
                    int nLast1 = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedFund", 0) - 1;
                    int lastFundStatus = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedFund", 0) > 0 ? 1 : 0;
                    isUnread = nLast1 > 0;
                    GS2CSHandler.BlackBoard.WriteInfo("unReceivedFund", nLast1);
                    if (lastFundStatus != (isUnread ? 1 : 0))
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MainUIGameEvent.月卡红点, "NewLogic2UI");
                    }
                    break;
            }
        }

        //--------------数据修改-----------
        internal static void UpdateGSGoodData(GetRewardList allReward)
        {
            // Diamonds and gold are always updated. Each goods list is applied only when present,
            // and equipment goes through GainEquips instead of UpdateGoodDatas.
            User.Me.UpdateDiamond(allReward.Diamond);
            User.Me.UpdateGold(allReward.Gold);
            if (allReward.HeroFragmentData != null)
            {
                User.Me.UpdateGoodDatas(allReward.HeroFragmentData);
            }

            if (allReward.ItemData != null)
            {
                User.Me.UpdateGoodDatas(allReward.ItemData);
            }

            if (allReward.EquipUserData != null)
            {
                User.Me.GainEquips(allReward.EquipUserData);
            }

            if (allReward.EquipBoxData != null)
            {
                User.Me.UpdateGoodDatas(allReward.EquipBoxData);
            }

            if (allReward.PetFragmentBoxData != null)
            {
                User.Me.UpdateGoodDatas(allReward.PetFragmentBoxData);
            }

            if (allReward.PetFragmentData != null)
            {
                User.Me.UpdateGoodDatas(allReward.PetFragmentData);
            }
        }
        
        /// <summary>
        /// Shortens the total in an "x/y" progress string. Text without a slash is returned as it
        /// is, and the total after the slash must be an integer string.
        /// </summary>
        private static string GetActivityTaskProgressShow(string progress)
        {
            string _proShowStr = progress;
            string[] paramList = progress.Split('/');
            if (paramList.Length > 1)
            {
                int totalNum = int.Parse(paramList[1]);
                // Totals of 10000 or more show in thousands with integer division. "3/25000"
                // becomes "3/25k", "3/12500" becomes "3/12k", and "3/9999" is unchanged.
                string totalNumShow = (totalNum >= 10000) ? string.Format("{0}k", totalNum / 1000) : totalNum.ToString();
                _proShowStr = string.Format("{0}/{1}", paramList[0], totalNumShow);
            }

            return _proShowStr;
        }
    }
}
