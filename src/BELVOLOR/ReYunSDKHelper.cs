/*
 * Forwards app events to the Tracking SDK singleton. The class holds no state, and each method is
 * a single direct call. Initialize is the only one that supplies the app key and channel id, while
 * the rest pass account names, payment details or event names straight through.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class ReYunSDKHelper : HUSingleton<ReYunSDKHelper>
    {
        //热云Android SDK Key
        private const string strAppkey = "YOUR_REYUN_APP_KEY";
        //如果有渠道号填写，如果没有则不填写
        private const string strChannelId = "";
        

        public void Initialize()
        {
            Tracking.Instance.init(strAppkey, strChannelId);
        }

        /// <summary>
        /// 注册
        /// </summary>
        public void Register(string account)
        {
            Tracking.Instance.register(account);
        }

        /// <summary>
        /// 登陆
        /// </summary>
        public void Login(string account)
        {
            Tracking.Instance.login(account);
        }

        /// <summary>
        /// 充值
        /// </summary>
        public void Setryzf(string transactionId, string ryzfType, string currencyType, float currencyAmount)
        {
            // All four arguments go through unchanged, the amount as a float.
            Tracking.Instance.setryzf(transactionId, ryzfType, currencyType, currencyAmount);
        }

        /// <summary>
        /// 自定义事件
        /// </summary>
        public void SetEvent(string eventName)
        {
            Tracking.Instance.setEvent(eventName);
        }

        

    }
}
