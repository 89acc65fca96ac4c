/*
 * Shows the recommended team line-ups for one hero in a looping scroll list, and lets the player
 * like or dislike each entry or upload their own line-up. Open stores the HeroTeamRecPopupData and
 * fills the header, then CreateItems wraps each TeamRecItemData in a TeamRecItemLoopData for the
 * scroll. Logic2UI messages later replace the whole list, swap in one changed record, or append a
 * page; each rebuilds the scroll from recDataList. Every visible row is drawn by the single shared
 * UITeamRecommendItem.Instance, which is re-pointed at the row's transform before its buttons are
 * bound and its fields are filled.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("HeroCommentPopup/HeroTeamRecommendPopup", UIWindowType.Popup, forbidCoexit: false)]
    public class UIHeroTeamRecommendPopup : UIBaseWindow
    {
        #region 内存缓存

        private GameObject _closeBtn;
        private Text _heroName;
        private Image _icon;
        private Image _nationIcon;
        private Image _heroMajor;
        private Image _heroNation;
        private Image _heroAttackType;
        private LoopVerticalScrollRect _contentScroll;
        private GameObject _sendBtn;

        private Text _buttonText;
        #endregion

        /// <summary>
        /// Assigned in Open. recDataList is the source of truth, and recItemLoopData is the wrapped
        /// copy handed to the scroll, which is rebuilt from recDataList on every refresh.
        /// </summary>
        private HeroTeamRecPopupData _uiData;
        /// <summary>
        /// The handlers are attached to _closeBtn and _sendBtn, so LoadContent must already have
        /// found those objects when this runs.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeBtn).OnClick = (go, ped) => { DQWindowManager.Instance.CloseWindow<UIHeroTeamRecommendPopup>(); };
            UIEventListener.Get(_sendBtn).OnClick = (go, ped) =>
            {
                    // Uploading needs an owned hero with the same HeroId that sits in the ATTACK
                    // team at level heroNeedLevel or higher. For example, with heroNeedLevel 40, a
                    // level-39 copy in the attack team fails, and the Local_CS_JG_281 message
                    // shows 40.
                    if (User.Me.MyHeroList.FindAll(t => t.HeroTemplate.HeroId == _uiData.hero.HeroTemplate.HeroId && t.CheckIsInTeam(TeamPosType.ATTACK) && t.Level >= _uiData.heroNeedLevel).Count > 0)
                    {
                        HeroTeamUploadPopupData data = new HeroTeamUploadPopupData();
                        // The player counts as having uploaded when any record's userName equals
                        // their own name. The upload popup receives this as hasMeUploaded.
                        var hasMe = _uiData.recDataList.Find(t => t.userName == User.Me.UserName);
                        data.baseHeroID = _uiData.hero.HeroTemplate.BaseConfigId;
                        data.heroUserID = _uiData.hero.UserData.UserHeroId;
                        data.hasMeUploaded = hasMe!=null;
                        DQWindowManager.Instance.OpenWindow<UIHeroTeamUploadPopup>(data);
                    }
                    else
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_281", _uiData.heroNeedLevel));
                    }
            };
        }


        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;
            _heroName = UIUtil.FindComponent<Text>(transform, "Bg/heroPanel/heroName");
            _icon = UIUtil.FindComponent<Image>(transform, "Bg/heroPanel/hero/icon");
            _nationIcon = UIUtil.FindComponent<Image>(transform,"Bg/heroPanel/hero/nationIcon");
            _heroMajor = UIUtil.FindComponent<Image>(transform, "Bg/heroMajor");
            _heroNation = UIUtil.FindComponent<Image>(transform, "Bg/heroCountry");
            _heroAttackType = UIUtil.FindComponent<Image>(transform, "Bg/heroAttackType");
            _buttonText = UIUtil.FindComponent<Text>(transform, "Bg/uploadBtn/checkText");
            _contentScroll = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "Bg/bgScroll/Scroll");
            // Rows come from the TeamRecItem prefab through a pool of 10 instances that the loop
            // scroll reuses while it scrolls.
            _contentScroll.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/HeroCommentPopup/TeamRecItem.prefab",
                poolSize = 10
            };
            _sendBtn = UIUtil.FindComponent<Transform>(transform, "Bg/uploadBtn").gameObject;
        }

        /// <summary>
        /// Fills the header from the hero template. The upload button is shown only when canUpload
        /// is set.
        /// </summary>
        private void RefreshUI()
        {
            var hero = _uiData.hero.HeroTemplate;
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(hero.IconPath);
            _heroMajor.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetHeroMajorIconSpriteNameByHeroMajor(hero.MajorType));
            _heroNation.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(hero.CountryType));
            _heroAttackType.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(UIUtil.GetHeroAtkTypeIcon(hero.AttackType));
            _sendBtn.SetActive(_uiData.canUpload);
            _nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero",UIUtil.GetColoredNationIconSpriteNameByHeroNation(hero.CountryType));
            _heroName.text = hero.LocalName;
            // The button label switches between Local_CS_JG_283 and Local_CS_JG_282, depending on
            // whether the player already has a record in the current list.
            var hasMe = _uiData.recDataList.Find(t => t.userName == User.Me.UserName);
            if (hasMe!=null)
            {
                _buttonText.text = LocalizationHelper.FormatString("Local_CS_JG_283");
            }
            else
            {
                _buttonText.text = LocalizationHelper.FormatString("Local_CS_JG_282");
            }
            CreateItems();
        }

        protected override void InitEventListener()
        {
            // Both channels are subscribed with method groups, so RemoveEventListener must
            // unsubscribe the same two methods on the same channel names.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            var msgId = e.MsgId;
            switch (msgId)
            {
                // Message 92 is only logged here. No paging happens in this handler.
                case 92:
                    MMLogger.Log("接收 发送阵容推荐的下一页请求");
                    break;
                default:
                    break;
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            var msgId = e.MsgId;
            switch (msgId)
            {
                // Replaces the entire list with the blackboard's HeroTeamRecList, rebuilds the
                // rows from the top, then refreshes the visible cells.
                case 207:
                    _uiData.recDataList = GS2CSHandler.BlackBoard.GetInfo<List<TeamRecItemData>>("HeroTeamRecList");
                    CreateItems();
                    _contentScroll.RefreshCells();
                    break;
                // A single updated record from the blackboard key RecNew is merged in by recordId.
                case 208:
                    var tmp = GS2CSHandler.BlackBoard.GetInfo<TeamRecItemData>("RecNew");
                    RefreshRecItems(tmp);
                    break;
                // Stores the page number from RecCurPage, then appends the RecNextList records
                // after the existing ones.
                case 209:
                    var tmpList=GS2CSHandler.BlackBoard.GetInfo<List<TeamRecItemData>>("RecNextList");
                    _uiData.curPage = GS2CSHandler.BlackBoard.GetInt("RecCurPage");
                    AddNewRecToList(tmpList);
                    break;
                default:
                    break;
            }
        }

        private void AddNewRecToList(List<TeamRecItemData> newCommentList)
        {
            // The row count is taken before appending, so the refill starts at the first new row.
            // For example, 10 rows plus 5 new records gives CreateItems(10).
            var currentCount = _uiData.recItemLoopData.Count;
            for (int i = 0; i < newCommentList.Count; i++)
            {
                _uiData.recDataList.Add(newCommentList[i]);
            }
            CreateItems(currentCount);
        }
        
        
        /// <summary>
        /// Replaces the record with a matching recordId in recDataList and in the loop data, so a
        /// later full CreateItems rebuilds from the updated entry.
        /// </summary>
        private void RefreshRecItems(TeamRecItemData data)
        {
            // If no record has that recordId, recDataList stays unchanged.
            var dataIndex = _uiData.recDataList.FindIndex(t => t.recordId == data.recordId);
            if (dataIndex >= 0)
            {
                _uiData.recDataList[dataIndex] = data;
            }
            // Every loop entry with the matching recordId is re-wrapped around the new data
            // object. The scroll is then cleared, re-prepared and refilled.
            for (int i = 0; i < _uiData.recItemLoopData.Count; i++)
            {
                if (_uiData.recItemLoopData[i].EvaluationItemData.recordId == data.recordId)
                {
                    _uiData.recItemLoopData[i] = new TeamRecItemLoopData(data);
                }
                
                _contentScroll.ClearCells();
                _contentScroll.PrepareData(_uiData.recItemLoopData.ToArray());
                _contentScroll.SetDataHandler(DataHandler);
                _contentScroll.RefillCells();
            }
        }
        /// <summary>
        /// Rebuilds all loop data from recDataList. index is the row RefillCells starts from, and 0
        /// means the top.
        /// </summary>
        private void CreateItems(int index=0)
        {
            _contentScroll.ClearCells();
            _uiData.recItemLoopData.Clear();
            foreach (var data in _uiData.recDataList)
            {
                _uiData.recItemLoopData.Add(new TeamRecItemLoopData(data));
            }
            _contentScroll.PrepareData(_uiData.recItemLoopData.ToArray());
            _contentScroll.SetDataHandler(DataHandler);
            _contentScroll.RefillCells(index);

            // Vertical scrolling is enabled only when there are more than 3 rows. With exactly 3
            // rows the list stays fixed.
            _contentScroll.vertical = _uiData.recItemLoopData.Count > 3;
        }


        /// <summary>
        /// ReloadContent must come first, because the shared item's fields point at whichever row
        /// was bound last until it rebinds them to trans.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UITeamRecommendItem.Instance.ReloadContent(trans);
            UITeamRecommendItem.Instance.InitButtonEvents(data, index);
            UITeamRecommendItem.Instance.Refresh(data[index]);
        }

        public override void Open(UIBaseData baseData)
        {
            // baseData must be a HeroTeamRecPopupData. Any other type leaves _uiData null because
            // of the as cast.
            base.Open(baseData);
            _uiData = baseData as HeroTeamRecPopupData;
            RefreshUI();
        }
    }

    
    /// <summary>
    /// Wraps one TeamRecItemData so the loop scroll can size the row and pass it back to
    /// DataHandler.
    /// </summary>
    public class TeamRecItemLoopData : LoopScrollBaseData
    {
        public TeamRecItemData EvaluationItemData;
        public TeamRecItemLoopData(TeamRecItemData evaluationItemData)
        {
            this.EvaluationItemData = evaluationItemData;
        }

        public override float GetSize()
        {
            // Every row reports the same fixed size of 250 to the scroll, whatever its content.
            return 250;
        }


    }

    /// <summary>
    /// One recommendation record. recOperation holds the current player's like or dislike state for
    /// this record.
    /// </summary>
    public class TeamRecItemData
    {
        public int recordId;
        public int heroBaseID;
        public string userName;
        public string content;
        public int goodCount;
        public int badCount;
        public CommentOperation recOperation;
        public bool isHot;
        /// <summary>
        /// Holds five slots by default. An id of 0 marks an empty slot, which Refresh draws blank.
        /// </summary>
        public int[] HeroIDArray = new int[5];

    }



    /// <summary>
    /// One instance draws every row. ReloadContent re-targets its fields to a row transform,
    /// InitButtonEvents binds that row's clicks, and Refresh fills it.
    /// </summary>
    public class UITeamRecommendItem : LoopMonoBase
    {
        private Text _userName;

        private Text _mes;

        private Text _goodCount;

        private Image _goodPanelBg;

        private Text _badCount;

        private Image _badPanelBg;

        private GameObject _hotSign;

        private TavernPoolHeroItem[] _HeroItems;

        private RectTransform _bgRect;

        /// <summary>
        /// A record must have at least this many likes, and also be flagged isHot, to show the hot
        /// sign.
        /// </summary>
        private int _showHotLimit=10;



        /// <summary>
        /// A single shared instance created with new. Each row is drawn by rebinding it, so no
        /// per-row state survives between rows.
        /// </summary>
        public static UITeamRecommendItem Instance = new UITeamRecommendItem();

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            var commentData = (data[index] as TeamRecItemLoopData).EvaluationItemData;
            // Binding the last row of a list longer than 3 casts event 90 on UI2UI. For example,
            // with 12 rows this happens when index 11 is bound.
            if (data.Length == index + 1&&data.Length>3)
            {
                MMLogger.Log("请求下一页消息");
                HUSingleton<MMMessageSystem>.Instance.CastEvent(90, "UI2UI");
            }

            // The handler captures commentData when the row is bound. A click therefore acts on
            // the record shown at bind time.
            UIEventListener.Get(_goodPanelBg.gameObject).OnClick = (go, ped) =>
            {
                // A disliked record cannot be liked directly. The player gets the Local_CS_ZYY_155
                // message instead.
                if (commentData.recOperation == CommentOperation.不喜欢)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_155"));
                    return;
                }
                // Toggles the like. If the record is already 点赞 the request sends 无, otherwise it
                // sends 点赞. The server request carries the operation as an int.
                CommentOperation operation = commentData.recOperation == CommentOperation.点赞 ? CommentOperation.无 : CommentOperation.点赞;
                MMLogger.Log(commentData.heroBaseID + "////"+ commentData.recordId + "////"+ operation);
                //请求点赞
                CS2GSHandler.ReqHeroTeamRecOperation(commentData.heroBaseID, commentData.recordId ,(int)operation);
            };

            UIEventListener.Get(_badPanelBg.gameObject).OnClick = (go, ped) =>
            {
                // A liked record cannot be disliked directly. The player gets the Local_CS_ZYY_156
                // message instead.
                if (commentData.recOperation == CommentOperation.点赞)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_156"));

                    return;
                }
                // Toggles the dislike the same way, between 不喜欢 and 无.
                CommentOperation operation = commentData.recOperation == CommentOperation.不喜欢 ? CommentOperation.无 : CommentOperation.不喜欢;
                CS2GSHandler.ReqHeroTeamRecOperation(commentData.heroBaseID, commentData.recordId, (int)operation);
            };
        }

        public override void ReloadContent(Transform trans)
        {
            _userName = UIUtil.FindComponent<Text>(trans, "userName");
            _mes = UIUtil.FindComponent<Text>(trans, "message");
            _goodCount = UIUtil.FindComponent<Text>(trans, "goodPanel/count");
            _goodPanelBg = UIUtil.FindComponent<Image>(trans, "goodPanel");
            _badCount = UIUtil.FindComponent<Text>(trans, "badPanel/count");
            _badPanelBg = UIUtil.FindComponent<Image>(trans, "badPanel");
            _hotSign = UIUtil.FindComponent<Transform>(trans, "hotSign").gameObject;
            _bgRect = UIUtil.FindComponent<RectTransform>(trans, "");
            // The HeroPart children supply one hero slot for each entry in HeroIDArray.
            _HeroItems = UIUtil.SetComponentsInChildren<TavernPoolHeroItem>(trans, "HeroPart");

        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var evalItem = (data as TeamRecItemLoopData).EvaluationItemData;
            _userName.text = evalItem.userName;
            _mes.text = evalItem.content;
            _goodCount.text = evalItem.goodCount.ToString();
            _badCount.text = evalItem.badCount.ToString();
            SetCountBg(evalItem.recOperation);

            // Indexes _HeroItems by HeroIDArray position, so HeroPart needs at least as many slots
            // as the array has entries.
            for(int i = 0; i < evalItem.HeroIDArray.Length; i++)
            {
                if (evalItem.HeroIDArray[i] == 0)
                {
                    _HeroItems[i].RefreshUI();
                }
                else
                {
                    _HeroItems[i].RefreshUI(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(evalItem.HeroIDArray[i]));
                }
            }
            // For example, isHot with 9 likes hides the sign, and isHot with 10 likes shows it.
            _hotSign.SetActive(evalItem.isHot&&(evalItem.goodCount>=_showHotLimit));

        }
        /// <summary>
        /// Both backgrounds are first reset to the normal sprite, because the row is reused. Only
        /// the side matching the player's operation gets the highlighted sprite, and 无 leaves both
        /// normal.
        /// </summary>
        private void SetCountBg(CommentOperation operation)
        {
            _goodPanelBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_25_1");
            _badPanelBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_25_1");
            switch (operation)
            {
                case CommentOperation.点赞:
                    _goodPanelBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_25_2");
                    break;
                case CommentOperation.不喜欢:
                    _badPanelBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_25_2");
                    break;
            }
        }
    }


}
