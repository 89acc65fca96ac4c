/*
 * Renders one summon activity banner in either a limited-pool layout or a specific-pool layout,
 * chosen by activityModleType. RefreshUI runs Init on its first call, stores the data and fills
 * the matching layout. It then shows the remaining time and, when that time is positive, casts it
 * with event args 63. UpdateTodayTime accumulates frame time and lowers today's counter once per
 * elapsed second. The go button writes the target summon type to a blackboard, then closes the
 * activity popup and requests summon page data. The tip button opens a details message box.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// 召唤抽卡活动
    /// </summary>
    public class UISummonActivity : DecorateMono
    {
        private Image _title;
        private Image _activityBanner;
        private GameObject _summonLimitShow;
        private Text _des;
        private Text _timeRemain;
        private Image _desImageShow;
        private GameObject _summonSpecificShow;
        private Text _specificDes;
        private Text _activityTimeRemian;
        private Text _todayTimeRemain;
        
        private Image _bgLimit;
        private Image _bgDes;

        private GameObject _tipBtn;
        private GameObject _goBtn;
        
        /// <summary>
        /// Set at the end of Init, so the lookups and handlers are wired only on the first
        /// RefreshUI.
        /// </summary>
        private bool _isInit;
        private UISummonActivityData _activityData;

        /// <summary>
        /// Filled only by RefreshSummonLimitUI, so it stays null until a limited-pool activity has
        /// been shown. Both button handlers check it.
        /// </summary>
        private TimeLimitedSummonActivityInfo _activityPathData;
        
        /// <summary>
        /// Seconds accumulated since UpdateTodayTime last lowered the counter.
        /// </summary>
        private float timeCount = 0;
        
        private void Init()
        {
            LoadContent();
            
            UIEventListener.Get(_goBtn).OnClick = (GameObject a, PointerEventData b) =>
            {
                //根据活动类型进入不同召唤界面-TargetSummonActivityType
                if (_activityPathData != null&& _activityData.activityModleType == ActivityModleType.限定卡池召唤)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("TargetSummonActivityType", SummonActivityType.TimeLimitedSummon);
                }
                else if (_activityData.activityModleType == ActivityModleType.特定卡池)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("TargetSummonActivityType", SummonActivityType.DailyChangeSummon);
                }
                // Closing happens after the blackboard write and before the summon page request.
                DQWindowManager.Instance.CloseWindow<UIActivityPopup>();
                CS2GSHandler.ReqSummonPageData();
            };
            
            UIEventListener.Get(_tipBtn).OnClick = (args1, args2) =>
            {
                if (_activityPathData != null&& _activityData.activityModleType == ActivityModleType.限定卡池召唤)
                {
                    var param = new MessageBoxPopupData();
                    param.MessageType = MessageBoxType.白框提示板适配高度;
                    param.Title = "";
                    // DetailInfo from the limited-pool info is used as a localization key for the
                    // message body.
                    param.Content = LocalizationHelper.FormatString(_activityPathData.DetailInfo);
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(param);
                }
                else if (_activityData.activityModleType == ActivityModleType.特定卡池)
                {
                    var param = new MessageBoxPopupData();
                    param.MessageType = MessageBoxType.白框提示板适配高度;
                    param.Title = LocalizationHelper.FormatString("Local_CS_JG_206");
                    param.Content = LocalizationHelper.FormatString("Local_CS_JG_205");
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(param);
                }
            };
            _isInit = true;
        }

        private void LoadContent()
        {
            _title = UIUtil.FindComponent<Image>(transform, "activityBanner/title");
            _activityBanner = UIUtil.FindComponent<Image>(transform, "activityBanner");
            _summonLimitShow = UIUtil.FindComponent<Transform>(transform, "activityBanner/summitLimitShow").gameObject;
            _des = UIUtil.FindComponent<Text>(transform, "activityBanner/summitLimitShow/Des");
            _timeRemain = UIUtil.FindComponent<Text>(transform, "activityBanner/summitLimitShow/TimeRemain");
            _desImageShow =
                UIUtil.FindComponent<Image>(transform, "activityBanner/summitLimitShow/desImageShow");
            
            _summonSpecificShow = UIUtil.FindComponent<Transform>(transform, "activityBanner/summitSpecificShow").gameObject;
            _specificDes = UIUtil.FindComponent<Text>(transform, "activityBanner/summitSpecificShow/DesLine2");
            _activityTimeRemian= UIUtil.FindComponent<Text>(transform, "activityBanner/summitSpecificShow/TimeRemain");
            _todayTimeRemain= UIUtil.FindComponent<Text>(transform, "activityBanner/summitSpecificShow/TimeRemainToday");

            _bgLimit = UIUtil.FindComponent<Image>(transform, "activityBanner/bgLimit");
            _bgDes = UIUtil.FindComponent<Image>(transform, "activityBanner/bgDes");
                
            _goBtn = UIUtil.FindComponent<Transform>(transform, "activityBanner/goButton").gameObject;
            _tipBtn = UIUtil.FindComponent<Transform>(transform, "activityBanner/tipButton").gameObject;
        }

        public void RefreshUI(UISummonActivityData data)
        {
            if(!_isInit) Init();
            _activityData = data;
            // Both backgrounds are set whichever layout is shown.
            _bgLimit.sprite =  MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("2.5.2_14_1");
            _bgDes.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("2.5.2_16_2");

            if (_activityData.activityModleType == ActivityModleType.限定卡池召唤)
            {
                RefreshSummonLimitUI();
            }
            else if(_activityData.activityModleType == ActivityModleType.特定卡池)
            {
                RefreshSummonSpecificUI();
            }
            
            RefreshTimeUI(_activityData.timeRemain);
            // Zero or negative time skips the broadcast and runs RefreshTimeUI again with the same
            // value.
            if (_activityData.timeRemain > 0)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this,
                    new UISetActivityTimeEventArgs(63,
                        _activityData.timeRemain));
            }
            else
            { 
                RefreshTimeUI(_activityData.timeRemain);
            }            
        }

        private void RefreshSummonLimitUI()
        {
            _summonLimitShow.SetActive(true);
            _summonSpecificShow.SetActive(false);
            // The title, banner and hero-description sprites below all read from this lookup by
            // detailId.
            _activityPathData =
                HUSingleton<TimeLimitedSummonManager>.Instance.GetTimeLimitedSummonActivityInfoByID(_activityData
                    .detailId);

            _title.sprite =
                MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath(_activityPathData.ActivityNamePath);
            _activityBanner.sprite =
                MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_activityPathData.ActivityTexturePath);
            _des.text = LocalizationHelper.FormatString( _activityData.des);
            _desImageShow.sprite =
                MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath(_activityPathData.ActivityHeroDesPath);
        }
        
        private void RefreshSummonSpecificUI()
        {
            _summonLimitShow.SetActive(false);
            _summonSpecificShow.SetActive(true);
            
            _title.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("2.5.2_15_2");
            _activityBanner.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Textures", "2.5.1_39");
            // Unlike the limited layout, des is shown as-is and not passed through localization.
            _specificDes.text = _activityData.des;
            _todayTimeRemain.text = UIUtil.GetActivityHourTimeFormat(_activityData.timeRemainToday);
            
        }

        /// <summary>
        /// Depends on _activityData and the label set up by RefreshUI, so RefreshUI must run first.
        /// </summary>
        public void UpdateTodayTime()
        {
            // Example at 60 fps: after about 60 to 61 frames timeCount passes 1, the counter drops
            // by one and timeCount resets to 0. The leftover fraction is dropped, so each step
            // takes slightly more than a second.
            timeCount += Time.deltaTime;
            if (timeCount > 1)
            {
                _activityData.timeRemainToday--;
                _todayTimeRemain.text = UIUtil.GetActivityHourTimeFormat(_activityData.timeRemainToday);
                timeCount = 0;
            }
        }

        public void RefreshTimeUI(int time)
        {
            // Checks the stored timeRemain, not the argument. Example: with timeRemain at -3 and
            // time at 120, the label still shows zero and the method returns before the end check.
            if (_activityData.timeRemain < 0)
            {
                if (_activityData.activityModleType == ActivityModleType.特定卡池)
                {
                    _activityTimeRemian.text = UIUtil.GetActivityHourTimeFormat(0);
                }
                else if(_activityData.activityModleType == ActivityModleType.限定卡池召唤)
                {
                    _timeRemain.text = UIUtil.GetActivityHourTimeFormat(0);
                }
                return;
            }
            
            // Writes only to the time label of the layout that matches the activity type.
            if (_activityData.activityModleType == ActivityModleType.特定卡池)
            {
                _activityTimeRemian.text = UIUtil.GetActivityHourTimeFormat(time);
            }
            else if(_activityData.activityModleType == ActivityModleType.限定卡池召唤)
            {
                _timeRemain.text = UIUtil.GetActivityHourTimeFormat(time);
            }

            // Only a value of exactly zero logs and casts event 36 on "UI2UI". Positive values
            // only update the text.
            if (time == 0)
            {
                MMLogger.Log("该活动结束");
                HUSingleton<MMMessageSystem>.Instance.CastEvent(36, "UI2UI");
                return;
            }
        }
    }
    
    /// <summary>
    /// 召唤抽卡活动数据
    /// </summary>
    public class UISummonActivityData
    {
        public ActivityType activityType;
        public string des;
        public int activityId;
        /// <summary>
        /// Used as the lookup id in TimeLimitedSummonManager for limited-pool activities.
        /// </summary>
        public int detailId;
        //活动剩余时间
        public int timeRemain;
        /// <summary>
        /// Lowered once per second by UpdateTodayTime and shown only in the specific-pool layout.
        /// </summary>
        public int timeRemainToday;
        public ActivityModleType activityModleType;
    }
}
