/*
 * A data holder for one activity page and the view that renders it. RefreshUI binds the child
 * widgets and the buy-button handler on first use. It then fills the banner art, description,
 * first-charge marker, card purchase panel, reward row and task scroll list from
 * UISampleActivityData. The activity type, looked up from iconId, decides which of these parts
 * show. Buying a card stores an SDK order description on the GS2CSHandler blackboard, then asks
 * the server for an order. RefreshTaskUI edits the task list built by the last RefreshUI, so it
 * needs a prior refresh that had a task list.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// iconId is both the art key and, through CommonConfig, the source of the activity type that
    /// RefreshUI branches on.
    /// </summary>
    public class UISampleActivityData
    {
        public int activityId;
        public int iconId;
        public ActivityModleType modleType;
        public string activityDes;
        public List<CommonReward> rewardList;
        public int timeLeft;
        public bool isGetCard; 
        /// <summary>
        /// Price in currency units; the buy handler multiplies it by 100 for the order, and
        /// SetCardUI shows it after the currency code.
        /// </summary>
        public float cardCost;
        public int leftDay;       
        public string fundLevelShow;//成长基金特有的

        /// <summary>
        /// Used as the order's product id and sent with the server order request.
        /// </summary>
        public int cardType;

        public List<UICarnivalTaskData> taskList;
        /// <summary>
        /// Rebuilt from taskList by CreateTasks on each refresh; RefreshTaskUI searches it by
        /// taskId.
        /// </summary>
        public List<UICarnivalTaskLoopData> taskLoopData = new List<UICarnivalTaskLoopData>();
    }
    public class UISampleActivity : DecorateMono
    {
        Image _activityBanner;
        Image _title;
        Text _des;
        Text _fundLevelShow;
        Text _fundDes;
        GameObject _chargeShowObj;
        Transform _rewardPanel;
        CommonRewardItemUI[] _rewardItemList;
        Transform _cardShowObj;
        Image _cardIcon;
        Image _showDes1;
        Image _showDes2;
        Text _cardCostLabel;
        GameObject _buyBtn;
        Text _gotDayRemainLabel;
        Text _gotDes2Label;
        GameObject _bgDiamond;
        LoopVerticalScrollRect _taskScrollRect;
        bool _isInit;
        UISampleActivityData _activityData;
        /// <summary>
        /// Prefab that SetRewards instantiates when the panel has fewer reward items than rewards.
        /// </summary>
        string CommonRewardPath;

        void Init()
        {
            LoadContent();
            CommonRewardPath = "Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab";
            // The handler reads _activityData at click time, so it uses the data from the latest
            // RefreshUI.
            UIEventListener.Get(_buyBtn).OnClick =
        (GameObject a, PointerEventData b) =>
        {
            MMLogger.Log("卡购买" + _activityData.iconId.ToString());
            int cardId = _activityData.cardType;
            SDKOrderInfoStruct orderInfo = new SDKOrderInfoStruct();
            // Scaled by 100, e.g. a cardCost of 5 becomes 500.
            orderInfo.price = _activityData.cardCost * 100;
            orderInfo.level = User.Me.Level;
            orderInfo.productId = cardId.ToString();
            orderInfo.cpUserInfo = "";
            orderInfo.channelId = HUSingleton<MMSDKManager>.Instance.ChannelID;
            orderInfo.productName = HUSingleton<CommonConfig>.Instance.GetActiviyTypeById(_activityData.iconId).ToString();
            orderInfo.roleId = User.Me.UserId;
            orderInfo.roleName = User.Me.UserName;
            // Needs a DistrictInfo entry on the login blackboard; its DistrictID becomes the
            // server id.
            orderInfo.serverId = LS2CSHandler.BlackBoard.GetInfo<Login.ResLoginDistrict>("DistrictInfo", null).DistrictID;
            orderInfo.userId = HUSingleton<MMSDKManager>.Instance.SDKUserID;
            // The full order info is kept on the blackboard under CardTempOrderInfo, while only
            // cardType goes with the server request below.
            GS2CSHandler.BlackBoard.WriteInfo("CardTempOrderInfo", orderInfo);

            CS2GSHandler.ReqKingdomCardGetOrder(_activityData.cardType);
        };
            _isInit = true;
        }

        void LoadContent()
        {
            _activityBanner = UIUtil.FindComponent<Image>(transform, "activityBanner");
            _rewardPanel = UIUtil.FindComponent<Transform>(transform, "activityBanner/rewardPanel");
            _title = UIUtil.FindComponent<Image>(transform, "activityBanner/title");
            _des = UIUtil.FindComponent<Text>(transform, "activityBanner/Des");
            _fundLevelShow = UIUtil.FindComponent<Text>(transform, "activityBanner/fundDesShow/level");
            _fundDes = UIUtil.FindComponent<Text>(transform, "activityBanner/fundDesShow/Des");
            _chargeShowObj = UIUtil.FindComponent<Transform>(transform, "activityBanner/firstChargeShow").gameObject;
            _cardShowObj = UIUtil.FindComponent<Transform>(transform, "activityBanner/cardShow");
            _cardIcon = UIUtil.FindComponent<Image>(_cardShowObj, "cardIcon");
            _showDes1 = UIUtil.FindComponent<Image>(_cardShowObj, "bg2/des1");
            _showDes2 = UIUtil.FindComponent<Image>(_cardShowObj, "bg2/des2");
            _buyBtn = UIUtil.FindComponent<Transform>(_cardShowObj, "buyButton").gameObject;
            _cardCostLabel = UIUtil.FindComponent<Text>(_cardShowObj, "buyButton/Text");
            _gotDes2Label = UIUtil.FindComponent<Text>(_cardShowObj, "broughtLabelShow/Des2");
            _gotDayRemainLabel = UIUtil.FindComponent<Text>(_cardShowObj, "broughtLabelShow/Des1");            
            _bgDiamond = UIUtil.FindComponent<Transform>(_cardShowObj, "bgDiamond").gameObject;
            _taskScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "taskScrollRect");
            // Task rows come from a pooled prefab; CreateTasks supplies their data.
            _taskScrollRect.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/ActivityPopup/timedBagTaskItem.prefab",
                poolSize = 10
            };
        }
        public void RefreshUI(UISampleActivityData data)
        {
            if (_isInit == false)
            {
                Init();
            }
            _activityData = data;

            _title.sprite = UIUtil.GetActivityTitleSprite(_activityData.iconId);
            _activityBanner.sprite = UIUtil.GetActivityBannerSprite(_activityData.iconId);

            // Fund texts are cleared first so a non-fund page never keeps text from an earlier
            // fund page.
            _fundLevelShow.text = "";
            _fundDes.text = "";

            ActivityType actType = HUSingleton<CommonConfig>.Instance.GetActiviyTypeById(_activityData.iconId);

            _des.text = _activityData.activityDes;
            //成长基金特别设置
            if (actType == ActivityType.成长基金)
            {
                // For the fund type the description moves into the fund block and the plain
                // description is emptied.
                _des.text = "";
                _fundLevelShow.text = _activityData.fundLevelShow;
                _fundDes.text = _activityData.activityDes;
            }

            if (actType == ActivityType.首充有礼)
            {
                _chargeShowObj.SetActive(true);
            }
            else
            {
                _chargeShowObj.SetActive(false);
            }
            // Runs after _activityData is set, since it reads cost, ownership, days left and the
            // task list from it.
            SetCardUI(actType);

            if (_activityData.rewardList != null && _activityData.rewardList.Count > 0)
            {
                SetRewards();
            }
            else
            {
                // With no rewards, every reward item found under the panel is hidden.
                _rewardItemList = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(_rewardPanel);
                for (int i = 0; i < _rewardItemList.Length; i++)
                {
                    _rewardItemList[i].gameObject.SetActive(false);
                }
            }

            // A null list clears the task cells; an empty list still goes through CreateTasks and
            // yields zero rows.
            if (_activityData.taskList != null)
            {
                CreateTasks();
            }
            else
            {
                _taskScrollRect.ClearCells();
            }
        }
        void SetRewards()
        {
            // Items are reused by position and surplus ones hidden: 5 items with 3 rewards hides
            // items 3 and 4, while 3 items with 5 rewards refreshes 0–2 and instantiates two.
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
                    // Each extra item is a new prefab instance under the panel, wrapped in a fresh
                    // CommonRewardItemUI, scaled to 0.76 and placed at the panel origin.
                    var instObj = MMSingleton<ObjectManager>.Instance.Instantiate(CommonRewardPath, _rewardPanel);
                    CommonRewardItemUI temp = new CommonRewardItemUI();
                    temp.SetTransform(instObj);
                    temp.RefreshUI(_activityData.rewardList[i]);

                    temp.transform.localScale = new Vector3(0.76f, 0.76f, 0.76f);
                    temp.transform.localPosition = new Vector3(0, 0, 0);

                }
            }

        }

        void CreateTasks()
        {
            _taskScrollRect.ClearCells();
            _activityData.taskLoopData.Clear();
            for (int i = 0; i < _activityData.taskList.Count; i++)
            {
                // isMail is true for each task except on the fund type, where every task gets
                // false.
                _activityData.taskList[i].isMail = true;
                if(HUSingleton<CommonConfig>.Instance.GetActiviyTypeById(_activityData.iconId) == ActivityType.成长基金)
                {
                    _activityData.taskList[i].isMail = false;
                }
                
                _activityData.taskLoopData.Add(new UICarnivalTaskLoopData(_activityData.taskList[i]));
            }

            _taskScrollRect.PrepareData(_activityData.taskLoopData.ToArray());
            _taskScrollRect.SetDataHandler(DataHandler);
            _taskScrollRect.RefillCells();
            // Scrolling is turned on only with more than two tasks.
            _taskScrollRect.vertical = _activityData.taskLoopData.Count > 2;
        }

        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // UICarnivalTaskItem.Instance is one shared binder, reloaded onto each cell before
            // that cell is filled.
            UICarnivalTaskItem.Instance.ReloadContent(trans);
            UICarnivalTaskItem.Instance.InitButtonEvents(data, index);
            UICarnivalTaskItem.Instance.Refresh(data[index]);
        }

        public void RefreshTaskUI(int taskId)
        {
            // Only the first task with a matching id changes; an unknown id changes nothing.
            for (int i = 0; i < _activityData.taskLoopData.Count; i++)
            {
                if (_activityData.taskLoopData[i].taskInfo.taskId == taskId)
                {
                    _activityData.taskLoopData[i].taskInfo.taskStatus = TaskStatus.collected;

                    _taskScrollRect.RefreshCells();

                    // The test is on list position, not on whether every task is already
                    // collected.
                    if(i+1 == _activityData.taskLoopData.Count)
                    {
                        //最后一个领取，请求新数据刷新tab显示
                        CS2GSHandler.ReqFundPageData();
                    }
                    break;
                }
            }
        }

        void SetCardUI(ActivityType actType)
        {
            // The panel starts hidden for every type; only the four card types below show it.
            _cardShowObj.gameObject.SetActive(false);
            // The cost text is the SDK currency code followed directly by the cost value.
            _cardCostLabel.text = HUSingleton<MMSDKManager>.Instance.CurrencyCode+_activityData.cardCost;
            switch (actType)
            {
                case ActivityType.大月卡:
                case ActivityType.小月卡:
                case ActivityType.周卡:
                case ActivityType.成长基金:
                    _cardShowObj.gameObject.SetActive(true);
                    _cardIcon.sprite = UIUtil.GetCardShowSprite(actType);
                    _showDes1.sprite = UIUtil.GetCardShowDes1Sprite( actType);
                    _showDes2.sprite = UIUtil.GetCardShowDes2Sprite(actType);
                    _bgDiamond.SetActive(false);
                    _gotDes2Label.text = "";
                    // Owned card: the buy button is hidden and status labels are set; the fund
                    // type swaps the days-left text for its own message.
                    if (_activityData.isGetCard)
                    {
                        _buyBtn.SetActive(false);
                        _gotDayRemainLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_93", actType, _activityData.leftDay);
                        if (actType != ActivityType.成长基金)
                        {
                            _gotDes2Label.text = LocalizationHelper.FormatString("Local_CS_ZYY_92");
                        }
                        if (actType == ActivityType.成长基金)
                        {
                            _gotDayRemainLabel.text = "";
                            _gotDes2Label.text = LocalizationHelper.FormatString("Local_CS_ZYY_94");
                        }
                        // The diamond background shows only for an owned card with no task list.
                        if (_activityData.taskList == null)
                        {                                
                            _bgDiamond.SetActive(true);                                
                        }
                    }
                    else
                    {
                        // Not owned: the buy button shows and both status labels are empty.
                        _buyBtn.SetActive(true);
                        _gotDayRemainLabel.text = "";
                        _gotDes2Label.text = "";
                    }
                    break;
            }



        }

    }
}
