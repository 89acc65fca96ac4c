/*
 * Builds the buttons of a scrolling activity tab list and the messages those buttons send. Each
 * UIActivityTabData is wrapped in a UIActivityTabLoopData so the loop list can size it. The shared
 * UIActivityTab instance is bound to a recycled cell by ReloadContent, which caches the cell's
 * widgets, then InitButtonEvents and Refresh, which both use those cached fields. A click casts a
 * UIActivityGoToPageEventArgs through the message system, and ActivityTabComparer gives the sort
 * order of the tabs.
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
    /// Message carrying the clicked tab's data and its position in the list, sent on the "UI2UI"
    /// channel.
    /// </summary>
    public class UIActivityGoToPageEventArgs : MMMessageEventArgs
    {
        public UIActivityTabData tabData;
        public int tabIndex;
        public UIActivityGoToPageEventArgs(int msgId, UIActivityTabData typeData, int index) : base(msgId, "UI2UI")
        {
            tabData = typeData;
            tabIndex = index;
        }
    }

    public class UISetActivityTimeEventArgs : MMMessageEventArgs
    {
        public int timeLeft;
        public UISetActivityTimeEventArgs(int msgId, int time) : base(msgId, "UI2UI")
        {
            timeLeft = time;
        }
    }

    public class UIActivityTabLoopData : LoopScrollBaseData
    {
        public UIActivityTabData tabData;

        public UIActivityTabLoopData(UIActivityTabData data)
        {
            tabData = data;
        }

        /// <summary>
        /// Every tab cell reports the same fixed size of 99.1 to the loop list.
        /// </summary>
        public override float GetSize()
        {
            return 99.1f;
        }
    }

    public class UIActivityTabData
    {
        public ActivityPopupType popupType;
        public int activityId;
        public int modleType;
        /// <summary>
        /// Defaults to -1, so under ActivityTabComparer a tab whose position was never set sorts
        /// ahead of every tab with position 0 or more.
        /// </summary>
        public int posIndex = -1;
        public string tabName;
        public int newCount;
        public bool isSelected;

        public int signCount;
        public int remainSec;
        public int discount;
    }

    public class UIActivityTab : LoopMonoBase
    {
        /// <summary>
        /// One binder is reused for every cell, and its widget fields belong to the cell last
        /// passed to ReloadContent. ReloadContent must therefore run before InitButtonEvents and
        /// Refresh for each cell.
        /// </summary>
        public static UIActivityTab Instance = new UIActivityTab();

        private Text _btnName;
        private NewDotHelper _newDot;
        private NewNumHelper _newNum;
        private Image _btnBg;
        private Text _timeLeft;
        private GameObject _discountPanel;
        private Text _discountLabel;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The handler reads data[index] at click time, not at bind time. Carnival tabs send
            // message id 35, the five types in the second branch send 34, and any other popup type
            // does nothing.
            UIEventListener.Get(_btnBg.gameObject).OnClick = (GameObject _item, PointerEventData eventData) =>
            {
                var tabData = (data[index] as UIActivityTabLoopData).tabData;
                if (tabData.popupType == ActivityPopupType.Carnival)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new UIActivityGoToPageEventArgs(35, tabData, index));
                }
                else if (tabData.popupType == ActivityPopupType.Activity || tabData.popupType == ActivityPopupType.CardActivity || tabData.popupType == ActivityPopupType.TimeLimitActivity || tabData.popupType == ActivityPopupType.LevelTaskActivity || tabData.popupType == ActivityPopupType.FestivalActivity)// 如果不是嘉年华界面跳转活动活动数据界面
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new UIActivityGoToPageEventArgs(34, tabData, index));
                }
                    
                
            };
        }

        public override void ReloadContent(Transform trans)
        {
            _btnName = UIUtil.FindComponent<Text>(trans, "Text");
            _btnBg = trans.GetComponent<Image>();
            _newDot = UIUtil.SetComponent<NewDotHelper>(trans, "");
            _newNum = UIUtil.SetComponent<NewNumHelper>(trans, "numBg");
            _timeLeft = UIUtil.FindComponent<Text>(trans, "timeLeft");
            _discountPanel = UIUtil.FindComponent<Transform>(trans, "discountShow").gameObject;
            _discountLabel = UIUtil.FindComponent<Text>(trans, "discountShow/Text");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            // Badge and counter are cleared first because the cell is recycled and would otherwise
            // keep the previous tab's badge.
            _newDot.SetNewDot(false);
            _newNum.SetNum(0);
            UIActivityTabData tabData = (data as UIActivityTabLoopData).tabData;

            _btnName.text = tabData.tabName;

            //加红点
            if (tabData.popupType == ActivityPopupType.Carnival)
            {
                // Negative counts are skipped, which leaves the counter at the 0 set above.
                if(tabData.signCount >= 0){
                    _newNum.SetNum(tabData.signCount);
                }
            }
            else if (tabData.popupType == ActivityPopupType.Activity || tabData.popupType == ActivityPopupType.CardActivity || tabData.popupType == ActivityPopupType.TimeLimitActivity || tabData.popupType == ActivityPopupType.FestivalActivity)
            {
                _newDot.SetNewDot(tabData.signCount > 0 ? true : false);
                // The dot set from signCount is forced off for modleType 2005 when the local
                // DisableActivityRedDot setting is on.
                if (tabData.modleType == 2005 && User.Me.LocalConfig.DisableActivityRedDot)
                {
                    _newDot.SetNewDot(false);
                }
            }

            if (tabData.isSelected)
            {
                SetSelected();
            }
            else
            {
                SetDefaut();
            }

            // By default there is no time text and the name sits at the origin. For any remainSec
            // other than TimeShowType.TimeUseLess, the name moves up 12 units to make room for the
            // formatted time.
            _timeLeft.text = "";
            _btnName.transform.localPosition = new Vector3(0, 0, 0);
            if (tabData.remainSec != (int)TimeShowType.TimeUseLess) 
            {
                _btnName.transform.localPosition = new Vector3(0, 12, 0);
			    _timeLeft.text = UIUtil.GetActivityHourTimeFormat(tabData.remainSec);
            }

            // The panel shows for any non-zero discount, negative values included. The label is
            // formatted even when the panel is hidden.
            _discountPanel.SetActive(tabData.discount != 0);
            _discountLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_162", tabData.discount);
        }

        private void SetDefaut()
        {
            _btnBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity","2.5_button_1");
        }

        private void SetSelected()
        {
            _btnBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity","2.5_button_2");
        }
    }

    public class ActivityTabComparer : IComparer<UIActivityTabData>
    {
        public int Compare(UIActivityTabData x, UIActivityTabData y)
        {
            if (x == null && y == null)  
                return 0;
            if (x == null)  
                return -1;
            if (y == null)  
                return 1;

            // Sorts by posIndex ascending, then by activityId ascending, with nulls first.
            // Example: posIndex 2 with activity 7 comes after posIndex 2 with activity 3, and both
            // come after posIndex -1.
            int retCompare = x.posIndex.CompareTo(y.posIndex);
            if (retCompare == 0)
            {
                retCompare = x.activityId.CompareTo(y.activityId);
            }
            return retCompare;
        }
    }
}
