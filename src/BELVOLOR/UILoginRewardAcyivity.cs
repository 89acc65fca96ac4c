/*
 * Shows a 30-day sign-in reward board. RefreshUI binds the widgets and button handlers on first
 * use, builds one loop entry per day from the first 30 items of loginRewardItemList, and shows the
 * sign count wrapped to 0..29 out of 30. When a sign-in result arrives, RefreshResultUI marks the
 * matching day as collected and redraws the cells. Every entry holds the same effect object, which
 * is hidden before each rebuild or result.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Data passed to RefreshUI. The panel reduces signCount modulo 30 in place and clears and
    /// refills loginRewardItemLoopData on every RefreshUI.
    /// </summary>
    public class UILoginRewardAcyivityData
    {
        public int signCount = 0;
        public bool isGotToday = false;
        public List<UILoginRewardItemData> loginRewardItemList;
        public List<UILoginRewardItemLoopData> loginRewardItemLoopData = new List<UILoginRewardItemLoopData>();
    }

    public class UILoginRewardAcyivity : DecorateMono
    {
        //总共有多少数据
        int allData = 30;
        //签到奖励界面
        private LoopVerticalScrollRect _loginRewardScrollRect;
        private GameObject _tipBtn;
        private Text _signTimesCountLabel;
        private Image _signBtn;
        /// <summary>
        /// Set once Init has run, so the lookups and click handlers are attached only once.
        /// </summary>
        private bool _init = false;
        private UILoginRewardAcyivityData _loginActivityData;
        /// <summary>
        /// A single effect object shared by every entry; the reward cell in CanGet state moves it
        /// under its own icon.
        /// </summary>
        private GameObject _signEffect;
        private void Init()
        {
            LoadContent();
            _signEffect.SetActive(false);
            // The tip button opens a height-fitting message box with a localized text.
            UIEventListener.Get(_tipBtn).OnClick = (go, data) =>
            {
                MessageBoxPopupData messageBoxPopupData = new MessageBoxPopupData();
                messageBoxPopupData.MessageType = MessageBoxType.白框提示板适配高度;
                messageBoxPopupData.Content = LocalizationHelper.FormatString("Local_CS_ZYY_33");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData);
            };
            UIEventListener.Get(_signBtn.gameObject).OnClick = (go, data) =>
            {
                // If today's reward has already been taken, only a local message is shown and no
                // server request is sent.
                if (_loginActivityData.isGotToday)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_37"));
                }
                else
                {
                    CS2GSHandler.ReqGetSignToday();
                }
            };
            _init = true;
        }

        void LoadContent()
        {
            _loginRewardScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "loginRewardScrollView");
            _tipBtn = UIUtil.FindComponent<Transform>(transform, "signPanel/tipButton").gameObject;
            _signTimesCountLabel = UIUtil.FindComponent<Text>(transform, "signPanel/SignTimesValue");
            _signBtn = UIUtil.FindComponent<Image>(transform, "signPanel/signButton");
            _signEffect = UIUtil.FindComponent<Transform>(transform, "loginRewardScrollView/effect").gameObject;
            // Pool of 20 cells built from the LoginRewardItem prefab.
            _loginRewardScrollRect.prefabSource = new LoopScrollPrefabSource
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/ActivityPopup/LoginRewardItem.prefab",
                poolSize = 20,
                preferName = "LoginRewardItem",
            };
        }

        #region 活动模块--登录奖励
        //构造奖励列表
        private void CreateLoginRewards()
        {
            _loginRewardScrollRect.ClearCells();
            _loginActivityData.loginRewardItemLoopData.Clear();
            // Reads exactly allData items, so loginRewardItemList must hold at least 30 entries.
            for (int i = 0; i < allData; i++)
            {
                _loginActivityData.loginRewardItemLoopData.Add(new UILoginRewardItemLoopData(_loginActivityData.loginRewardItemList[i], _signEffect));
            }
            _loginRewardScrollRect.PrepareData(_loginActivityData.loginRewardItemLoopData.ToArray());
            _loginRewardScrollRect.SetDataHandler(DataHandler);
            _loginRewardScrollRect.RefillCells();
            // Scrolling is on only when there are more than 7 entries.
            _loginRewardScrollRect.vertical = _loginActivityData.loginRewardItemLoopData.Count > 7;
        }

        //请求签到的结果，刷新UI
        public void RefreshResultUI(int signCount, int signDataId)
        {
            // The effect is hidden before redrawing so it only reappears where a cell is still in
            // CanGet state.
            _signEffect.SetActive(false);
            // Wraps the server count, so 30 is stored as 0 and 31 as 1.
            _loginActivityData.signCount = signCount % allData;
            RefreshSignPanel();
            var index = -1;
            // signDataId is 1-based. The fast path checks slot (signDataId - 1) % 30, so for
            // example 31 maps to slot 0. If that slot holds a different dataId, a linear search is
            // used instead.
            if (_loginActivityData.loginRewardItemLoopData[(signDataId - 1) % allData].itemData.dataId == signDataId)
            {
                index = (signDataId - 1) % allData;
            }
            else
            {
                index = FindSignRewardItem(signDataId);
            }
            // An unknown id is only logged and nothing is redrawn.
            if (index != -1)
            {
                _loginActivityData.loginRewardItemLoopData[index].itemData.status = LoginRewardItemStatus.IsGet;
                _loginRewardScrollRect.RefreshCells();
            }
            else
            {
                MMLib.MMLogger.Log("该日期不存在" + signDataId);
            }
        }

        /// <summary>
        /// Calls the shared static UILoginRewardItem.Instance in the order reload, button events,
        /// refresh for the cell at index.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UILoginRewardItem.Instance.ReloadContent(trans);
            UILoginRewardItem.Instance.InitButtonEvents(data, index);
            UILoginRewardItem.Instance.Refresh(data[index]);
        }

        /// <summary>
        /// Linear search by dataId that returns the first matching position, or -1 when there is
        /// none.
        /// </summary>
        private int FindSignRewardItem(int signDataId)
        {
            int findIndex = -1;
            for (int i = 0; i < _loginActivityData.loginRewardItemLoopData.Count; i++)
            {
                if (_loginActivityData.loginRewardItemLoopData[i].itemData.dataId == signDataId)
                {
                    findIndex = i;
                    break;
                }
            }
            return findIndex;
        }
        //刷新奖励列表
        private void RefreshRewardScrollRect(LoopVerticalScrollRect scrollRect, List<UITaskItemLoopData> taskInfoList, int taskId, TaskInfo newTask)
        {
            // If any entry has the given taskId, the scroll rect is rebuilt once from the whole
            // taskInfoList, starting at cell 0. With no match nothing happens.
            for (int i = 0; i < taskInfoList.Count; i++)
            {
                if (taskInfoList[i].taskInfo.taskId == taskId)
                {
                    scrollRect.ClearCells();
                    scrollRect.PrepareData(taskInfoList.ToArray());
                    scrollRect.SetDataHandler(DataHandler);
                    scrollRect.RefillCells(0);
                    scrollRect.RefreshCells();
                    break;
                }
            }
        }

        //刷新签到面板
        private void RefreshSignPanel()
        {
            _signTimesCountLabel.text = string.Format("{0}/{1}", _loginActivityData.signCount, allData);
            // The alternate button sprite is used only when signCount equals 30 and today has been
            // taken.
            if (_loginActivityData.signCount == allData && _loginActivityData.isGotToday)
            {
                _signBtn.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_13_2");
            }
            else
            {
                _signBtn.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_13");
            }
        }

        public void RefreshUI(UILoginRewardAcyivityData loginActivityData)
        {
            if (!_init)
            {
                Init();
            }
            _loginActivityData = loginActivityData;
            CreateLoginRewards();
            // The count is wrapped after the list is built so the label shows 0..29.
            _loginActivityData.signCount = _loginActivityData.signCount % allData;
            RefreshSignPanel();
        }

        #endregion
    }
}
