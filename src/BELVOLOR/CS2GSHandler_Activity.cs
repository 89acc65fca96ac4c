/*
 * Sends activity-related requests to the game server. Each static method builds one message and
 * passes it to the NetworkManager singleton's SendMsg, with a fixed message id and a wait type.
 * The methods keep no state, need no call order and handle no replies. Most bodies are an empty
 * ReqNull; a few carry parameters or the current user's id from User.Me.
 */
namespace BELVOLOR
{
    using Gamelogic;
    using MMLib;
    using System;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class CS2GSHandler_Activity
    {
        /// <summary>
        /// This is the only request here sent with NO_WAITING; every other method passes
        /// FORCE_WAITING. Both ids go into ReqRefreshActivityHeroPower unchanged.
        /// </summary>
        public static void ReqUpdateActivityHeroPower(int activityId, int userHeroId)
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2d21, new ReqRefreshActivityHeroPower { ActivityId = activityId, UserHeroId = userHeroId }, NetworkManager.GameMsgWaitType.NO_WAITING);
        }

        public static void ReqFortressPrivilegePageData()
        {
            MMLogger.Log("远征营地页面数据详细信息 -------------------活动ID：  ");
            // Each call builds a fresh ReqNull, whereas the Fortress and Goddess senders reuse one
            // static instance. The body carries no fields either way.
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2d43, new ReqNull(), NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqGetDiamondRollPageData()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x300c, new ReqNull(), NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// The three diamond-roll variants use ids in consecutive pairs: 0x300c/0x300d,
        /// 0x3011/0x3012 and 0x3013/0x3014. In each pair the page-data request comes first and its
        /// Do request second.
        /// </summary>
        public static void ReqDoDiamondRoll()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x300d, new ReqNull(), NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqGetFirstChargeDiamondRollPageData()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x3011, new ReqNull(), NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqDoFirstChargeDiamondRoll()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x3012, new ReqNull(), NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqGetSingleChargeDiamondRollPageData()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x3013, new ReqNull(), NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqDoSingleChargeDiamondRoll()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x3014, new ReqNull(), NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqCumulativeKingdomPrivilegePageData()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2d4e, new ReqNull(), NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// cardType goes into ReqBuyCard.Type, and UserId is read from User.Me at call time, so
        /// User.Me must already be set.
        /// </summary>
        public static void ReqActiveCumulativeCard(int cardType)
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2d50, new ReqBuyCard { UserId = User.Me.UserId, Type = cardType }, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqCumulativeLifeCardPageData()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2d4f, new ReqNull(), NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqExtremeCardData()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2d45, new ReqNull(), NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqGetTimeLimitActivityPageData()
        {
            MMLogger.Log("限时活动获取");
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2d1b, new ReqNull(), NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqGetFestivalActivityPageData()
        {
            MMLogger.Log("节日活动获取");
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2d1c, new ReqNull(), NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqGetWeeklySignActivityPageData()
        {
            MMLogger.Log("七天页面数据请求");
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2cf0, new ReqNull(), NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// This sends the id right after the weekly page-data request (0x2cf0 then 0x2cf1), again
        /// with an empty body.
        /// </summary>
        public static void ReqGetWeeklySignToday()
        {
            MMLogger.Log("七天 签到");
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2cf1, new ReqNull(), NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// timeGiftId travels in ReqGetCommonTimeGiftData with the current user's id, in a field
        /// spelled UserID rather than UserId.
        /// </summary>
        public static void ReqNewcomerTimeLimitPageData(int timeGiftId)
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2d35, new ReqGetCommonTimeGiftData { UserID = User.Me.UserId, TimeGiftId = timeGiftId }, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
    }
}
