/*
 * A popup window with three carnival tabs (rookie carnival, recharge, VIP) above one shared
 * content area. Open stores the passed data, selects the rookie tab and draws the title, tabs and
 * rookie page. Switching to the recharge or VIP tab sends a request to the game server instead of
 * drawing. Logic2UI replies then read their results from GS2CSHandler.BlackBoard, store them in
 * the window data and redraw the matching page or entry. OnUpdate counts the remaining time down
 * once per second.
 */
using MMLib.UI;
using MMLib;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    /// <summary>
    /// popType picks the title sprite. The two page data fields feed the rookie page and the shared
    /// list page. carnivalTimeLeft is decremented in place by OnUpdate.
    /// </summary>
    public class UICarnivalPopupData:UIBaseData
    {
        public ActivityPopupType popType;

        public UIRookieCarnivalContentData rookieCarnivalPageData;

        public UICarnivalListActivityData listActivityData;

        public int carnivalTimeLeft;
    }

    [UIWindow("ActivityPopup/CarnivalPopup", UIWindowType.Popup, 0, false)]
    public class UICarnivalPopup : UIBaseWindow
    {
        GameObject _closeBtn;

        UICarnivalTab _rookieCarnivalTab;

        UICarnivalTab _rechargeTab;

        UICarnivalTab _vipTab;

        Text _timeLeft;


        /// <summary>
        /// SelectedTab dereferences this field, so Open sets it before any refresh runs.
        /// </summary>
        UICarnivalTab _selectedTab;

        UIRookieCarnivalContent _rookieCarnivalPage;

        UICarnivalPopupData _carnivalData=null;

        UICarnivalListActivity _listActivityPage=null;

        Image _titleImg;
        
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeBtn).OnClick = (a, b) =>
            {
                DQWindowManager.Instance.CloseWindow<UICarnivalPopup>();
            };

            // Every tab click goes through SelectedTab. A click on the tab that is already
            // selected only re-applies its highlight.
            UIEventListener.Get(_rookieCarnivalTab.gameObject).OnClick = (a, b) =>
            {
                SelectedTab(_rookieCarnivalTab);
            };

            UIEventListener.Get(_rechargeTab.gameObject).OnClick = (a, b) =>
            {
                SelectedTab(_rechargeTab);
            };

            UIEventListener.Get(_vipTab.gameObject).OnClick = (a, b) =>
            {
                SelectedTab(_vipTab);
            };
        }


        protected override void LoadContent()
        {
            _closeBtn = transform.FindComponent<Transform>("bg/closeButton").gameObject;

            _rookieCarnivalTab = UIUtil.SetComponent<UICarnivalTab>(transform, "bg/TopTabs/RookieCarnivalTab");
            _rechargeTab = UIUtil.SetComponent<UICarnivalTab>(transform, "bg/TopTabs/rechargeTab");
            _vipTab= UIUtil.SetComponent<UICarnivalTab>(transform, "bg/TopTabs/VIPRewardTab");
            _timeLeft = UIUtil.FindComponent<Text>(transform, "bg/TimeRemain");

            _rookieCarnivalPage= UIUtil.SetComponent<UIRookieCarnivalContent>(transform,"bg/content/rookieCarnivalPage");//page类型

            _listActivityPage = UIUtil.SetComponent<UICarnivalListActivity>(transform, "bg/content/ListCarnivalContent");//array类型

            _titleImg = UIUtil.FindComponent<Image>(transform,"bg/titlePanel/icon");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            
            _carnivalData = baseData as UICarnivalPopupData;

            // Each open starts on the rookie tab, whatever tab was shown last time.
            _selectedTab = _rookieCarnivalTab;

            RefreshUI();

            // The SelectedTab call inside RefreshUI takes its early-return branch here, because
            // the tab is already selected. The rookie page is therefore drawn explicitly.
            RefreshPage();
        }

        public override void Close()
        {
            base.Close();
        }

        private void RefreshUI()
        {
           _titleImg.sprite=UIUtil.GetActivityTitleSprite(_carnivalData.popType);

            //tab的动态更新也在这里处理
            _rookieCarnivalTab.RefreshUI(CarnivalTabType.rookieCaenival);

            _rechargeTab.RefreshUI(CarnivalTabType.recharge);
            _vipTab.RefreshUI(CarnivalTabType.VIP);

            // The tab RefreshUI calls above set every tab to the unselected sprite, because
            // isSelected defaults to false. This call re-highlights the current tab.
            SelectedTab(_selectedTab);
         
        }

        private void SelectedTab(UICarnivalTab tab)
        {
            // A click on the active tab triggers no page refresh and no server request.
            if (_selectedTab==tab)
            {
                _selectedTab.SetState(true);
                return;
            }

            _selectedTab.SetState(false);
          
            _selectedTab =tab;
            _selectedTab.SetState(true);

            // Only the rookie tab's data is already in _carnivalData. Recharge and VIP send a
            // request, and the list page is redrawn when the message 156 handler stores new list
            // data. Until then, whatever page was visible stays up.
            if (_selectedTab.GetTabType()==CarnivalTabType.rookieCaenival)
            {
                RefreshPage();
            }
            else
            {
                ToGS();
            }
        }

        private void ToGS()
        {
            if (_selectedTab.GetTabType()==CarnivalTabType.recharge)
            {
                CS2GSHandler.ReqCarnivalCountChargeData();
            }else if (_selectedTab.GetTabType()==CarnivalTabType.VIP)
            {
                CS2GSHandler.ReqCarnivalVIPRewardData();
            }
        }
        /// <summary>
        /// 刷新界面
        /// </summary>
        private void RefreshPage()
        {
            // Both pages are hidden first so that only the page matching the tab ends up visible.
            // A tab type not listed below leaves both pages hidden.
            _rookieCarnivalPage.gameObject.SetActive(false);
            _listActivityPage.gameObject.SetActive(false);

            switch (_selectedTab.GetTabType())
            {
                case CarnivalTabType.rookieCaenival:
                    _rookieCarnivalPage.gameObject.SetActive(true);
                    _rookieCarnivalPage.RefreshUI(_carnivalData.rookieCarnivalPageData);
                    break;
                case CarnivalTabType.recharge:
                // Recharge and VIP share one list page. What it shows depends only on
                // listActivityData, which the latest 156 reply replaced.
                case CarnivalTabType.VIP:
                    _listActivityPage.gameObject.SetActive(true);
                    _listActivityPage.RefreshUI(_carnivalData.listActivityData);
                    break;
                default:
                    break;
            }
        }

        protected override void InitEventListener()
        {
            // The same handler methods are removed in RemoveEventListener. Delegates built from
            // the same method and instance compare equal, so the removal matches these
            // registrations.
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;

            switch (msgId)
            {
                // Id 35 is expected to carry UIActivityGoToPageEventArgs. The rookie page switches
                // to the tab data and index it holds.
                case 35:
                    UIActivityGoToPageEventArgs act1 = e as UIActivityGoToPageEventArgs;
                    _rookieCarnivalPage.ChangeTab(act1.tabData, act1.tabIndex);
                    break;
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
          
            switch (msgId)
            {
                case 149:///这里现在只处理新手狂欢活动
                    // Reply data is read from the shared BlackBoard under fixed keys, not from the
                    // message args. It is written back into _carnivalData so that later redraws
                    // show it.
                    _carnivalData.rookieCarnivalPageData.listActivityData = GS2CSHandler.BlackBoard.GetInfo<UIListActivityData>("CarnivalListData");
                    _rookieCarnivalPage.RefreshListUI(_carnivalData.rookieCarnivalPageData.listActivityData);
                    break;
                case 152:
                    // Messages 152, 157 and 158 update a single entry by the ids read from the
                    // BlackBoard. They do not replace the stored page data.
                    int pageId = GS2CSHandler.BlackBoard.GetInt("CanivalTaskId");
                    int detailId = GS2CSHandler.BlackBoard.GetInt("CanivalTaskDetailId");
                    _rookieCarnivalPage.RefreshFinishTask(pageId, detailId, true);                
                    break;
                case 156:
                    _carnivalData.listActivityData = GS2CSHandler.BlackBoard.GetInfo<UICarnivalListActivityData>("CarnivalTaskListData");                    
                    RefreshPage();
                    break;
                case 157:
                    int chargetTaskId = GS2CSHandler.BlackBoard.GetInt("ChargeTaskId");

                   // Recharge and VIP task updates both go to the shared list page, keyed by the
                   // id the server stored.
                   _listActivityPage.RefreshTaskUI(chargetTaskId);
                
                    break;
                case 158:
                    int vipDetailId = GS2CSHandler.BlackBoard.GetInt("VIPDetailId");
                    _listActivityPage.RefreshTaskUI(vipDetailId);
                    break;
                default:
                    break;
            }
        }
      

        /// <summary>
        /// Seconds of frame time collected since the last countdown tick.
        /// </summary>
        float timeCount=0f;
        public override void OnUpdate()
        {
            // _carnivalData is null before Open runs, or when Open received data of another type.
            // In either case the countdown is off.
            if (_carnivalData==null)
            {
                return;
            }

            timeCount += Time.deltaTime;
            // The counter resets to zero rather than subtracting one second. For example, 0.4 s
            // frames tick at 1.2 s and the 0.2 s excess is dropped. The label is written only on a
            // tick, so it is first filled about one second after opening.
            if (timeCount>1f)
            {
                _carnivalData.carnivalTimeLeft--;
                _timeLeft.text = UIUtil.GetActivityDayTimeFormat(_carnivalData.carnivalTimeLeft);
                timeCount = 0f;
            }
        }


      

       

    }
}
