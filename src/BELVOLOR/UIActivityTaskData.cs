/*
 * Supplies the task rows of an activity page. UIActivityTaskData holds one row, and
 * UIActivityTaskLoopData wraps it for the loop scroll list, choosing a taller row for four
 * gift-pack module types. The shared UIActivityTaskItem binds a recycled row in three steps.
 * ReloadContent caches its widgets; InitButtonEvents attaches collect and go handlers that send
 * server requests and leave data on GS2CSHandler.BlackBoard; Refresh draws the background, limit,
 * card level, discount, title, buttons and rewards. ActivityTaskComparer orders rows by status,
 * then by index.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using MMLib;
using MMLib.UI;
using DG.Tweening;
using Login;
using System.Collections;

namespace BELVOLOR
{
    /// <summary>
    /// Message carrying one task's data on the "UI2UI" channel.
    /// </summary>
    public class ActivityTaskDataEventArgs : MMMessageEventArgs
    {
        public UIActivityTaskData taskData;
        public ActivityTaskDataEventArgs(int msgId, UIActivityTaskData data) : base(msgId, "UI2UI")
        {
            taskData = data;
        }
    }

    public class UIActivityTaskData
    {
        public int activityId;
        public ActivityModleType moduleType;
        public int taskId;
        public int index;
        public string taskTitle;
        public string taskProgress;
        /// <summary>
        /// Multiplied by 100 for the SDK order. A price of 0 makes the gift button show a localized
        /// label instead of the amount.
        /// </summary>
        public float price;
        public TaskStatus taskStatus;
        public List<CommonReward> rewardList;
        public CardType cardLevel;
        /// <summary>
        /// An empty string means no limit: the limit text is cleared and the card level badge may
        /// show instead.
        /// </summary>
        public string limit;
        public int costType;
        public int costId;
        /// <summary>
        /// A value of -1 puts 0 on the collect button counter; any other value is shown as is when
        /// the task is completed.
        /// </summary>
        public int canGetNum;
        /// <summary>
        /// When false, both buttons only show a short localized message instead of sending
        /// requests.
        /// </summary>
        public bool isActive;
        public int discount;
    }

    public class UIActivityTaskLoopData : LoopScrollBaseData
    {
        public UIActivityTaskData taskInfo;
        public UIActivityTaskLoopData(UIActivityTaskData myTaskInfo)
        {
            taskInfo = myTaskInfo;
        }

        /// <summary>
        /// Rows for 限时礼包, 每日补给包, 周补给包 and 新手礼包 are 268 tall; every other module type uses 191.5.
        /// </summary>
        public override float GetSize()
        {
            if (taskInfo.moduleType == ActivityModleType.限时礼包 || taskInfo.moduleType == ActivityModleType.每日补给包 || taskInfo.moduleType == ActivityModleType.周补给包 || taskInfo.moduleType == ActivityModleType.新手礼包)
            {
                return 268;
            }

            return 191.5f;
        }
    }

    public class UIActivityTaskItem : LoopMonoBase
    {
        /// <summary>
        /// One binder is reused for all rows, and its fields point at the row last passed to
        /// ReloadContent. ReloadContent must therefore run before InitButtonEvents and Refresh.
        /// </summary>
        public static UIActivityTaskItem Instance = new UIActivityTaskItem();
        private StyleText _taskTitle;
        private Image _collectBtn;
        private NewNumHelper _collectBtnNum;
        private Text _collectBtnText;
        private Image _goBtn;
        private Text _goPregress;
        private Image _goIcon;
        private GameObject _cardLevelShow;
        private Text _cardLevelNameShow;
        private Image _completeBtn;
        private Text _completeBtnText;
        private Transform _rewardPanel;
        private CommonRewardItemUI[] _rewardItemList;
        private Image _bg;
        private Text _limit;
        private GameObject _discountObj;
        private Text _discountLable;
        private Text _titleLableCenter;

        /// <summary>
        /// Prefab path used to instantiate extra reward cells when a row has more rewards than
        /// cells. It is set in ReloadContent.
        /// </summary>
        private string CommonRewardPath;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // taskData is captured when the handlers are bound, so a click acts on the task the
            // row held at that moment.
            var taskData = (data[index] as UIActivityTaskLoopData).taskInfo;

            UIEventListener.Get(_collectBtn.gameObject).OnClick = (GameObject _item, PointerEventData eventData) =>
            {
                // An inactive task falls through to the short message. An active task whose module
                // type matches none of the branches below does nothing.
                if(taskData.isActive)
                {
                    //任务类型的单独处理
                    if(taskData.moduleType == ActivityModleType.任务类型 || taskData.moduleType == ActivityModleType.连续任务 || taskData.moduleType == ActivityModleType.日重置)
                    {
                        //判断是不是无卡片等级或者有卡片等级的开服目标
                        if(taskData.cardLevel == CardType.无卡)
                        {
                            //如果是无卡片等级的正常领奖
                            CS2GSHandler.ReqActivityRewardData(taskData.activityId, taskData.taskId, taskData.index);    
                        }
                        else
                        {
                            //如果是卡片等级的需要判断是否在领取的过程中会弹出卡极变化的提示
                            bool isNoticePop = false;
                            // The confirmation box is skipped only when ActivityCardList exists on
                            // the blackboard and contains this task's card level; a missing list
                            // also triggers the box.
                            var data1 = GS2CSHandler.BlackBoard.GetInfo<List<CardType>>("ActivityCardList");
                            if(data1 == null)
                            {
                                isNoticePop = true;
                            }
                            else
                            {
                                if(!data1.Contains(taskData.cardLevel))
                                {
                                    isNoticePop = true;
                                }
                            }
                        
                            //弹出卡极变化提示框
                            if(isNoticePop)
                            {
                                MessageBoxPopupData data2 = new MessageBoxPopupData();
                                data2.MessageType = MessageBoxType.白框双选适配高度;
                                data2.Content = LocalizationHelper.FormatString("Local_CS_ZYY_134", UITransUtil.GetCardName(taskData.cardLevel));
                                // On confirm, a tab with activityId -1, newCount 1 and modleType 2
                                // is written under ActivityGoToTab. The activity popup is then
                                // closed and the main activity page data is requested again.
                                data2.OnConfirm = () =>
                                {
                                    UIActivityTabData data3 = new UIActivityTabData();       
                                    data3.tabName = LocalizationHelper.FormatString("Local_CS_ZYY_105");
                                    data3.activityId = -1;
                                    data3.newCount = 1;
                                    data3.modleType = 2;
                                    GS2CSHandler.BlackBoard.WriteInfo("ActivityGoToTab", data3);
                                    DQWindowManager.Instance.CloseWindow<UIActivityPopup>();
                                    CS2GSHandler.ReqMainActivityPageData();
                                };
                                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data2);
                            }
                            else
                            {
                                // The task is stored under TimeGiftTempActivityData before the
                                // reward request is sent.
                                GS2CSHandler.BlackBoard.WriteInfo("TimeGiftTempActivityData", taskData);
                                CS2GSHandler.ReqActivityRewardData(taskData.activityId, taskData.taskId, taskData.index);
                            }
                        }
                        // Task module types stop here whichever branch ran, so they never reach
                        // the gift-pack or sign-in handling.
                        return;
                    }

                    //限时礼包的特殊处理
                    if (taskData.moduleType == ActivityModleType.限时礼包 || taskData.moduleType == ActivityModleType.每日补给包 || taskData.moduleType == ActivityModleType.周补给包 || taskData.moduleType == ActivityModleType.新手礼包)
                    {
                        MMLogger.Log("限时礼包购买" + taskData.activityId);
                        GS2CSHandler.BlackBoard.WriteInfo("TimeGiftTempActivityData", taskData);
                        SDKOrderInfoStruct sdkInfo = new SDKOrderInfoStruct();
                        {
                            // Example: a price of 6 becomes 600.
                            sdkInfo.price = taskData.price * 100;// 元*100,支付价格
                            sdkInfo.level = User.Me.Level; // 角色等级
                            sdkInfo.productId = string.Format("{0}_{1}", taskData.activityId, taskData.taskId); // 商品ID	（4_101）
                            sdkInfo.cpUserInfo = "";  // 传什么在SDK回调中就会原样返回
                            sdkInfo.channelId = HUSingleton<MMSDKManager>.Instance.ChannelID;
                            sdkInfo.productName = taskData.taskTitle;//商品名	
                            sdkInfo.roleId = User.Me.UserId;//角色ID
                            sdkInfo.roleName = User.Me.UserName; // 角色名
                            // Requires DistrictInfo on LS2CSHandler's blackboard; its DistrictID
                            // becomes the server id.
                            ResLoginDistrict district = LS2CSHandler.BlackBoard.GetInfo<ResLoginDistrict>("DistrictInfo");
                            sdkInfo.serverId = district.DistrictID;// 区服ID	
                            sdkInfo.userId = HUSingleton<MMSDKManager>.Instance.SDKUserID; // 用户账户ID
                        }
                        // The order info and the activity and task ids are all written to the
                        // blackboard before the order request goes out.
                        GS2CSHandler.BlackBoard.WriteInfo("TimeGiftTempOrderInfo", sdkInfo);
                        GS2CSHandler.BlackBoard.WriteInt("TimeGiftTempActivityId", taskData.activityId);
                        GS2CSHandler.BlackBoard.WriteInt("TimeGiftTempActivityDetailId", taskData.taskId);
                        CS2GSHandler.ReqPurchaseTimedGiftOrder(taskData.activityId, taskData.taskId);

                        return;
                    }
                    
                    //七天签到的特殊处理
                    if (taskData.moduleType == ActivityModleType.七天签到)
                    {
                        //当天设置为已签到
                        CS2GSHandler_Activity.ReqGetWeeklySignToday();
                        return;
                    }
                    
                }
                else
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_95"));
                }
            };

            UIEventListener.Get(_goBtn.gameObject).OnClick = (GameObject _item, PointerEventData eventData) =>
            {
                if(taskData.isActive)
                {
                    // The row's index, not its taskId, identifies the item in the purchase request
                    // and is also stored as ActivityCommodityId.
                    CS2GSHandler.ReqActivityPurchaseData(taskData.activityId, taskData.index);
                    //写入黑板数据
                    GS2CSHandler.BlackBoard.WriteInt("ActivityCommodityId", taskData.index);
                }
                else
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_95"));
                }
            };
        }

        public override void ReloadContent(Transform trans)
        {
            _taskTitle = UIUtil.FindComponent<StyleText>(trans, "taskTitle");
            _collectBtn = UIUtil.FindComponent<Image>(trans, "collectButton");
            _collectBtnNum = UIUtil.SetComponent<NewNumHelper>(trans, "collectButton/numPanel");
            _collectBtnText = UIUtil.FindComponent<Text>(trans, "collectButton/Text");
            _goBtn = UIUtil.FindComponent<Image>(trans, "goButton");
            _goPregress = UIUtil.FindComponent<Text>(trans, "goButton/progress/value");
            _goIcon = UIUtil.FindComponent<Image>(trans, "goButton/progress/icon");
            _completeBtn = UIUtil.FindComponent<Image>(trans, "completeIcon");
            _completeBtnText = UIUtil.FindComponent<Text>(trans, "completeIcon/Text");
            _cardLevelShow = UIUtil.FindComponent<Transform>(trans, "levelIconShow").gameObject;
            _cardLevelNameShow = UIUtil.FindComponent<Text>(trans, "levelIconShow/levelNameShow");
            _rewardPanel = UIUtil.FindComponent<Transform>(trans, "rewardPanel");
            _bg = trans.GetComponent<Image>();
            _limit = UIUtil.FindComponent<Text>(trans, "limit");
            _discountObj = UIUtil.FindComponent<Transform>(trans, "discountShow").gameObject;
            _discountLable = UIUtil.FindComponent<Text>(trans, "discountShow/Text");
            _titleLableCenter = UIUtil.FindComponent<Text>(trans, "centerTitle");
            CommonRewardPath = "Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab";
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            UIActivityTaskData taskData = (data as UIActivityTaskLoopData).taskInfo;

            //底板
            _bg.sprite = UIUtil.GetActivityTaskBgById(taskData.index);

            //限时条件
            SetLimitUI(taskData.limit, taskData);

            //设置卡片等级文本
            SetCardLevelIconUI(taskData.cardLevel, taskData.limit);

            //设置特价标识
            _discountObj.SetActive(taskData.discount > 0);
            _discountLable.text = LocalizationHelper.FormatString("Local_CS_ZYY_162", taskData.discount);

            //限时礼包按钮状态
            if (taskData.moduleType == ActivityModleType.限时礼包 || taskData.moduleType == ActivityModleType.每日补给包 || taskData.moduleType == ActivityModleType.周补给包 || taskData.moduleType == ActivityModleType.新手礼包)
            {
                //status
                SetTimedBagTaskStatus(taskData);
                //底板
                _bg.sprite = UIUtil.GetActivityTaskBgById(6);
            }
            else//任务状态
            {
                SetTaskStatus(taskData.taskStatus, taskData.taskProgress, taskData);
            }

            // The title style is reset to NormalText1 on every refresh because rows are reused;
            // only 限时礼包 switches it to NormalText3 further down.
            _taskTitle.FontColorStyle = StyleText.ColorStyle.NormalText1;
            _taskTitle.UpdateColor();
            _taskTitle.UpdateSize();
            string taskTitle = taskData.taskTitle;
            // taskTitle is comma-separated: the first part is a localization key and the rest are
            // its arguments, of which at most two are used. Example: "K,3,10" formats K with "3"
            // and "10", "K,3,10,5" drops "5", and "K" formats K alone.
            var titArray = taskData.taskTitle.Split(',');
            if(titArray.Length > 2)
            {
                taskTitle = LocalizationHelper.FormatString(titArray[0], titArray[1], titArray[2]);
            }
            else if(titArray.Length > 1)
            {
                taskTitle = LocalizationHelper.FormatString(titArray[0], titArray[1]);
            }
            else
            {
                taskTitle = LocalizationHelper.FormatString(taskTitle);
            }
            _taskTitle.text = taskTitle;  

            //新手礼包特殊处理
            if(taskData.moduleType == ActivityModleType.新手礼包)
            {
                _titleLableCenter.text = taskTitle;
                _taskTitle.text = "";
            }
            else
            {
                _titleLableCenter.text = "";
                _taskTitle.text = taskTitle; 
                if(taskData.moduleType == ActivityModleType.限时礼包)
                {
                    _taskTitle.FontColorStyle = StyleText.ColorStyle.NormalText3;
                    _taskTitle.UpdateColor();
                    _taskTitle.UpdateSize();
                }
            }

            // Reward cells already under the panel are reused, surplus cells are hidden and
            // missing ones are instantiated. Example: 2 cells and 4 rewards refresh cells 0 and 1
            // and create two more; 5 cells and 3 rewards hide cells 3 and 4.
            _rewardItemList = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(_rewardPanel);
            if (_rewardItemList.Length > taskData.rewardList.Count)
            {
                for (int j = taskData.rewardList.Count; j < _rewardItemList.Length; j++)
                {
                    _rewardItemList[j].gameObject.SetActive(false);
                }
            }
            for (int i = 0; i < taskData.rewardList.Count; i++)
            {
                if (i < _rewardItemList.Length)
                {
                    _rewardItemList[i].gameObject.SetActive(true);
                    _rewardItemList[i].RefreshUI(taskData.rewardList[i]);
                }
                else
                {
                    // New cells are built from CommonRewardPath under the reward panel, scaled to
                    // 0.76 and placed at the panel origin.
                    GameObject obj = MMSingleton<ObjectManager>.Instance.Instantiate(CommonRewardPath, _rewardPanel, 300f);
                    var commomReward = new CommonRewardItemUI();
                    commomReward.SetTransform(obj);
                    commomReward.RefreshUI(taskData.rewardList[i]);
                    commomReward.transform.localScale = new Vector3(0.76f, 0.76f, 0.76f);
                    commomReward.transform.localPosition = Vector3.zero;
                }
            }
        }

        /// <summary>
        /// The card level badge appears only when there is no limit text and the task's card level
        /// is not 无卡.
        /// </summary>
        private void SetCardLevelIconUI(CardType cardLevel, string limit)
        {
            _cardLevelShow.SetActive(false);
            if (limit == "" && cardLevel != CardType.无卡)
            {
                _cardLevelNameShow.text = UITransUtil.GetCardLimitName(cardLevel);
                _cardLevelShow.SetActive(true);
            }
        }
        /// <summary>
        /// Shop and the four gift-pack types use one limit format and all other types another; an
        /// empty limit clears the text.
        /// </summary>
        private void SetLimitUI(string limit, UIActivityTaskData taskData)
        {
            if (limit == "")
            {
                _limit.text = "";
            } else {
                if(taskData.moduleType == ActivityModleType.商店类型 || taskData.moduleType == ActivityModleType.限时礼包 || taskData.moduleType == ActivityModleType.每日补给包 || taskData.moduleType == ActivityModleType.周补给包 || taskData.moduleType == ActivityModleType.新手礼包)
                {
                    _limit.text = LocalizationHelper.FormatString("Local_CS_ZYY_74", taskData.limit);
                }
                else
                {
                    if (taskData.limit != "")
                    {
                        _limit.text = LocalizationHelper.FormatString("Local_CS_ZYY_73", taskData.limit);
                    }
                    else
                    {
                        _limit.text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Gift-pack rows show the collect button labelled with the price, or the complete icon
        /// once collected. The go button is left as it was.
        /// </summary>
        private void SetTimedBagTaskStatus(UIActivityTaskData taskData)
        {
            _collectBtn.gameObject.SetActive(false);
            _completeBtn.gameObject.SetActive(false);
            _collectBtnNum.SetNum(0);
            _collectBtnText.text = taskData.taskProgress;
            _completeBtnText.text = LocalizationHelper.FormatString("Local_CS_ZYY_81");
            if (taskData.moduleType == ActivityModleType.每日补给包 || taskData.moduleType == ActivityModleType.周补给包 || taskData.moduleType == ActivityModleType.限时礼包 || taskData.moduleType == ActivityModleType.新手礼包)
            {
                // A price of 0 shows a localized label. Otherwise the SDK currency code is placed
                // directly before the price, so a price of 6 shows the code followed by 6.
                _collectBtnText.text = taskData.price == 0 ? LocalizationHelper.FormatString("Local_CS_ZYY_3") : $"{HUSingleton<MMSDKManager>.Instance.CurrencyCode}{taskData.price}";
            }
            if (taskData.taskStatus == TaskStatus.collected)
            {
                _completeBtn.gameObject.SetActive(true);
            }
            else
            {
                _collectBtn.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Hides both buttons and resets the labels first, then shows controls according to module
        /// type and status.
        /// </summary>
        private void SetTaskStatus(TaskStatus status, string taskProgress, UIActivityTaskData taskData)
        {
            _collectBtn.gameObject.SetActive(false);
            _completeBtn.gameObject.SetActive(false);
            _collectBtnNum.SetNum(0);
            _collectBtnText.text = LocalizationHelper.FormatString("Local_CS_ZYY_82");
            _completeBtnText.text = LocalizationHelper.FormatString("Local_CS_ZYY_83");
            if (taskData.moduleType == ActivityModleType.七天签到)
            {
                _collectBtnText.text = LocalizationHelper.FormatString("Local_CS_ZYY_214");
            }

            // Shop rows always show a clickable go button with the progress text and a cost icon
            // chosen by costType and costId, whatever the status.
            if (taskData.moduleType == ActivityModleType.商店类型)//商店的特殊处理
            {
                _goPregress.text = taskProgress;//price
                _goBtn.gameObject.SetActive(true);

                _goBtn.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_13");
                _goBtn.raycastTarget = true;

                _goIcon.sprite = UIUtil.GetCostCoinSprite(taskData.costType, taskData.costId);
                _goIcon.gameObject.SetActive(true);
            }
            else
            {
                // Other types start with the go button hidden, on the 1_5_13_2 sprite, and with
                // its own image no longer receiving raycasts. Only an unFinished status shows it
                // again.
                _goBtn.gameObject.SetActive(false);

                _goBtn.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_13_2");
                _goBtn.raycastTarget = false;

                _goIcon.gameObject.SetActive(false);

                // Statuses other than these three leave both buttons and the go button hidden.
                switch (status)
                    {
                        case TaskStatus.unFinished:
                            _goPregress.text = taskProgress;
                            _goBtn.gameObject.SetActive(true);
                            break;
                        case TaskStatus.completed:
                            _collectBtn.gameObject.SetActive(true);
                            // A canGetNum of -1 shows 0 on the counter.
                            if(taskData.canGetNum != -1)
                            {
                                _collectBtnNum.SetNum(taskData.canGetNum);
                            }
                            else
                            {
                                _collectBtnNum.SetNum(0);
                            }
                            
                            break;
                        case TaskStatus.collected:
                            _completeBtn.gameObject.SetActive(true);
                            break;

                    }
            }

                    
        }
    }

    public class ActivityTaskComparer : IComparer<UIActivityTaskData>
    {
        public int Compare(UIActivityTaskData x, UIActivityTaskData y)
        {
            if (x == null && y == null)  
                return 0;
            if (x == null)  
                return -1;
            if (y == null)  
                return 1;

            // When statuses differ, completed rows come first, then unFinished, then collected,
            // overriding the enum's own order. Equal statuses fall back to index ascending, and
            // nulls sort first. Example: a collected row with index 1 sorts after an unFinished
            // row with index 9.
            int retCompare = x.taskStatus.CompareTo(y.taskStatus);
            if(retCompare != 0){
                if(x.taskStatus == TaskStatus.unFinished){
                    if(y.taskStatus == TaskStatus.completed){
                        retCompare = 1;
                    }else if(y.taskStatus == TaskStatus.collected){
                        retCompare = -1;
                    }
                }else if(x.taskStatus == TaskStatus.completed){
                    retCompare = -1;
                }else if(x.taskStatus == TaskStatus.collected){
                    retCompare = 1;
                }
            }
            if(retCompare == 0){
                retCompare = x.index.CompareTo(y.index);
            }
            return retCompare;
        }
    }
}
