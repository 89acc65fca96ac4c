/*
 * Shows the player's mail in a popup built on a recycling scroll list, with per-mail claim,
 * claim-all and delete-claimed actions that are sent to the server as requests. Open stores the
 * MailBoxPopupData and calls RefreshWindowUI, which sorts the mail list, wraps each mail in a
 * MailLineLoopData and refills the scroll. For each cell it fills, the scroll calls DataHandler,
 * which points one shared MailLinePrefabUI at that cell and binds its widgets, click handlers and
 * content. Clicking a row broadcasts a "UI2UI" event that opens the detail page. Server replies on
 * "Logic2UI" update the stored list and trigger another full rebuild.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    //节点显示预制物体脚本组件
    public class MailLinePrefabUI : LoopMonoBase
    {
        private Text titleLabel;
        private Text sendTimeLabel;
        private Image recievedTag;
        private Button recieveButton;
        private Transform itemParent;
        private Transform bg;
        /// <summary>
        /// One instance serves every cell. Its widget fields are overwritten each time a cell is
        /// filled, so they only describe the cell that was bound most recently.
        /// </summary>
        public static MailLinePrefabUI Instance = new MailLinePrefabUI();
        /// <summary>
        /// The handlers capture thisMail, a local, rather than the shared instance's fields. Each
        /// cell's clicks therefore keep acting on that cell's own mail after the instance moves on
        /// to other cells.
        /// </summary>
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            MailLineLoopData encodeData = data[index] as MailLineLoopData;
            MailData thisMail = encodeData.data;
            UIEventListener.Get(bg.gameObject).OnClick = (GameObject a, PointerEventData b) =>
            {
                //打开邮件详情界面
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new CheckMailDetailEventArgs((int)MessageID.Checkmaildetail, thisMail));
            };
            //玩家点击领取按钮
            UIEventListener.Get(recieveButton.gameObject).OnClick = (GameObject a, PointerEventData b)=> 
            {
                CS2GSHandler.ReqGetMailReward(thisMail.MailID);
            };
        }
        /// <summary>
        /// Must run before InitButtonEvents and Refresh, because both use the fields set here for
        /// the current cell.
        /// </summary>
        public override void ReloadContent(Transform transform)
        {
            bg = UIUtil.FindComponent<Transform>(transform, "");
            titleLabel = UIUtil.FindComponent<Text>(transform, "title");
            sendTimeLabel = UIUtil.FindComponent<Text>(transform, "timeLabel");
            itemParent = UIUtil.FindComponent<Transform>(transform, "itemParent");
            recievedTag = UIUtil.FindComponent<Image>(transform, "recievedTag");
            recieveButton = UIUtil.FindComponent<Button>(transform, "recieveButton");
        }
        public override void Refresh(LoopScrollBaseData data)
        {
            
            MailLineLoopData encodeData = data as MailLineLoopData;
            MailData _data = encodeData.data;
            titleLabel.text = _data.Title;
            // Only the text before the first space is kept, so "A B" shows as "A". A string with
            // no space is shown whole.
            sendTimeLabel.text = _data.SendTime.Split(' ')[0];
            if (_data.IsRecieved)
            {
                //已经领取过了，直接不显示按钮，显示已做领取的图片
                recieveButton.gameObject.SetActive(false);
                recievedTag.gameObject.SetActive(true);
            }
            else
            {
                recieveButton.gameObject.SetActive(true);
                recievedTag.gameObject.SetActive(false);
            }
            // A recycled cell may still hold reward items from its previous mail, so they are
            // handed back to ObjectManager before the new ones are created.
            for (int i = 0; i < itemParent.childCount; i++)
            {
                Transform child = itemParent.GetChild(i);
                ObjectManager.Instance.ReleaseObject(child.gameObject);
            }
            // One reward item is created under itemParent for each reward entry. Each item is
            // reset to the local origin and scaled to 0.9.
            for (int i = 0; i < _data.RewardList.Count; i++)
            {
                GameObject item = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", itemParent, 300);
                CommonRewardItemUI itemUI = new CommonRewardItemUI();
                itemUI.SetTransform(item);
                itemUI.RefreshUI(_data.RewardList[i]);
                itemUI.transform.localPosition = new UnityEngine.Vector3(0, 0, 0);
                itemUI.transform.localScale = new UnityEngine.Vector3(0.9f, 0.9f, 0.9f);
            }
            //没有道具的状态下不显示领取按钮和已领取标记
            if (_data.RewardList.Count == 0)
            {
                recieveButton.gameObject.SetActive(false);
                recievedTag.gameObject.SetActive(false);
            }
            
        }
    }
    /// <summary>
    /// Wraps one MailData for the scroll. GetSize gives every row the same size of 186.
    /// </summary>
    public class MailLineLoopData : LoopScrollBaseData
    {
        public MailData data;
        public override float GetSize()
        {
            return 186;
        }
        public MailLineLoopData(MailData data)
        {
            this.data = data;
        }
    }
    public class MailBoxPopupData : UIBaseData
    {
        /// <summary>
        /// 玩家的所有邮件信息
        /// </summary>
        public List<MailData> MyMailDataList;
        /// <summary>
        /// Cleared and rebuilt from MyMailDataList on every RefreshWindowUI call, so it always
        /// mirrors the sorted list.
        /// </summary>
        public List<MailLineLoopData> MailLoopData = new List<MailLineLoopData>();
    }
    [UIWindow("MailBoxPopup/MailBoxPopup", UIWindowType.Popup, 0, false)]
    public class UIMailBoxPopup : UIBaseWindow
    {
        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            _mailScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/content/mailScroll");
            _recieveAllButton = UIUtil.FindComponent<Button>(transform, "bg/refreshButton");
            _MailDetail = UIUtil.FindComponent<Transform>(transform, "MailDetail");
            _autoDeleteButton = UIUtil.FindComponent<Button>(transform, "bg/deleteButton");
            _MailDetailUI = UIUtil.SetComponent<MailDetailPageUI>(_MailDetail, "");
            _emptyTag = UIUtil.FindComponent<Transform>(transform, "bg/emptyTag").gameObject;
        }
        protected override void Init()
        {
            base.Init();
            // RegisterButtonEvents reads the button fields that LoadContent fills, so those fields
            // must be set before it runs.
            RegisterButtonEvents();
        }
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }
        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }
        private void RegisterButtonEvents()
        {
            UIEventListener.Get(_closeButton.gameObject).OnClick = (GameObject a, PointerEventData b) =>
            {
                DQWindowManager.Instance.CloseWindow<UIMailBoxPopup>();
            };
            // The local list is not changed here. The ReceiveAllMailReward reply marks the mails
            // as claimed and rebuilds the view.
            UIEventListener.Get(_recieveAllButton.gameObject).OnClick = (GameObject a, PointerEventData b) =>
            {
                //一键领取按钮逻辑处理
                var mailListNew = _pageData.MyMailDataList.FindInternal(t => t.IsRecieved == false);
                // The request is sent only when FindInternal returns non-null for the
                // unclaimed-mail predicate.
                if (mailListNew != null)
                {
                    //向服务器发起请求
                    CS2GSHandler.ReqGetAllMailRewards();
                }
            };
            UIEventListener.Get(_autoDeleteButton.gameObject).OnClick = (GameObject a, PointerEventData b) =>
            {
                var mailListOld = _pageData.MyMailDataList.FindInternal(t => t.IsRecieved == true);
                // Same gate as claim-all, but with the claimed-mail predicate. The delete request
                // goes out only on a non-null result.
                if (mailListOld != null)
                {
                    //向服务器发起请求
                    CS2GSHandler.ReqDelReceivedMails();
                }
            };
        }
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // baseData must be a MailBoxPopupData with a non-null MyMailDataList, because
            // RefreshWindowUI dereferences both straight away.
            _pageData = baseData as MailBoxPopupData;
            RefreshWindowUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }
        private void RefreshWindowUI()
        {
            // The cells and the loop data are cleared first so that rows from an earlier list
            // cannot remain. MailCompare then decides the display order before the wrappers are
            // built.
            _mailScroll.ClearCells();
            _pageData.MailLoopData.Clear();
            _pageData.MyMailDataList.Sort(new MailCompare());
            foreach (var data in _pageData.MyMailDataList)
            {
                //添加邮件到loop scrollRect的数据列表
                _pageData.MailLoopData.Add(new MailLineLoopData(data));
            }
            // The empty tag is shown only when no mails exist. Otherwise it stays hidden.
            _emptyTag.SetActive(false);
            if (_pageData.MailLoopData.Count == 0)
            {
                _emptyTag.SetActive(true);
            }
            // The data is prepared and the handler is set before RefillCells, since refilling
            // calls DataHandler for each visible row.
            _mailScroll.PrepareData(_pageData.MailLoopData.ToArray());
            _mailScroll.SetDataHandler(DataHandler);
            _mailScroll.RefillCells();
            // Vertical scrolling is enabled only with more than four rows: four mails gives false,
            // five gives true.
            _mailScroll.vertical = _pageData.MailLoopData.Count > 4;
        }
        private UnityEngine.UI.Button _closeButton;
        private LoopScrollRect _mailScroll;
        private Button _recieveAllButton;
        private Button _autoDeleteButton;
        private Transform _MailDetail;
        private MailBoxPopupData _pageData;
        private MailDetailPageUI _MailDetailUI;
        private GameObject _emptyTag;

        //loop scrollRect的填充数据处理回调函数
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // The order matters. ReloadContent must point the shared instance at this cell's
            // widgets before its handlers and content are bound.
            MailLinePrefabUI.Instance.ReloadContent(trans);
            MailLinePrefabUI.Instance.InitButtonEvents(data, index);
            MailLinePrefabUI.Instance.Refresh(data[index]);
        }
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            var messageID = eventArgs.MsgId;
            switch (messageID)
            {
                case (int)MessageID.Checkmaildetail:
                    {
                        var form = eventArgs as CheckMailDetailEventArgs;
                        // The detail panel is activated first and then filled with the mail that
                        // the row-click event carried.
                        _MailDetail.gameObject.SetActive(true);
                        _MailDetailUI.RefreshUI(form.mailData);
                    }
                    break;
            }
        }
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            var messageID = eventArgs.MsgId;
            switch (messageID)
            {
                case (int)GSMessageID.GetAllMailData:
                    {
                        // The whole list is replaced with the blackboard copy before the rebuild,
                        // so any local IsRecieved changes are dropped.
                        _pageData.MyMailDataList = GS2CSHandler.BlackBoard.GetInfo<List<MailData>>("MailDataList");
                        RefreshWindowUI();
                    }
                    break;
                case (int)GSMessageID.RecievePostedMail:
                    {
                        // Every mail whose ID matches is marked, so duplicates are all marked. If
                        // nothing matches, the list stays as it was but the view is still rebuilt.
                        var currentID = GS2CSHandler.BlackBoard.GetInfo<int>("RecieveMailID");
                        foreach (var list in _pageData.MyMailDataList)
                        {
                            if (list.MailID == currentID)
                            {
                                //将收取道具标记设置为true
                                list.IsRecieved = true;
                            }
                        }
                        RefreshWindowUI();
                    }
                    break;
                case (int)GSMessageID.ReceiveAllMailReward:
                    {
                        // Every mail is marked as claimed, including mails with no rewards;
                        // Refresh hides both the button and the tag for those anyway.
                        foreach (var list in _pageData.MyMailDataList)
                        {
                            list.IsRecieved = true;
                        }
                        RefreshWindowUI();
                    }
                    break;
            }
        }
    }
}
