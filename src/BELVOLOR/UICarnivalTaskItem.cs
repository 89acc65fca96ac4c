/*
 * Draws one reusable row in a looping scroll list of carnival tasks. ReloadContent binds the row's
 * child widgets. InitButtonEvents wires the go and collect buttons to server requests for the task
 * at the given index. Refresh draws the title, limit text, button state and reward icons. Rows are
 * reused across items, so each refresh explicitly sets the visibility of all three buttons and of
 * the reward slots.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;


namespace BELVOLOR
{
    public class UICarnivalTaskItem:LoopMonoBase
    {
        public static UICarnivalTaskItem Instance=new UICarnivalTaskItem();

        Image _collectBtn;
     
        Text _taskTitle;

       
        Image _goBtn;

       
        Text _goPregress;

       
        Image _goIcon;

       
        Image _completeBtn;

        
        Transform _rewardPanel;

      

        
        CommonRewardItemUI[] _rewardItemList;

       
        Text _limit;

       
        Image _bg;

        /// <summary>
        /// Set in ReloadContent. Refresh needs it whenever a task has more rewards than the
        /// existing icons.
        /// </summary>
        private string CommonRewardPath;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // Both click handlers capture this taskData, so they act on the task that was at this
            // index when the events were wired.
            UICarnivalTaskData taskData =(data[index] as UICarnivalTaskLoopData).taskInfo;

            // The go button takes clicks only for completed recharge tasks, because SetTaskStatus
            // turns its raycast target off for unfinished ones.
            UIEventListener.Get(_goBtn.gameObject).OnClick = (a1, a2) =>
            {
                MMLogger.Log("累计充值");               
                GS2CSHandler.BlackBoard.WriteInt("chargePurchaseId", taskData.taskId);
                CS2GSHandler.ReqCarnivalCountChargePurchase(taskData.taskId);
            };

            UIEventListener.Get(_collectBtn.gameObject).OnClick = (a1, a2) =>
            {
                // Collect is handled only for 成长基金 and VIP礼包, and other types do nothing on click.
                // The fund request sends fundLevel, while the task id goes to the BlackBoard under
                // "FundTaskId".
                if (taskData.activityType == ActivityType.成长基金)
                {
                    GS2CSHandler.BlackBoard.WriteInt("FundTaskId", taskData.taskId);
                    CS2GSHandler.ReqGetFundRewardData(taskData.fundLevel);
                }
                else if (taskData.activityType == ActivityType.VIP礼包)
                {
                    CS2GSHandler.ReqCarnivalGetVIPReward(taskData.taskId);
                    MMLogger.Log("Vip礼包");
                }
            };
           
        }

        public override void ReloadContent(Transform trans)
        {    
            _taskTitle = trans.FindComponent<Text>("taskTitle");

            _collectBtn = trans.FindComponent<Image>("collectButton");

            _goBtn= trans.FindComponent<Image>("goButton");
            _goPregress = trans.FindComponent<Text>("goButton/progress/value");
            _goIcon= trans.FindComponent<Image>("goButton/progress/icon");

            _completeBtn = trans.FindComponent<Image>("completeIcon");

            _rewardPanel = trans.FindComponent<Transform>("rewardPanel");

            _limit = trans.FindComponent<Text>("limit");

            _bg = trans.GetComponent<Image>();

            CommonRewardPath = "Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab";
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var taskData = ((data as UICarnivalTaskLoopData).taskInfo) as UICarnivalTaskData;

            _taskTitle.text = taskData.taskTitle;          
            // Background id 6 stays for recharge and VIP rows. Every other type replaces it below
            // with a background picked by taskData.index.
            _bg.sprite = UIUtil.GetActivityTaskBgById(6);

            if (taskData.activityType==ActivityType.累计充值)
            {
                // Recharge and VIP rows wrap the limit in a localized format string. Other rows
                // show the limit text as it is.
                _limit.text = LocalizationHelper.FormatString("Local_CS_ZYY_84", taskData.limit);
            }
            else if (taskData.activityType==ActivityType.VIP礼包)
            {
                _limit.text = LocalizationHelper.FormatString("Local_CS_ZYY_85",taskData.limit);          
            }
            else
            {
                _limit.text = taskData.limit;
                _bg.sprite = UIUtil.GetActivityTaskBgById(taskData.index);               
            }

            SetTaskStatus(taskData);              

            // The icons already under the panel are collected on each refresh. For example, 3
            // existing icons and 5 rewards reuse icons 0 to 2 and create two more. 5 icons and 3
            // rewards hides icons 3 and 4.
            _rewardItemList = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(_rewardPanel);
            if (_rewardItemList.Length>taskData.rewardList.Count)
            {
                for (int i = taskData.rewardList.Count; i < _rewardItemList.Length;i++)
                {             
                    _rewardItemList[i].gameObject.SetActive(false);
                }
            }

            for (int i=0;i< taskData.rewardList.Count;i++)
            {
                if (i< _rewardItemList.Length)
                {
                    _rewardItemList[i].gameObject.SetActive(true);
                    _rewardItemList[i].RefreshUI(taskData.rewardList[i]);
                }
                else
                {
                    var go = MMSingleton<ObjectManager>.Instance.Instantiate(CommonRewardPath, _rewardPanel, 300f);
                    CommonRewardItemUI rewardItem = new CommonRewardItemUI();
                    rewardItem.SetTransform(go);
                    rewardItem.RefreshUI(taskData.rewardList[i]);
                    // The 0.76 scale and zero local position are applied only to newly created
                    // icons, not to reused ones.
                    rewardItem.transform.localScale = new Vector3(0.76f,0.76f,0.76f);
                    rewardItem.transform.localPosition = new Vector3(0, 0, 0);
                }
            }
        }

        /// <summary>
        /// 根据任务状态刷新状态
        /// </summary>
        /// <param name="taskData"></param>
        private void SetTaskStatus(UICarnivalTaskData taskData)
        {
            // Mail tasks never show the go or collect button. Only a collected mail task shows the
            // completed mark.
            if (taskData.isMail)
            {
                if (taskData.taskStatus == TaskStatus.collected)
                {
                    _collectBtn.gameObject.SetActive(false);
                    _goBtn.gameObject.SetActive(false);
                    _completeBtn.gameObject.SetActive(true);
                }
                else
                {
                    _collectBtn.gameObject.SetActive(false);
                    _completeBtn.gameObject.SetActive(false);
                    _goBtn.gameObject.SetActive(false);
                }
            }
            else
            {
                // All three buttons are hidden first, so each status below only turns on what it
                // needs.
                _collectBtn.gameObject.SetActive(false);
                _completeBtn.gameObject.SetActive(false);
                _goBtn.gameObject.SetActive(false);
                if (taskData.activityType==ActivityType.累计充值)
                {
                    switch (taskData.taskStatus)
                    {
                        // Unfinished and completed both show the progress text and the cost icon
                        // on the go button. They differ in sprite and in whether the button takes
                        // clicks. Once activated, _goIcon is never hidden here and is only hidden
                        // along with its parent button.
                        case TaskStatus.unFinished:
                            _goPregress.text = taskData.taskProgress;
                            _goBtn.gameObject.SetActive(true);
                            _goBtn.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common","1_5_13_2");
                            _goBtn.raycastTarget = false;
                            _goIcon.sprite = UIUtil.GetCostCoinSprite(taskData.costType, taskData.costId);
                            _goIcon.gameObject.SetActive(true);
                            break;
                        case TaskStatus.completed:
                            _goPregress.text = taskData.taskProgress;
                            _goBtn.gameObject.SetActive(true);
                            _goBtn.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_13");
                            _goBtn.raycastTarget = true;
                            _goIcon.sprite = UIUtil.GetCostCoinSprite(taskData.costType, taskData.costId);
                            _goIcon.gameObject.SetActive(true);
                            break;
                        case TaskStatus.collected:
                            _completeBtn.gameObject.SetActive(true);
                            break;
                    }
                }
                else
                {
                    switch (taskData.taskStatus)
                    {
                        case TaskStatus.unFinished:
                            // Same pattern for the collect button. An unfinished task gets the
                            // "_2" sprite and no raycasts, and a completed task gets the other
                            // sprite and accepts clicks.
                            _collectBtn.sprite =MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_13_2");
                            _collectBtn.raycastTarget = false;
                            _collectBtn.gameObject.SetActive(true);
                            break;
                        case TaskStatus.completed:
                            _collectBtn.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_13");
                            _collectBtn.raycastTarget = true;
                            _collectBtn.gameObject.SetActive(true);
                            break;
                        case TaskStatus.collected:
                            _completeBtn.gameObject.SetActive(true);
                            break;
                    }
                }
  
            }
        }
    }
}
