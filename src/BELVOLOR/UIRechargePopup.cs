/*
 * Recharge shop popup that lists diamond offers in a loop scroll and, while an activity is
 * running, shows an extra banner with a countdown. Open stores the RechargePopupData, and
 * RefreshUI sizes the background with or without the banner, then rebuilds the offer list, whose
 * cells are filled by the shared RechargeItemPrefabUI. OnUpdate counts remainSec down once a
 * second while the banner is active. A Logic2UI message with ID 160 swaps in new page data from
 * the blackboard and redraws the whole window.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    class RechargePopupData:UIBaseData
    {
        public List<RechargeItemData> RechargeItemDataList = new List<RechargeItemData>();

        public List<RechargeItemLoppData> LoopList = new List<RechargeItemLoppData>();

        /// <summary>
        /// A value of 0 means no activity: the banner is hidden and the countdown does not run.
        /// </summary>
        public int currentActivityIconID;

        public string dateTimeString;

        /// <summary>
        /// These are background heights used by RefreshUI: normalHeight without the banner and
        /// activityHeight with it.
        /// </summary>
        public int normalHeight = 1020;

        public int activityHeight = 1120;

        /// <summary>
        /// Seconds left in the activity. OnUpdate counts it down and truncates it to int for
        /// display.
        /// </summary>
        public double remainSec;
    }

    /// <summary>
    /// uiloader放的路径
    /// </summary>
    [UIWindow("RechargePopup/RechargePopup", UIWindowType.Popup, 900)]
    public class UIRechargePopup : UIBaseWindow
    {
        // 对象
        private GameObject       _closeButton;
        private LoopScrollRect   _itemScrollView;

        private RectTransform bg;
        private GameObject activityPart;
        private Image activityIcon;
        private Text remainSec;
        private Text activityDes;
        private Text validDate;

        RechargePopupData _uiData;

        /// <summary>
        /// Time collected since the last countdown tick.
        /// </summary>
        private float timeFlag = 0;

        protected override void LoadContent()
        {
            bg = UIUtil.FindComponent<RectTransform>(transform, "bg");
            activityPart = UIUtil.FindComponent<Transform>(transform, "bg/activityBg").gameObject;
            activityIcon = UIUtil.FindComponent<Image>(transform, "bg/activityBg");
            remainSec = UIUtil.FindComponent<Text>(transform, "bg/activityBg/remainSec");
            activityDes = UIUtil.FindComponent<Text>(transform, "bg/activityBg/des");
            validDate = UIUtil.FindComponent<Text>(transform, "bg/activityBg/dateTime");

            _closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _itemScrollView = UIUtil.FindComponent<LoopScrollRect>(transform,"bg/content/chamScroll");
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = (a, b) =>
            {
                DQWindowManager.Instance.CloseWindow<UIRechargePopup>();
            };
        }

        public override void OnUpdate()
        {
            // Nothing ticks when no activity is shown or the time has run out, and the label keeps
            // its last text.
            if(_uiData.remainSec <= 0 || _uiData.currentActivityIconID == 0)
            {
                return;
            }
            timeFlag += Time.deltaTime;
            // The tick fires only once more than one second has collected, then resets to 0 and
            // drops the excess; at a steady 60 frames per second it passes 1 on about the 61st
            // frame.
            if(timeFlag > 1)
            {
                // A fractional value can go below zero, e.g. 0.5 becomes -0.5, which the int cast
                // shows as 0, and the early return then stops further ticks.
                _uiData.remainSec -= 1;
                timeFlag = 0;
                remainSec.text = LocalizationHelper.FormatString("Local_CS_JG_262", MMUIHelper.FormatSecDisplay((int)_uiData.remainSec));
            }
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as RechargePopupData;
            RefreshUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }

        private void RefreshUI()
        {
            // Without an activity, the banner is hidden and the shorter background height is used;
            // otherwise the banner is filled from the activity ID.
            if (_uiData.currentActivityIconID == 0)
            {
                bg.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _uiData.normalHeight);
                activityPart.SetActive(false);
            }
            else
            {
                activityPart.SetActive(true);
                bg.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _uiData.activityHeight);
                activityIcon.sprite = UIUtil.GetActivityExtraShowBgSprite(_uiData.currentActivityIconID);
                activityDes.text = LocalizationHelper.FormatString("Local_CS_ZYY_197", UIUtil.GetActivityName(_uiData.currentActivityIconID));
                validDate.text = _uiData.dateTimeString;
                // The countdown text is set here so it appears before the first tick.
                remainSec.text = LocalizationHelper.FormatString("Local_CS_JG_262", MMUIHelper.FormatSecDisplay((int)_uiData.remainSec));
            }
            RefreshItems();
        }

        private void RefreshItems()
        {
            // Cells and LoopList are cleared before the rebuild, so offers don't double when
            // RefreshUI runs again after message 160.
            _itemScrollView.ClearCells();
            _uiData.LoopList.Clear();
            foreach (var item in _uiData.RechargeItemDataList)
            {
                _uiData.LoopList.Add(new RechargeItemLoppData(item));
            }
            _itemScrollView.PrepareData(_uiData.LoopList.ToArray());
            _itemScrollView.SetDataHandler(DataHandler);
            _itemScrollView.RefillCells();
            // Scrolling is enabled only when there are more than 6 offers.
            _itemScrollView.vertical = _uiData.LoopList.Count > 6;
        }

        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // ReloadContent must come first, because the shared instance keeps only the widgets of
            // the cell it last reloaded.
            RechargeItemPrefabUI.Instance.ReloadContent(trans);
            RechargeItemPrefabUI.Instance.InitButtonEvents(data, index);
            RechargeItemPrefabUI.Instance.Refresh(data[index]);
        }

        /// <summary>
        /// 监听事件
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage   , "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        /// <summary>
        /// 移除事件
        /// </summary>
        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage   , "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int id = e.MsgId;
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int id = e.MsgId;
            // Replaces _uiData with the "GetDiamondBuyPageData" object from the blackboard, so the
            // activity and countdown now come from the new data, while timeFlag keeps its partial
            // second.
            if(id == 160)
            {
                var uidatatemp = GS2CSHandler.BlackBoard.GetInfo<RechargePopupData>("GetDiamondBuyPageData", null);
                _uiData = uidatatemp;
                RefreshUI();
            }
        }
    }
}
