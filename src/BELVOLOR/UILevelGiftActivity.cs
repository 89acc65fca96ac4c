/*
 * Shows a level-based timed gift. The banner and title come from level activity info looked up by
 * iconId, alongside the remaining time, the buy limit, the price and a row of reward items. Reward
 * slots are the existing children of the reward panel. If there are more rewards than children,
 * new slots are created from a prefab. A buy click writes the order details and both activity ids
 * to the blackboard, then requests a timed gift order. When time remains, RefreshUI casts a timer
 * event. RefreshTimeUI shows the time and casts an activity state change event when the time is
 * exactly zero.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BELVOLOR;

namespace BELVOLOR
{
    public class UILevelGiftActivityData
    {
        /// <summary>
        /// Joined with detailId into the product id, for example 12 and 3 give "12_3".
        /// </summary>
        public int               activityId;
        public int               detailId;
        public string            name;
        public int               iconId;
        public List<CommonReward> rewardList;
        public int               timeLeft;
        public int               limitBuy;
        public float             price;
    }

    public class UILevelGiftActivity : DecorateMono
    {
        private Image                _activityBanner;
        private Image                _title;
        private Text                 _timeRemain;
        private Text                 _buyLimit;
        private Transform            _rewardPanel;
        private CommonRewardItemUI[] _rewardItemList;
        private Text                 _price;
        private GameObject           _buyBtn;

        /// <summary>
        /// Prefab loaded for reward slots beyond the children already present under the reward
        /// panel.
        /// </summary>
        private string               CommonRewardPath = "Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab";

        private bool                 _isInit;
        private UILevelGiftActivityData _activityData;

        private void Init()
        {
            LoadContent();

            // Reads _activityData when clicked, so it uses the data from the most recent
            // RefreshUI.
            UIEventListener.Get(_buyBtn).OnClick = delegate (GameObject go,UnityEngine.EventSystems.PointerEventData p)
            {
                MMLogger.Log("等级  限时礼包购买" +_activityData.activityId);
                SDKOrderInfoStruct info = new SDKOrderInfoStruct();
                info.price = _activityData.price * 100;
                info.level = User.Me.Level;
                info.productId = string.Format("{0}_{1}", _activityData.activityId, _activityData.detailId);
                info.cpUserInfo = "";
                info.channelId = HUSingleton<MMSDKManager>.Instance.ChannelID;
                info.productName = LocalizationHelper.FormatString(_activityData.name);
                info.roleId = User.Me.UserId;
                info.roleName = User.Me.UserName;
                info.serverId = LS2CSHandler.BlackBoard.GetInfo<Login.ResLoginDistrict>("DistrictInfo").DistrictID;
                info.userId = HUSingleton<MMSDKManager>.Instance.SDKUserID;
                // The order info and both ids are stored before the order request is sent.
                GS2CSHandler.BlackBoard.WriteInfo("TimeGiftTempOrderInfo", info);
                GS2CSHandler.BlackBoard.WriteInt("TimeGiftTempActivityId", _activityData.activityId);
                GS2CSHandler.BlackBoard.WriteInt("TimeGiftTempActivityDetailId", _activityData.detailId);
                CS2GSHandler.ReqPurchaseTimedGiftOrder(_activityData.activityId ,_activityData.detailId);
            };

            _isInit = true;
        }


        private void LoadContent()
        {
            _activityBanner = UIUtil.FindComponent<Image>(transform, "activityBanner");
            _rewardPanel = UIUtil.FindComponent<Transform>(transform, "activityBanner/rewardPanel");
            _title = UIUtil.FindComponent<Image>(transform, "activityBanner/title");
            _timeRemain = UIUtil.FindComponent<Text>(transform, "activityBanner/TimeRemain");
            _buyLimit = UIUtil.FindComponent<Text>(transform, "activityBanner/limitRemain");
            _price = UIUtil.FindComponent<Text>(transform, "activityBanner/buyButton/Text");
            _buyBtn = UIUtil.FindComponent<Transform>(transform, "activityBanner/buyButton").gameObject;
        }

        /// <summary>
        /// data must be non-null, and levelActivityInfo must be found for its iconId, because its
        /// paths are used without a check.
        /// </summary>
        public void RefreshUI(UILevelGiftActivityData data)
        {
            if (!_isInit)
            {
                Init();
            }
            _activityData = data;

            LevelActivityInfo levelActivityInfo =  HUSingleton<TimeLimitedSummonManager>.Instance.GetLevelActivityInfoByID(_activityData.iconId);
            _title.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath(levelActivityInfo.TitlePath);
            _activityBanner.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Textures", levelActivityInfo.BgPath);

            RefreshTimeUI(_activityData.timeLeft);

            _buyLimit.text = _activityData.limitBuy.ToString();
            _price.text = HUSingleton<MMSDKManager>.Instance.CurrencyCode + _activityData.price;


            // A null or empty reward list hides every existing reward child.
            if (_activityData.rewardList != null && _activityData.rewardList.Count > 0)
            {
                SetRewards();

            }
            else
            {
                _rewardItemList = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(_rewardPanel);
                for (int i = 0; i < _rewardItemList.Length; i++)
                {
                    _rewardItemList[i].gameObject.SetActive(false);
                }
            }


            // At zero or below, the time text is refreshed again. A positive time is passed on in
            // a UISetActivityTimeEventArgs event with 63 and the time left.
            if (_activityData.timeLeft <= 0)
            {
                RefreshTimeUI(_activityData.timeLeft);
            }
            else
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new UISetActivityTimeEventArgs(63, _activityData.timeLeft));
            }
        }


      

        /// <summary>
        /// Checks the stored timeLeft, not the argument, so it needs RefreshUI to have run. Stored
        /// -5: shows 0, no event. Stored 10, argument 0: shows 0 and casts the state change event.
        /// </summary>
        public void RefreshTimeUI(int time)
        {
            if (_activityData.timeLeft < 0)
            {
                _timeRemain.text = UIUtil.GetActivityHourTimeFormat(0);
                return;
            }

            _timeRemain.text = UIUtil.GetActivityHourTimeFormat(time);

            // An exact zero triggers the event; negative values returned earlier or were passed
            // through without it.
            if (time == 0)
            {
                MMLogger.Log("该活动结束");
                HUSingleton<MMMessageSystem>.Instance.CastEvent(ExMessageID.UI2UI_ActivityChangeStates, "UI2UI");
            }
        }


        /// <summary>
        /// The reward panel's children are collected again on each call. Example: 4 children, 2
        /// rewards: children 2 and 3 are hidden and 0 and 1 are filled. With 2 children and 3
        /// rewards, the third reward gets a new slot.
        /// </summary>
        private void SetRewards()
        {
            _rewardItemList = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(_rewardPanel);

            if (_rewardItemList.Length > _activityData.rewardList.Count)
            {
                for (int i = _activityData.rewardList.Count; i < _rewardItemList.Length; i++)
                {
                    _rewardItemList[i].gameObject.SetActive(false);
                }
            }

            for (int i = 0; i < _activityData.rewardList.Count; i++)
            {
                if (i < _rewardItemList.Length)
                {
                    _rewardItemList[i].gameObject.SetActive(true);
                    _rewardItemList[i].RefreshUI(_activityData.rewardList[i]);
                }
                else
                {
                    // The new slot is created from the prefab under _rewardPanel, wrapped in a new
                    // CommonRewardItemUI, filled, then scaled to 0.76 and placed at the local
                    // origin.
                    GameObject eff = MMSingleton<ObjectManager>.Instance.Instantiate(CommonRewardPath, _rewardPanel, 300);
                    CommonRewardItemUI item = new CommonRewardItemUI();
                    item.SetTransform(eff);
                    item.RefreshUI(_activityData.rewardList[i]);
                    item.transform.localScale = new Vector3(0.76f, 0.76f, 0.76f);
                    item.transform.localPosition = new Vector3(0f, 0f, 0f);
                }
            }
        }
    }
}
