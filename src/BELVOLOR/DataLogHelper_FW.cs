/*
 * Forwards game events to two analytics helpers, the ReYun SDK helper and the tracking SDK helper.
 * For the level, server, stage and tutorial events, each method builds a LitJson object, sets
 * EventName plus the event's fields, and sends the serialized string, for example
 * {"EventName":"BeginStage","StageName":"s1"}. Register and SetUser send a UserId object, with
 * UserName added for SetUser, to the tracking helper's Register and Login instead. ReYun receives
 * only registration, login, the level-30 and last-tutorial events, and purchases. No state is kept
 * between calls.
 */
using System;
using Gamelogic;
using MMLib;
using LitJson;

namespace BELVOLOR
{
    internal static class DataLogHelper_FW
    {
        internal static int PackageId
        {
            get { return GameConfig.VersionConfig.PackageId; }
        }

        /// <summary>
        /// ReYun gets the raw id, while the tracking helper gets it wrapped as {"UserId": id}.
        /// </summary>
        internal static void Register(string userId)
        {
            HUSingleton<ReYunSDKHelper>.Instance.Register(userId);

            var json = new JsonData();
            json["UserId"] = userId;

            HUSingleton<TrackingSDKHelper>.Instance.Register(json.ToJson());
        }

        internal static void SetUser(string userId, string userName)
        {
            HUSingleton<ReYunSDKHelper>.Instance.Login(userName);

            var json = new JsonData();
            json["UserId"] = userId;
            json["UserName"] = userName;

            HUSingleton<TrackingSDKHelper>.Instance.Login(json.ToJson());
        }

        /// <summary>
        /// ReYun hears only of crossing level 30: 29 to 30 fires it, 30 to 31 does not. The
        /// tracking event goes out on every call with both levels.
        /// </summary>
        internal static void SetLevel(int lastLevel, int level)
        {
            //Event [等级提升] 30级
            if (lastLevel < 30 && level >= 30)
            {
                HUSingleton<ReYunSDKHelper>.Instance.SetEvent("event_2");
            }

            var json = new JsonData();
            json["EventName"] = "SetLevel";
            json["LastLevel"] = lastLevel;
            json["Level"] = level;

            HUSingleton<TrackingSDKHelper>.Instance.SetEvent(json.ToJson());
        }

        internal static void SetServer(string serverId)
        {
            var json = new JsonData();
            json["EventName"] = "SetServer";
            json["ServerId"] = serverId;

            HUSingleton<TrackingSDKHelper>.Instance.SetEvent(json.ToJson());
        }

        internal static void BeginStage(string stageName)
        {
            var json = new JsonData();
            json["EventName"] = "BeginStage";
            json["StageName"] = stageName;

            HUSingleton<TrackingSDKHelper>.Instance.SetEvent(json.ToJson());
        }
        
        internal static void PassStage(string stageName)
        {
            var json = new JsonData();
            json["EventName"] = "PassStage";
            json["StageName"] = stageName;

            HUSingleton<TrackingSDKHelper>.Instance.SetEvent(json.ToJson());
        }
        
        internal static void FailStage(string stageName)
        {
            var json = new JsonData();
            json["EventName"] = "FailStage";
            json["StageName"] = stageName;

            HUSingleton<TrackingSDKHelper>.Instance.SetEvent(json.ToJson());
        }
        
        /// <summary>
        /// event_1 goes to ReYun only for the last step, while the tracking helper gets every step
        /// together with its IsLast flag.
        /// </summary>
        internal static void FinishTuto(string tutoId, bool isLast = false)
        {
            if (isLast)
            {
                HUSingleton<ReYunSDKHelper>.Instance.SetEvent("event_1");
            }

            var json = new JsonData();
            json["EventName"] = "FinishTuto";
            json["TutoId"] = tutoId;
            json["IsLast"] = isLast;

            HUSingleton<TrackingSDKHelper>.Instance.SetEvent(json.ToJson());
        }
        
        /// <summary>
        /// Only ReYun is told of purchases here. The price is divided by 100 as a float, so a price
        /// of 600 is reported as 6.
        /// </summary>
        internal static void PurchaseSuccess(SDKOrderInfoStruct orderInfo)
        {
            HUSingleton<ReYunSDKHelper>.Instance.Setryzf(orderInfo.roleId + TimeHelper.DateTimeToTimeStamp(DateTime.Now),
                                                      "axe",// 商品id
                                                      "CNY",// 货币类型
                                                      orderInfo.price/100f);// 货币金额
        }
    }
}
