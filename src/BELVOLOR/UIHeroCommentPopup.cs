/*
 * Shows a comment popup for one hero: header info, a like count and button, a paged looping list
 * of comments, and a send bar. Open stores the passed UIHeroCommentPopupData and draws everything.
 * User actions send requests through CS2GSHandler. Results come back as Logic2UI messages 203 to
 * 206, whose payloads are read from GS2CSHandler.BlackBoard. Paging starts when UICommentItem
 * casts UI2UI event 90 on binding the last cell; this window turns that into a next-page request
 * using curPage. CreateItems rebuilds commentItemLoopData from commentDataList each time the list
 * is redrawn.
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
    /// 武将评论 弹窗数据类
    /// </summary>
    public class UIHeroCommentPopupData : UIBaseData
    {
        public ShowCondition showCondition; //英雄信息界面 或者战斗选择武将界面

        /// <summary>
        /// Sent with each next-page request and replaced by the page number that message 206
        /// carries.
        /// </summary>
        public int curPage; // 当前评论 的 页 数

        public HeroInfo hero;

        public int loveCount;
        public bool isLoved;
        public bool isCommentedToday;

        /// <summary>
        /// Source records for the list. CreateItems stamps each record with the hero's base config
        /// id and wraps it into commentItemLoopData.
        /// </summary>
        public List<UICommentItemData> commentDataList = new List<UICommentItemData>();
        /// <summary>
        /// Rebuilt from commentDataList in the same order, so the indexes of the two lists match
        /// one to one.
        /// </summary>
        public List<UICommentItemLoopData> commentItemLoopData = new List<UICommentItemLoopData>(); //loopData

    }

    /// <summary>
    /// 武将评论 的弹窗界面
    /// </summary>
    [UIWindow("HeroCommentPopup/HeroCommentPopup", UIWindowType.Popup)]
    public class UIHeroCommentPopup : UIBaseWindow
    {
        GameObject _closeBtn; //关闭按钮

        Text _heroName; //武将名称
        RectTransform _starsRect; //武将星级 
        Image _icon; //武将头像
        Image _stars; //武将星级
        Image _nationIcon; //武将国家icon

        Text _loveCount; //喜欢的 数目
        GameObject _loveBtn; //喜欢按钮

        LoopVerticalScrollRect _contentScroll; //评论信息列表

        //评论发送栏
        GameObject _sendPanel; //评论发送栏的父物体
        InputField _input; //输入
        GameObject _inputTextObj; //输入文字的 父物体
        GameObject _sendBtn; //发送按钮

        /// <summary>
        /// Set in Open and read by the click handlers, the message handlers and every redraw.
        /// </summary>
        UIHeroCommentPopupData _uiData;

        /// <summary>
        /// Registers the close, like and send click handlers. The like and send handlers read
        /// _uiData only when clicked.
        /// </summary>
        protected override void Init()
        {
            base.Init();

            //注册 关闭按钮事件
            UIEventListener.Get(_closeBtn).OnClick = (GameObject _obj, PointerEventData _data) =>
            {
                DQWindowManager.Instance.CloseWindow<UIHeroCommentPopup>();
            };

            UIEventListener.Get(_loveBtn).OnClick = (GameObject _obj, PointerEventData _data) =>
            {
                MMLogger.Log("发送喜欢这个英雄 消息");

                // Only the request is sent here. The count and the button change when message 203
                // arrives.
                CS2GSHandler.ReqGiveHeroLikeData(_uiData.hero.HeroTemplate.BaseConfigId);
            };

            UIEventListener.Get(_sendBtn).OnClick = (GameObject _obj, PointerEventData _data) =>
            {
                // Only an exactly empty string is rejected here, with a localized hint and no
                // request.
                if (_input.text == "")
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_157"));
                    return;
                }

                HeroInfo hero = _uiData.hero;

                // Commenting requires the user level to reach HeroCommentLevel. For example, level
                // 9 against a required 10 shows the required level and sends nothing.
                if (_uiData.hero.UserData.Level < GameConfig.SpeModuleUnlockConfigs.HeroCommentLevel)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_158", GameConfig.SpeModuleUnlockConfigs.HeroCommentLevel));
                    return;
                }

                MMLogger.Log("发送评论 消息");
                CS2GSHandler.ReqAddNewHeroComment(hero.HeroTemplate.BaseConfigId, hero.UserHeroId, _input.text);

                _input.text = "";//清空输入框数据
            };
        }

        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;

            _heroName = UIUtil.FindComponent<Text>(transform, "Bg/heroPanel/heroName");
            _icon = UIUtil.FindComponent<Image>(transform, "Bg/heroPanel/hero/icon");
            _nationIcon = UIUtil.FindComponent<Image>(transform, "Bg/heroPanel/hero/nationIcon");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "Bg/heroPanel/hero/stars");
            _stars = UIUtil.FindComponent<Image>(transform, "Bg/heroPanel/hero/stars");

            _loveCount = UIUtil.FindComponent<Text>(transform, "Bg/heroPanel/loveCount");
            _loveBtn = UIUtil.FindComponent<Transform>(transform, "Bg/heroPanel/loveButton").gameObject;

            _contentScroll = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "Bg/Scroll");
            // Cells are created from this prefab with a pool size of 10.
            _contentScroll.prefabSource = new UnityEngine.UI.LoopScrollPrefabSource() { prefabName= "Assets/Contents/Prefab/UIWindowPrefab/HeroCommentPopup/CommentItem.prefab",poolSize=10 };
            
            _input = UIUtil.FindComponent<InputField>(transform, "Bg/bottomBar/NormalPart/inputField");
            _inputTextObj = UIUtil.FindComponent<Transform>(transform, "Bg/bottomBar/NormalPart/inputField/Text").gameObject;
            _sendBtn = UIUtil.FindComponent<Transform>(transform, "Bg/bottomBar/sendButton").gameObject;
            _sendPanel = UIUtil.FindComponent<Transform>(transform, "Bg/bottomBar").gameObject;
        }

        /// <summary>
        /// Fills the header from the hero template, then sets the like state and the send bar, and
        /// finally builds the comment list.
        /// </summary>
        void RefreshUI()
        {
            // 更新头像
            HeroInfoTemplate heroTemplate = _uiData.hero.HeroTemplate;
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(heroTemplate.IconPath);
            _stars.sprite = heroTemplate.StarImage;
            // The stars rect width is taken from the template so it matches the star image
            // assigned above.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, heroTemplate.StarImageWidth);
            _nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(heroTemplate.CountryType));
            _heroName.text = heroTemplate.LocalName;


            _loveCount.text = _uiData.loveCount.ToString();
            // The like button stays hidden once the hero is liked.
            _loveBtn.SetActive(!_uiData.isLoved);

            // The send bar is hidden when opened from the hero info popup and shown for every
            // other ShowCondition.
            _sendPanel.SetActive(_uiData.showCondition == ShowCondition.HeroInfoPopup ? false : true);

            CreateItems();
        }

        protected override void InitEventListener()
        {
            // Both channels are subscribed here, and RemoveEventListener detaches the same two
            // handlers.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        /// <summary>
        /// Turns the list's last-cell event 90 into a next-page request for the current hero.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int id = (e).MsgId;

            switch (id)
            {
                case 90:
                    MMLogger.Log("接收  发送下一页请求");
                    // curPage is sent as it stands, so binding the last cell again before message
                    // 206 arrives sends the same page request again.
                    CS2GSHandler.ReqHeroCommentNextPage(_uiData.hero.HeroTemplate.BaseConfigId, _uiData.curPage);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies server results: 203 updates the like state, 204 replaces the whole list, 205
        /// replaces one comment and 206 appends a page.
        /// </summary>
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int id = (e).MsgId;

            switch (id)
            {
                case 203://收到点赞的消息
                    _uiData.loveCount = GS2CSHandler.BlackBoard.GetInt("HeroLikeCount");
                    _uiData.isLoved = GS2CSHandler.BlackBoard.GetInfo<bool>("HeroIsLike", false);
                    _loveCount.text = _uiData.loveCount.ToString();
                    _loveBtn.SetActive(!_uiData.isLoved);

                    break;
                case 204: //接收到当前武将评论信息
                    // The whole list is replaced, and CreateItems rebuilds the cells from index 0.
                    _uiData.commentDataList  = GS2CSHandler.BlackBoard.GetInfo<List<UICommentItemData>>("HeroCommentList");

                    CreateItems();
                    _contentScroll.RefreshCells();
                    break;
                case 205:
                    UICommentItemData newComment = GS2CSHandler.BlackBoard.GetInfo<UICommentItemData>("CommontNew");

                    // 自己的评论 刷新界面
                    RefreshCommentItem(newComment);

                    break;
                case 206:
                    List<UICommentItemData> NextCommentData = GS2CSHandler.BlackBoard.GetInfo<List<UICommentItemData>>("CommentNextList");
                    // Stored for the next request triggered by event 90.
                    _uiData.curPage = GS2CSHandler.BlackBoard.GetInt("CommentCurPage");

                    AddNewCommentList(NextCommentData);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Appends a page and refills starting at the first new entry. With 20 comments loaded and
        /// 10 arriving, index is 20, so RefillCells starts at the 21st entry.
        /// </summary>
        void AddNewCommentList(List<UICommentItemData> newCommentList)
        {
            // Taken before appending, while the loop list still matches the old comment count.
            int index = _uiData.commentItemLoopData.Count;
            for (int i = 0; i < newCommentList.Count; i++)
            {
                _uiData.commentDataList.Add( newCommentList[i]);
            }

            CreateItems(index);
        }

        /// <summary>
        /// Replaces the entry whose recordId matches the incoming record in both lists, stamping it
        /// with the hero's base id. It then loads the loop data into the scroll view again.
        /// </summary>
        void RefreshCommentItem(UICommentItemData data)
        {
            for (int i = 0; i < _uiData.commentItemLoopData.Count; i++)
            {
                if (_uiData.commentItemLoopData[i].EvaluationItemData.recordId == data.recordId)
                {
                    data.heroBaseId = _uiData.hero.BaseTemplate.BaseConfigId;
                    _uiData.commentItemLoopData[i] = new UICommentItemLoopData(data);
                    // The same index works here because commentItemLoopData is built one to one
                    // from commentDataList.
                    _uiData.commentDataList[i] = data;
                }

                _contentScroll.ClearCells();
                _contentScroll.PrepareData(_uiData.commentItemLoopData.ToArray());
                _contentScroll.SetDataHandler(DataHandler);
                _contentScroll.RefillCells();
            }
        }

        /// <summary>
        /// Rebuilds every loop entry from commentDataList and refills the scroll view from index.
        /// Cells are cleared first so no cell stays bound to old data.
        /// </summary>
        void CreateItems(int index=0)
        {
            _contentScroll.ClearCells();
            _uiData.commentItemLoopData.Clear();

            foreach (var data in _uiData.commentDataList)
            {
                // Each record gets the hero's base config id, which the cell's vote request sends
                // along.
                data.heroBaseId = _uiData.hero.HeroTemplate.BaseConfigId;
                _uiData.commentItemLoopData.Add(new UICommentItemLoopData(data));
            }

            _contentScroll.PrepareData(_uiData.commentItemLoopData.ToArray());
            _contentScroll.SetDataHandler(DataHandler);
            _contentScroll.RefillCells(index);

            // Scrolling is enabled only with more than 4 comments. With 4 or fewer the list stays
            // fixed.
            _contentScroll.vertical = _uiData.commentItemLoopData.Count>4?true:false;
        }

        /// <summary>
        /// Per-cell bind callback. The shared UICommentItem binder must load the cell's components
        /// before wiring clicks and writing content.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UICommentItem.Instance.ReloadContent(trans);
            UICommentItem.Instance.InitButtonEvents(data,index);
            UICommentItem.Instance.Refresh(data[index]);
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            // The as cast yields null for any other data type, and RefreshUI reads _uiData right
            // away.
            _uiData = baseData as UIHeroCommentPopupData;

            RefreshUI();
        }
    }
}
