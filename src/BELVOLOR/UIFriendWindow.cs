/*
 * Main friends screen with three tabs: the friend list, incoming requests and recommended players.
 * Open treats the friend list in FriendWindowData as already loaded. The other two tabs send a
 * request on first visit and are filled when the reply arrives as a Logic2UI message whose payload
 * sits in GS2CSHandler.BlackBoard. HandleLogic2UIMessage updates the _pageData lists and redraws
 * only when the affected tab is current. RefreshWindowUI switches the tab art and pages.
 * RefreshScroll then rebuilds the current tab's rows, which shared row prefab instances draw
 * through the three data handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace BELVOLOR
{
    [UIWindow("FriendWindow/FriendWindow", UIWindowType.Normal, -900, false)]
    public class UIFriendWindow : UIBaseWindow
    {
        #region Component
        Image _FriendListTag;
        Image _FriendRequestTag;
        Image _AddFriendTag;
        /// <summary>
        /// New-dot marker on the request tag, switched on and off by SetFriendReqTag.
        /// </summary>
        NewDotHelper _friendReqTagNewSign;

        Image _FriendListPage;
        LoopScrollRect _friendListScroll;
        Text _friendCountLabel;
        Text _heartCountLabel;
        Button _quickRSButton;

        Image _FriendRequestPage;
        LoopScrollRect _friendRequestScroll;
        Button _refuseAllButton;

        Image _AddFriendPage;
        LoopScrollRect _addFriendScroll;
        Button _refreshRecButton;
        InputField _searchBar;
        Button _applyButton;

        Button _backButton;
        Button _deleteFriendButton;
        #endregion

        /// <summary>
        /// Per-tab cache flags. When one is set, clicking its tab redraws from _pageData instead of
        /// sending the page request again. Open resets them, and the matching Logic2UI reply sets
        /// each one.
        /// </summary>
        bool isFriendListDataGot;
        bool isFriendReqDataGot;
        bool isFriendRecDataGot;

        FriendWindowData _pageData;

        protected override void LoadContent()
        {
            // Most lookups below are relative to content/bg; the two bottom-bar buttons are found
            // from the window root.
            var bg = UIUtil.FindComponent<Transform>(transform, "content/bg").transform;

            this._FriendListTag = UIUtil.FindComponent<Image>(bg, "topBar/FriendListTag");
            this._FriendRequestTag = UIUtil.FindComponent<Image>(bg, "topBar/FriendRequestTag");
            this._AddFriendTag = UIUtil.FindComponent<Image>(bg, "topBar/AddFriendTag");
            this._friendReqTagNewSign = UIUtil.SetComponent<NewDotHelper>(bg, "topBar/FriendRequestTag");

            this._FriendListPage = UIUtil.FindComponent<Image>(bg, "FriendListPage");
            this._friendListScroll = UIUtil.FindComponent<LoopScrollRect>(bg, "FriendListPage/friendListScroll");
            this._friendCountLabel = UIUtil.FindComponent<Text>(bg, "FriendListPage/staticText/friendCountLabel");
            this._heartCountLabel = UIUtil.FindComponent<Text>(bg, "FriendListPage/heartBar/heartCountLabel");
            this._quickRSButton = UIUtil.FindComponent<Button>(bg, "FriendListPage/quickRSButton");


            this._FriendRequestPage = UIUtil.FindComponent<Image>(bg, "FriendRequestPage");
            this._friendRequestScroll = UIUtil.FindComponent<LoopScrollRect>(bg, "FriendRequestPage/friendRequestScroll");
            this._refuseAllButton = UIUtil.FindComponent<Button>(bg, "FriendRequestPage/refuseAllButton");

            this._AddFriendPage = UIUtil.FindComponent<Image>(bg, "AddFriendPage");
            this._addFriendScroll = UIUtil.FindComponent<LoopScrollRect>(bg, "AddFriendPage/addFriendScroll");
            this._refreshRecButton = UIUtil.FindComponent<Button>(bg, "AddFriendPage/refreshRecButton");
            this._searchBar = UIUtil.FindComponent<InputField>(bg, "AddFriendPage/searchBar");
            this._applyButton = UIUtil.FindComponent<Button>(bg, "AddFriendPage/applyButton");

            this._backButton = UIUtil.FindComponent<Button>(transform, "content/buttonBar/backButton");
            this._deleteFriendButton = UIUtil.FindComponent<Button>(transform, "content/buttonBar/deleteFriendButton");
        }

        protected override void Init()
        {
            base.Init();
            RegisterButtonEvents();

        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleNewLogic2UIMessage, "NewLogic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleNewLogic2UIMessage, "NewLogic2UI");
        }

        private void HandleNewLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;

            //收到请求
            if (msgId == 17)
            {
                // The request-tag click also casts 17 after zeroing the pending count, so this
                // handler redraws the dot in both cases.
                SetFriendReqTag();
            }
        }

        private void RegisterButtonEvents()
        {
            UIEventListener.Get(this._backButton.gameObject).OnClick = delegate (GameObject go, UnityEngine.EventSystems.PointerEventData eventData)
            {
                // The window closes before the return target opens. SourcePageEnum.任务 hands back
                // through TaskDataHelper, while SourcePageEnum.城堡 and any other value open
                // UICastleWindow.
                DQWindowManager.Instance.CloseWindow<UIFriendWindow>();
                switch (_pageData.source)
                {
                    case SourcePageEnum.城堡:
                        DQWindowManager.Instance.OpenWindow<UICastleWindow>();
                        return;
                    case SourcePageEnum.任务:
                        TaskDataHelper.ReturnToTaskPopup();
                        return;
                    default:
                        DQWindowManager.Instance.OpenWindow<UICastleWindow>();
                        return;
                }
                
            };

            UIEventListener.Get(this._deleteFriendButton.gameObject).OnClick = delegate (GameObject go, UnityEngine.EventSystems.PointerEventData eventData)
             {
                 FriendDeletePopupData data = new FriendDeletePopupData();
                 // Passes the same list object, not a copy, so deletions the popup applies to its
                 // MyFriendList show up in this window's list too.
                 data.MyFriendList = this._pageData.MyFriendList;
                 DQWindowManager.Instance.OpenWindow<UIFriendDeletePopup>(data);
             };


            UIEventListener.Get(this._FriendListTag.gameObject).OnClick = delegate (GameObject go, UnityEngine.EventSystems.PointerEventData eventData)
            {
                // Each tab click does nothing when its tab is already current. Otherwise
                // CurrentTagID changes at once. If the tab has no data yet, nothing is redrawn
                // until the reply message arrives and finds that tab still current, so the
                // previous page stays on screen meanwhile.
                if (this._pageData.CurrentTagID == 1)
                    return;
                this._pageData.CurrentTagID = 1;
                if (this.isFriendListDataGot)
                {
                    RefreshWindowUI();
                    return;
                }
                CS2GSHandler.ReqGetFriendListPageData();
            };

            UIEventListener.Get(this._FriendRequestTag.gameObject).OnClick = delegate (GameObject go, UnityEngine.EventSystems.PointerEventData eventData)
            {
                // Clearing the pending count and casting 17 both run before the already-current
                // check, so tapping the tab hides its dot even when that tab is open.
                GS2CSHandler.BlackBoard.WriteInfo("unReceivedFriendReq", 0);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(17, "NewLogic2UI");
                if (this._pageData.CurrentTagID == 2)
                    return;
                this._pageData.CurrentTagID = 2;
                if (this.isFriendReqDataGot)
                {
                    RefreshWindowUI();
                    return;
                }
                CS2GSHandler.ReqGetFriendRequestPageData();
            };

            UIEventListener.Get(this._AddFriendTag.gameObject).OnClick = delegate (GameObject go, UnityEngine.EventSystems.PointerEventData eventData)
            {
                if (this._pageData.CurrentTagID == 3)
                    return;
                this._pageData.CurrentTagID = 3;
                if (this.isFriendRecDataGot)
                {
                    RefreshWindowUI();
                    return;
                }
                CS2GSHandler.ReqGetFriendRecommendPageData();
            };

            UIEventListener.Get(this._refuseAllButton.gameObject).OnClick = delegate (GameObject go, UnityEngine.EventSystems.PointerEventData eventData)
            {
                // Nothing is sent until the player confirms in the message box.
                MessageBoxPopupData _data = new MessageBoxPopupData();
                _data.MessageType = MessageBoxType.白框双选适配高度;
                _data.Content = LocalizationHelper.FormatString("Local_CS_JG_195");
                _data.OnConfirm = delegate ()
                {
                    CS2GSHandler.ReqRefuseAllFriendRequests();
                };
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(_data);
            };

            UIEventListener.Get(_quickRSButton.gameObject).OnClick = delegate (GameObject go, UnityEngine.EventSystems.PointerEventData data)
            {
                CS2GSHandler.ReqQuickReceiveAndSendFriendTicket();
            };

            UIEventListener.Get(_applyButton.gameObject).OnClick = delegate (GameObject go, UnityEngine.EventSystems.PointerEventData data)
            {
                // Empty or non-numeric input is ignored; "12a", for example, fails TryParse. This
                // path neither checks the 50-friend cap nor writes AddFriendID, unlike the
                // recommendation row.
                if (_searchBar.text == "")
                    return;
                long friendID;
                if (!long.TryParse(_searchBar.text, out friendID))
                    return;
                CS2GSHandler.ReqAddFriend(friendID);
            };

            UIEventListener.Get(_refreshRecButton.gameObject).OnClick = delegate (GameObject go, UnityEngine.EventSystems.PointerEventData data)
            {
                // Requests again even when recommendations are cached; message 71 then replaces
                // CurrentRecommendList with the reply.
                CS2GSHandler.ReqGetFriendRecommendPageData();
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            this._pageData = baseData as FriendWindowData;
            // Reset on every Open, so requests and recommendations are fetched again even if
            // _pageData still holds lists from an earlier opening.
            this.isFriendListDataGot = true;
            this.isFriendReqDataGot = false;
            this.isFriendRecDataGot = false;

            RefreshWindowUI();

            this.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        private void RefreshWindowUI()
        {
            // All three tags get the same sprite and all pages are hidden first. Then only the
            // current tag gets 1_8_1_2 and its page is shown. Any CurrentTagID other than 1 or 2
            // falls through to the add-friend page.
            _FriendListTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_1");
            _FriendRequestTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_1");
            _AddFriendTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_1");
            this._FriendListPage.gameObject.SetActive(false);
            this._FriendRequestPage.gameObject.SetActive(false);
            this._AddFriendPage.gameObject.SetActive(false);
            if (this._pageData.CurrentTagID == 1)
            {
                _FriendListTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_2");
                this._FriendListPage.gameObject.SetActive(true);
                // Shows the friend count against the fixed cap of 50, e.g. "12/50".
                _friendCountLabel.text = string.Format("{0}/50", _pageData.MyFriendList.Count);
                // The heart count comes from User.Me.FriendCoin, not from _pageData.
                _heartCountLabel.text = User.Me.FriendCoin.ToString();
            }
            else if (this._pageData.CurrentTagID == 2)
            {
                _FriendRequestTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_2");
                this._FriendRequestPage.gameObject.SetActive(true);
            }
            else
            {
                _AddFriendTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_2");
                this._AddFriendPage.gameObject.SetActive(true);
            }
            // RefreshScroll reads CurrentTagID again to pick which scroll to rebuild.
            RefreshScroll();
            SetFriendReqTag();
        }

        private void SetFriendReqTag()
        {
            // The dot is shown only while the blackboard key unReceivedFriendReq holds a count
            // above 0.
            bool ssss = (GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedFriendReq", 0) > 0);
            MMLogger.Log("好友界面   " + ssss.ToString());
            _friendReqTagNewSign.SetNewDot(ssss);
        }

        private void RefreshScroll()
        {
            if (this._pageData.CurrentTagID == 1)
            {
                // Each branch clears its scroll cells and loop data, sorts the source list in
                // place, wraps each entry in a row object and refills the scroll. Only the current
                // tab is rebuilt; the other scrolls keep their old cells until their tab is shown
                // again.
                this._friendListScroll.ClearCells();
                this._pageData.LoopData.Clear();
                this._pageData.MyFriendList.Sort(new FriendInfo.timeComparer());
                foreach (var item in this._pageData.MyFriendList)
                {
                    this._pageData.LoopData.Add(new FriendLineLoopData(item));
                }
                _friendListScroll.PrepareData(this._pageData.LoopData.ToArray());
                _friendListScroll.SetDataHandler(DataHandler);
                _friendListScroll.RefillCells();

                // Scrolling is enabled only above 5 rows: 5 rows stay fixed, 6 scroll. The delete
                // popup's threshold is 6.
                _friendListScroll.vertical =( this._pageData.LoopData.Count > 5 ? true : false);
            }
            else if(this._pageData.CurrentTagID == 2)
            {
                this._friendRequestScroll.ClearCells() ;
                this._pageData.reqLoopData.Clear();
                // Requests and recommendations sort with FriendBaseInfo.timeComparer; the friend
                // list uses FriendInfo.timeComparer because its entries are FriendInfo.
                this._pageData.RequestList.Sort(new FriendBaseInfo.timeComparer());
                foreach (var item in _pageData.RequestList)
                {
                    this._pageData.reqLoopData.Add(new FriendRequestLineLoopData(item));
                }
                _friendRequestScroll.PrepareData(this._pageData.reqLoopData.ToArray());
                _friendRequestScroll.SetDataHandler(ReqDataHandler);
                _friendRequestScroll.RefillCells();

                _friendRequestScroll.vertical = (this._pageData.reqLoopData.Count > 5 ? true : false);
            }
            else
            {
                this._addFriendScroll.ClearCells();
                this._pageData.recLoopData.Clear();
                this._pageData.CurrentRecommendList.Sort(new FriendBaseInfo.timeComparer());
                foreach (var item in _pageData.CurrentRecommendList)
                {
                    this._pageData.recLoopData.Add(new FriendRecLineLoopData(item));
                }
                _addFriendScroll.PrepareData(this._pageData.recLoopData.ToArray());
                _addFriendScroll.SetDataHandler(RecDataHandler);
                _addFriendScroll.RefillCells();

                _addFriendScroll.vertical = (this._pageData.recLoopData.Count > 5 ? true : false);
            }
        }

        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // ReloadContent first points the shared instance's fields at this cell.
            // InitButtonEvents and Refresh then use those fields, so the order has to stay as it
            // is.
            FriendLinePrefabUI.Instance.ReloadContent(trans);
            FriendLinePrefabUI.Instance.InitButtonEvents(data, index);
            FriendLinePrefabUI.Instance.Refresh(data[index]);
        }

        private void RecDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            FriendRecLinePrefabUI.Instance.ReloadContent(trans);
            FriendRecLinePrefabUI.Instance.InitButtonEvents(data, index);
            FriendRecLinePrefabUI.Instance.Refresh(data[index]);
        }

        private void ReqDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            FriendRequestLinePrefabUI.Instance.ReloadContent(trans);
            FriendRequestLinePrefabUI.Instance.InitButtonEvents(data, index);
            FriendRequestLinePrefabUI.Instance.Refresh(data[index]);
        }

        #region 消息监听

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
        }

        /// <summary>
        /// Each case reads its payload from a named blackboard entry, updates _pageData, and
        /// redraws only if the affected tab is current. A reply for a hidden tab is kept and
        /// appears on that tab's next redraw.
        /// </summary>
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
            switch (msgId)
            {
                case 69:
                    // With the flag set, later clicks on the friend tab redraw without sending
                    // ReqGetFriendListPageData again.
                    this.isFriendListDataGot = true;
                    // Only MyFriendList is taken from the stored FriendWindowData; the rest of
                    // that object is not used.
                    var info2 = GS2CSHandler.BlackBoard.GetInfo<FriendWindowData>("FriendListData");
                    this._pageData.MyFriendList = info2.MyFriendList;
                    if (this._pageData.CurrentTagID == 1)
                        RefreshWindowUI();
                    break;
                case 70:
                    this.isFriendReqDataGot = true;
                    var info3 = GS2CSHandler.BlackBoard.GetInfo<List<FriendBaseInfo>>("FriendRequestListData");
                    this._pageData.RequestList = info3;
                    if (this._pageData.CurrentTagID == 2)
                        RefreshWindowUI();
                    break;
                case 74:
                    // An ID of 0 marks every friend as sent to and rebuilds the whole tab. A
                    // non-zero ID updates that one friend in both MyFriendList and LoopData.
                    long sendteacket = GS2CSHandler.BlackBoard.GetInfo<long>("SendFriendTicket");
                    if (sendteacket == 0)
                    {
                        foreach (var item in _pageData.MyFriendList)
                        {
                            item.HasMeSendToHim = true;
                        }
                        if (this._pageData.CurrentTagID == 1)
                            RefreshWindowUI();
                    }
                    else if (sendteacket != 0)
                    {

                        var targetInfo = _pageData.MyFriendList.FindInternal(t => t.BaseInfo.FriendID == sendteacket);
                        targetInfo.HasMeSendToHim = true;

                        var target = _pageData.LoopData.FindInternal(t => t.info.BaseInfo.FriendID == sendteacket);
                        target.info.HasMeSendToHim = true;
                        // RefreshCells is enough here because only a flag on existing row data
                        // changed; no rows were added, removed or reordered.
                        if (this._pageData.CurrentTagID == 1)
                            _friendListScroll.RefreshCells();
                    }
                    break;
                case 76:
                    // An ID of 0 is ignored. Otherwise that friend is marked as received and the
                    // friend tab is rebuilt.
                    long recevieteacket = GS2CSHandler.BlackBoard.GetInfo<long>("ReceiveFriendTicket");
                    if (recevieteacket != 0)
                    {
                        var targetInfo = _pageData.MyFriendList.FindInternal(t => t.BaseInfo.FriendID == recevieteacket);
                        targetInfo.HasRecieved = true;
                        if (this._pageData.CurrentTagID == 1)
                            RefreshWindowUI();
                    }

                    break;
                case 77:
                    // Removes each deleted ID from MyFriendList. The redraw also updates the
                    // "n/50" count label.
                    var deleteFriends = GS2CSHandler.BlackBoard.GetInfo<List<long>>("DeleteFriend");
                    foreach (var deleteFriendID in deleteFriends)
                    {
                        var targetInfo = _pageData.MyFriendList.FindInternal(g => g.BaseInfo.FriendID == deleteFriendID);
                        this._pageData.MyFriendList.Remove(targetInfo);
                    }
                    if (this._pageData.CurrentTagID == 1)
                        RefreshWindowUI();
                    break;
                case 72:
                    // A refused request is removed from both RequestList and reqLoopData; an ID of
                    // 0 changes nothing.
                    var refuID = GS2CSHandler.BlackBoard.GetInfo<long>("RefuseFriendRequest");
                    if (refuID != 0)
                    {
                        var targetInfo = _pageData.RequestList.FindInternal(t => t.FriendID == refuID);
                        this._pageData.RequestList.Remove(targetInfo);
                        var target = _pageData.reqLoopData.FindInternal(t => t.info.FriendID == refuID);
                        this._pageData.reqLoopData.Remove(target);
                        if (this._pageData.CurrentTagID == 2)
                            RefreshWindowUI();
                    }
                    break;
                case 73:
                    // An accepted request moves the player from RequestList into MyFriendList.
                    // Only the request tab is redrawn here; the new friend is sorted into place
                    // the next time the friend tab is rebuilt.
                    var friend = GS2CSHandler.BlackBoard.GetInfo<FriendInfo>("AcceptFriendRequest");
                    if (friend != null)
                    {
                        var targetInfo = _pageData.RequestList.FindInternal(t => t.FriendID == friend.BaseInfo.FriendID);
                        this._pageData.RequestList.Remove(targetInfo);
                        var target = _pageData.reqLoopData.FindInternal(t => t.info.FriendID == friend.BaseInfo.FriendID);
                        this._pageData.reqLoopData.Remove(target);
                        this._pageData.MyFriendList.Add(friend);
                        if (this._pageData.CurrentTagID == 2)
                            RefreshWindowUI();
                    }
                    break;
                case 71:
                    this.isFriendRecDataGot = true;
                    // Replaces the recommendations wholesale, and the flag above marks the tab as
                    // loaded.
                    var info = GS2CSHandler.BlackBoard.GetInfo<List<FriendBaseInfo>>("FriendRecommendListData");
                    this._pageData.CurrentRecommendList = info;
                    if (this._pageData.CurrentTagID == 3)
                        RefreshWindowUI();
                    break;
                case 78:
                    // Empties RequestList without reading anything from the blackboard.
                    this._pageData.RequestList.Clear();
                    if (this._pageData.CurrentTagID == 2)
                        RefreshWindowUI();
                    break;
                case 75:
                    // Reads the ID that FriendRecLinePrefabUI stored before its add request, then
                    // scans the recommendations; the last matching entry is the one removed. If
                    // none matches, target2 stays a newly created object that did not come from
                    // the list.
                    var ID = GS2CSHandler.BlackBoard.GetInfo<long>("AddFriendID");
                    FriendBaseInfo target2 = new FriendBaseInfo();
                    foreach (var n in this._pageData.CurrentRecommendList)
                    {

                        if (n.FriendID == ID)
                        {
                            target2 = n;
                        }
                    }
                    this._pageData.CurrentRecommendList.Remove(target2);
                    if (this._pageData.CurrentTagID == 3)
                        RefreshWindowUI();
                    break;
                default:
                    break;
            }
        }


        #endregion
    }
}
