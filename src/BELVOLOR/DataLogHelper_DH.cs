/*
 * Maps in-game events to per-platform event tokens read from a JSON config and collects them into
 * per-event dictionaries. On first use, GetToken loads the DHLogConfig list and caches it in a
 * static field. Each event method then asks for the token of its own fixed key. Some events are
 * gated first: SetLevel needs the level to cross 30, FinishTuto needs the last step, and StoreRate
 * needs PackageId to pass ContainsBit(512). PurchaseSuccess also records an order id, a rounded
 * revenue and a USD currency tag.
 */
using System;
using System.Collections.Generic;
using Gamelogic;
using MMLib;
using MMLitJson;
using UnityEngine;

namespace BELVOLOR
{
    internal class DHLogConfig
    {
        public string TypeKey;
        public string Android;
        public string iOS;
    }

    internal static class DataLogHelper_DH
    {
        /// <summary>
        /// Filled once from the local JSON config on the first GetToken call and reused on every
        /// later call.
        /// </summary>
        internal static List<DHLogConfig> _configList;

        internal static int PackageId
        {
            get { return GameConfig.VersionConfig.PackageId; }
        }

        /// <summary>
        /// An iPhone player gets config.iOS; every other platform, editors included, gets
        /// config.Android. A key with no config entry returns an empty string.
        /// </summary>
        internal static string GetToken(string typeKey)
        {
            if (_configList == null)
            {
                var json = HUSingleton<ConfigManager>.Instance.GetLocalConfigData(
                    "Assets/Contents/Json/DHLogConfig.txt");
                _configList = MMJsonHelper.LocalJsonToClasses<DHLogConfig>(json);
            }

            var config = _configList.FindInternal(t => t.TypeKey == typeKey);

            if (config == null)
                return string.Empty;

            if (Application.platform == RuntimePlatform.IPhonePlayer)
                return config.iOS;
            return config.Android;
        }

        internal static void Register(string userId)
        {
            var dict = new Dictionary<string, string>();

            var token = GetToken("register");
            dict.Add("eventname", token);
        }

        internal static void SetUser(string userId, string userName)
        {
            var dict = new Dictionary<string, string>();
            
            var token = GetToken("setUser");
            dict.Add("eventname", token);
        }

        /// <summary>
        /// Only a move across 30 counts: 29 to 30 or 25 to 31 qualifies, but 30 to 31 does not.
        /// </summary>
        internal static void SetLevel(int lastLevel, int level)
        {
            if (lastLevel < 30 && level >= 30)
            {
                var dict = new Dictionary<string, string>();
                var token = GetToken("setLevel");
                dict.Add("eventname", token);
            }
        }

        internal static void FinishTuto(string tutoId, bool isLast = false)
        {
            if (isLast)
            {
                var dict = new Dictionary<string, string>();
                var token = GetToken("finishTuto");
                dict.Add("eventname", token);
            }
        }

        internal static void PurchaseSuccess(SDKOrderInfoStruct orderInfo)
        {
            var dict = new Dictionary<string, string>();
            // The order id is built from the order's roleId and the current timestamp from
            // TimeHelper.
            dict.Add("orderId", orderInfo.roleId + TimeHelper.DateTimeToTimeStamp(DateTime.Now));
            dict.Add("revenue", MathUtility.RoundToInt(orderInfo.price).ToString());
            dict.Add("currency", "USD");
            var token = GetToken("purchaseSuccess");
            dict.Add("adjustToken", token);
        }

        internal static void StoreRate()
        {
            if (PackageId.ContainsBit(512))
            {
                var dict = new Dictionary<string, string>();
                
                var token = GetToken("storeRate");
                dict.Add("eventname", token);
            }
        }
    }
}
