/*
 * Drives a tabbed activity page. RefreshUI binds the tab scroll list and the content list on first
 * use, rebuilds the tab cells from the page data and shows the selected tab's activity list. The
 * selection lives in _selectedTab and _selectedTabIndex across refreshes, and the isSelected flags
 * on the tab data are kept in step with that index. Choosing a different tab updates those flags,
 * then requests that tab's detail data from the server; RefreshListUI takes the new list.
 * Finishing a task can lower the selected tab's sign count and rewrite the shared CarnivalState
 * blackboard value.
 */
using MMLib.UI;
using MMLib;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIRookieCarnivalContent : DecorateMono
    {
        private LoopVerticalScrollRect _tabScrollRect;
        private UIListActivity _listContent;
        /// <summary>
        /// Selection survives RefreshUI calls; SetSelectedDefault resets it to the first sorted
        /// tab.
        /// </summary>
        private UIActivityTabData _selectedTab;
        private int _selectedTabIndex;
        private bool _isInit;
        private UIRookieCarnivalContentData _pageData = null;

        void Init()
        {
            LoadContent();
            _isInit = true;
        }

        void LoadContent()
        {
            _tabScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "tabScrollPanel");
            _tabScrollRect.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/ActivityPopup/activityTab.prefab",
                poolSize = 10
            };
            _listContent = UIUtil.SetComponent<UIListActivity>(transform, "listContent");
        }

        public void RefreshUI(UIRookieCarnivalContentData pageData)
        {
            if (_isInit == false)
            {
                Init();
            }
            _pageData = pageData;
            CreatTabs();
            // A default is picked only when nothing is selected yet; tabListShow must be non-empty
            // here or indexing [0] throws.
            if (_selectedTab == null)
            {
                _selectedTab = _pageData.tabListShow[0];
                _selectedTabIndex = 0;
            }
            _listContent.RefreshUI(_pageData.listActivityData);
            // Passing the current selection sends ChangeTab down its same-tab branch, which
            // requests detail data only when the shown list belongs to another activity.
            ChangeTab(_selectedTab, _selectedTabIndex);
        }

        public void SetSelectedDefault()
        {
            // Takes effect on the next RefreshUI, and needs _pageData from an earlier refresh.
            _selectedTab = _pageData.tabListShow[0];
            _selectedTabIndex = 0;
        }

        void CreatTabs()
        {
            _tabScrollRect.ClearCells();
            _pageData.tabItemLoopData.Clear();
            // Sorting comes before the flags are set, so _selectedTabIndex is a position in the
            // sorted order.
            _pageData.tabListShow.Sort(new ActivityTabComparer());
            for (int i = 0; i < _pageData.tabListShow.Count; i++)
            {
                if (_selectedTabIndex == i)
                {
                    _pageData.tabListShow[i].isSelected = true;
                }
                else
                {
                    _pageData.tabListShow[i].isSelected = false;
                }
                _pageData.tabItemLoopData.Add(new UIActivityTabLoopData(_pageData.tabListShow[i]));
            }
            _tabScrollRect.PrepareData(_pageData.tabItemLoopData.ToArray());
            _tabScrollRect.SetDataHandler(DataHandler);
            _tabScrollRect.RefillCells();
            // Scrolling is turned on only above ten tabs: 11 tabs scroll, 10 do not.
            _tabScrollRect.vertical = _pageData.tabItemLoopData.Count > 10;
        }

        void RefreshTabs(int index, bool isRefreshCount = false)
        {
            // Clears the old index before setting the new one, so the two flags never both end up
            // set when the indexes differ.
            _pageData.tabItemLoopData[_selectedTabIndex].tabData.isSelected = false;
            _pageData.tabItemLoopData[index].tabData.isSelected = true;
            if (isRefreshCount)
            {
                // The count stops at zero instead of going negative.
                if (_pageData.tabItemLoopData[index].tabData.signCount > 0)
                {
                    _pageData.tabItemLoopData[index].tabData.signCount--;
                }
                //红点同步
                CommonStateJudge();
            }
            _tabScrollRect.RefreshCells();
        }
        void CommonStateJudge()
        {
            int tempn = 0;
            // Starts at index 1, so the first tab's sign count never affects CarnivalState; any
            // later tab with a positive count makes it 1.
            for (int i = 1; i < _pageData.tabItemLoopData.Count; i++)
            {
                if (_pageData.tabItemLoopData[i].tabData.signCount > 0)
                {
                    tempn = 1;
                    break;
                }
            }
            // The event is cast only when the state changes, so repeated calls with the same state
            // raise nothing.
            if (GS2CSHandler.BlackBoard.GetInt("CarnivalState") != tempn)
            {
                GS2CSHandler.BlackBoard.WriteInt("CarnivalState", tempn);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UIEventName.UpdateSlippingPanelHint, EUILogic.NewLogic2UI);
            }
        }

        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // UIActivityTab.Instance is one shared binder, rebound to each cell's transform before
            // that cell is filled.
            UIActivityTab.Instance.ReloadContent(trans);
            UIActivityTab.Instance.InitButtonEvents(data, index);
            UIActivityTab.Instance.Refresh(data[index]);
        }

        public void ChangeTab(UIActivityTabData tab, int index)
        {
            if (_selectedTab == tab)
            {
                if(_selectedTab.activityId != _pageData.listActivityData.activityId)
                {
                    CS2GSHandler.ReqCarnivalDetailData(_selectedTab.activityId);
                }
            }
            else
            {
                // Order matters: RefreshTabs reads the old _selectedTabIndex to unselect it, so
                // the index is updated only afterwards.
                RefreshTabs(index);
                _selectedTabIndex = index;
                _selectedTab = tab;
                CS2GSHandler.ReqCarnivalDetailData(_selectedTab.activityId);
            }
        }

        public void RefreshListUI(UIListActivityData listActivityData)
        {
            // Stored so that later same-tab checks in ChangeTab compare against this list's
            // activityId.
            _pageData.listActivityData = listActivityData;
            _listContent.RefreshUI(_pageData.listActivityData);
        }

        public void RefreshFinishTask(int taskId, int taskDetailId, bool isRefreshSignCount)
        {
            // Redraws the tabs without changing the selection; with isRefreshSignCount true it
            // also lowers the sign count and syncs CarnivalState.
            RefreshTabs(_selectedTabIndex,isRefreshSignCount);
            _listContent.RefreshTaskScrollRect(taskId, taskDetailId, "",2);
        }
    }
}
