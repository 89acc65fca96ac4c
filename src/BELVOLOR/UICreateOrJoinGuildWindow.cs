/*
 * Lets the player either browse and search existing guilds or fill in a form to found a new one,
 * switching between the two pages with a pair of tab images. LoadContent binds every widget by
 * hierarchy path, Init wires the click handlers, and Open stores the data object and draws the
 * page it selects. The shared CreateOrJoinGuildWindowData holds the selected page, admission type,
 * icon and cost: click handlers change it, and RefreshWindowUI reads it. Search and batch buttons
 * send list requests, and a GuildListChange message replaces the data object from the blackboard
 * and redraws. The icon popup reports its choice back through a UI2UI message.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

namespace BELVOLOR
{
    /// <summary>
    /// A UIBaseWindow whose widget fields stay null until LoadContent has run.
    /// </summary>
    [UIWindow("GuildWindow/CreateOrJoinGuildWindow")]
    public class UICreateOrJoinGuildWindow : UIBaseWindow
    {
        //公会标签
        private Image _joinGuildTag;
        //创建公会标签
        private Image _createGuildTag;
        //加入公会页面
        private Transform _joinGuildPage;
        //循环ScrollView
        private LoopScrollRect _guildShowScroll;
        //换一批按钮
        private Button _changeSomeButton;
        //搜索公会按钮
        private Button _searchGuildButton;
        //创建公会页面
        private Transform _createGuildPage;
        //创建公会名字Input
        private InputField _createNameInput;
        //搜索框
        private InputField _searchInput;
        //公会图标
        private Image _guildIcon;
        //变更公会图标按钮
        private Button _changeIconButton;
        //全部接受
        private Image _acceptAll;
        //选中标记
        private Image _CheckmarkAll;
        //全部拒绝
        private Image _refuseAll;
        //选中标记
        private Image _CheckmarkNone;
        //强度证明
        private Image _needPower;
        //选中标记
        private Image _CheckmarkNeedPower;
        //强度证明Input
        private InputField _needPowerInput;
        //描述Input
        private InputField _desInput;
        //创建按钮
        private Button _createButton;
        //创建钻石数量
        private Text _diamondCountLabel;
        //返回按钮
        private Button _backButton;


        //数据资源类
        private CreateOrJoinGuildWindowData _uidata;

        /// <summary>
        /// Every path is relative to this window's root, so renaming or moving a node in the prefab
        /// breaks the matching lookup; each checkmark is found under its own option image.
        /// </summary>
        protected override void LoadContent()
        {
            _joinGuildTag = UIUtil.FindComponent<Image>(transform, "bg/topBar/joinGuildTag");
            _createGuildTag = UIUtil.FindComponent<Image>(transform, "bg/topBar/createGuildTag");

            _joinGuildPage = UIUtil.FindComponent<Transform>(transform, "bg/joinGuildPage");
            _guildShowScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/joinGuildPage/guildShowScroll");
            _changeSomeButton = UIUtil.FindComponent<Button>(transform, "bg/joinGuildPage/changeSomeButton");
            _searchGuildButton = UIUtil.FindComponent<Button>(transform, "bg/joinGuildPage/searchGuildButton");
            _searchInput = UIUtil.FindComponent<InputField>(transform, "bg/joinGuildPage/guildNameInput");

            _createGuildPage = UIUtil.FindComponent<Transform>(transform, "bg/createGuildPage");
            _createNameInput = UIUtil.FindComponent<InputField>(transform, "bg/createGuildPage/bg/nameBar/createNameInput");
            _guildIcon = UIUtil.FindComponent<Image>(transform, "bg/createGuildPage/bg/iconBar/guildIcon");
            _changeIconButton = UIUtil.FindComponent<Button>(transform, "bg/createGuildPage/bg/iconBar/changeIconButton");
            _acceptAll = UIUtil.FindComponent<Image>(transform, "bg/createGuildPage/bg/enterBar/acceptAll");
            _CheckmarkAll = UIUtil.FindComponent<Image>(transform, "bg/createGuildPage/bg/enterBar/acceptAll/CheckmarkAll");
            _refuseAll = UIUtil.FindComponent<Image>(transform, "bg/createGuildPage/bg/enterBar/refuseAll");
            _CheckmarkNone = UIUtil.FindComponent<Image>(transform, "bg/createGuildPage/bg/enterBar/refuseAll/CheckmarkNone");
            _needPower = UIUtil.FindComponent<Image>(transform, "bg/createGuildPage/bg/enterBar/needPower");
            _CheckmarkNeedPower = UIUtil.FindComponent<Image>(transform, "bg/createGuildPage/bg/enterBar/needPower/CheckmarkNeedPower");
            _needPowerInput = UIUtil.FindComponent<InputField>(transform, "bg/createGuildPage/bg/enterBar/needPower/needPowerInput");
            _desInput = UIUtil.FindComponent<InputField>(transform, "bg/createGuildPage/bg/desBar/desInput");
            _createButton = UIUtil.FindComponent<Button>(transform, "bg/createGuildPage/createButton");
            _diamondCountLabel = UIUtil.FindComponent<Text>(transform, "bg/createGuildPage/createButton/costBar/diamondCountLabel");
            _backButton = UIUtil.FindComponent<Button>(transform, "buttonBar/backButton");
        }

        /// <summary>
        /// The handlers registered here read _uidata, which is only assigned in Open, so they
        /// depend on Open having run before any click.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            RegisterButtonEvents();
        }

        /// <summary>
        /// Both channels are subscribed here and unsubscribed in RemoveEventListener with the same
        /// method groups, so each removal matches its add.
        /// </summary>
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

        #region 按钮方法

        private void RegisterButtonEvents()
        {
            // Page tag 1 is the join page; clicking the tab that is already active returns early,
            // so the guild scroll is not cleared and refilled for nothing.
            UIEventListener.Get(_joinGuildTag.gameObject).OnClick = (a, b) =>
            {
                if(_uidata.currentPageTag==1)
                {
                    return;
                }
                _uidata.currentPageTag = 1;
                RefreshWindowUI();
            };
            
            // Page tag 2 is the create page; RefreshWindowUI treats any tag other than 1 as this
            // page.
            UIEventListener.Get(_createGuildTag.gameObject).OnClick = (a, b) =>
            {
                if (_uidata.currentPageTag == 2)
                {
                    return;
                }
                _uidata.currentPageTag = 2;
                RefreshWindowUI();
            };

            UIEventListener.Get(_backButton.gameObject).OnClick = (a, b) =>
            {
                // Closes this window before opening the castle window.
                DQWindowManager.Instance.CloseWindow<UICreateOrJoinGuildWindow>();
                DQWindowManager.Instance.OpenWindow<UICastleWindow>();
            };

            UIEventListener.Get(_searchGuildButton.gameObject).OnClick = (a, b) =>
            {
                // Sends the raw search text, which may be empty.
                CS2GSHandler.ReqGetGuildList(_searchInput.text);
            };

            UIEventListener.Get(_changeSomeButton.gameObject).OnClick = (a, b) =>
            {
                // Requests the list with an empty string instead of the search box text.
                CS2GSHandler.ReqGetGuildList("");
            };

            UIEventListener.Get(_changeIconButton.gameObject).OnClick = (a, b) =>
            {
                var ins = new UIGuildIconChoosePopupData();
                // The chosen icon comes back as a GUILD_ICON_CHOOSE message, handled in
                // HandleUI2UIMessage.
                DQWindowManager.Instance.OpenWindow<UIGuildIconChoosePopup>();
            };

            UIEventListener.Get(_createButton.gameObject).OnClick = (a, b) =>
            {
                // When the diamond check fails, this handler does nothing more.
                if (User.Me.IsDiamondEnough(_uidata.createCost))
                {
                    // Length is counted in bytes under Encoding.Default, not in characters, so the
                    // 3 to 16 limit depends on that encoding: under UTF-8, a name of two CJK
                    // characters is 6 bytes and passes, while "ab" is 2 bytes and is rejected.
                    int nameLen = Encoding.Default.GetBytes(_createNameInput.text).Length;
                    if (nameLen < 3 || nameLen > 16)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_101")) ;
                        return;
                    }
                    // Both the name and the description are checked for forbidden words, and a hit
                    // in either blocks the request with one shared message.
                    if(HUSingleton<UserNameManager>.Instance.IsNameContainForbiddenWord(_createNameInput.text)|| HUSingleton<UserNameManager>.Instance.IsNameContainForbiddenWord(_desInput.text))
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_102"));
                        return;
                    }
                    int needPower;
                    // The TryParse result is ignored; empty or non-numeric text leaves needPower
                    // at 0, and the value is sent whatever admission type is selected.
                    int.TryParse(_needPowerInput.text, out needPower);
                    // The request carries the name, icon ID, admission type, power threshold and
                    // description; the window stays open after sending it.
                    CS2GSHandler.ReqBuildGuild(_createNameInput.text, _uidata.currentGuildIconID, _uidata.currentEnterType, needPower, _desInput.text);
                }
            };

            // Admission types are 1 accept all, 2 refuse all and 3 power proof; each handler shows
            // only its own checkmark and returns early if its type is already set.
            UIEventListener.Get(_acceptAll.gameObject).OnClick = (a, b) =>
            {
                if(_uidata.currentEnterType==1)
                {
                    return;
                }
                _CheckmarkAll.gameObject.SetActive(true);
                _CheckmarkNone.gameObject.SetActive(false);
                _CheckmarkNeedPower.gameObject.SetActive(false);
                _uidata.currentEnterType = 1;
            };

            // Same pattern as accept all, for type 2.
            UIEventListener.Get(_refuseAll.gameObject).OnClick = (a, b) =>
            {
                if (_uidata.currentEnterType == 2)
                {
                    return;
                }
                _CheckmarkAll.gameObject.SetActive(false);
                _CheckmarkNone.gameObject.SetActive(true);
                _CheckmarkNeedPower.gameObject.SetActive(false);
                _uidata.currentEnterType = 2;
            };

            // Same pattern, for type 3; the power input sits under this option.
            UIEventListener.Get(_needPower.gameObject).OnClick = (a, b) =>
            {
                if (_uidata.currentEnterType == 3)
                {
                    return;
                }
                _CheckmarkAll.gameObject.SetActive(false);
                _CheckmarkNone.gameObject.SetActive(false);
                _CheckmarkNeedPower.gameObject.SetActive(true);
                _uidata.currentEnterType = 3;
            };
        }
        #endregion

        #region UI方法

        /// <summary>
        /// Draws whichever page currentPageTag selects, giving the active tab sprite "1_8_1_2" and
        /// the inactive one "1_8_1_1".
        /// </summary>
        private void RefreshWindowUI()
        {
            //选择第一页
            if(_uidata.currentPageTag==1)
            {
                _joinGuildTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_2");
                _createGuildTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_1");
                _joinGuildPage.gameObject.SetActive(true);
                _createGuildPage.gameObject.SetActive(false);
                // Only the join page rebuilds the scroll, so switching tabs to it always
                // repopulates the list from validList.
                RefreshGuildRecScroll();
            }
            //选择第二页
            else
            {
                _joinGuildTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_1");
                _createGuildTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_2");
                _joinGuildPage.gameObject.SetActive(false);
                _createGuildPage.gameObject.SetActive(true);
                // The cost label shows createCost, the same value the create button checks against
                // the player's diamonds.
                _diamondCountLabel.text = _uidata.createCost.ToString();

                // Any admission type other than 1 or 2, including an unset 0, shows the
                // power-proof checkmark.
                if(_uidata.currentEnterType==1)
                {
                    _CheckmarkAll.gameObject.SetActive(true);
                    _CheckmarkNone.gameObject.SetActive(false);
                    _CheckmarkNeedPower.gameObject.SetActive(false);
                }
                else if(_uidata.currentEnterType==2)
                {
                    _CheckmarkAll.gameObject.SetActive(false);
                    _CheckmarkNone.gameObject.SetActive(true);
                    _CheckmarkNeedPower.gameObject.SetActive(false);
                }
                else
                {
                    _CheckmarkAll.gameObject.SetActive(false);
                    _CheckmarkNone.gameObject.SetActive(false);
                    _CheckmarkNeedPower.gameObject.SetActive(true);
                }
                // The form is refilled from _uidata, so text typed into the inputs is replaced on
                // each redraw of this page, because the inputs are never written back to _uidata.
                _needPowerInput.text = _uidata.currentNeedPower.ToString();
                _createNameInput.text = _uidata.currentName;
                _desInput.text=_uidata.currentDes;
                _guildIcon.sprite = UIUtil.GetGuildIconSprite(_uidata.currentGuildIconID);
            }
        }

        /// <summary>
        /// Rebuilds the recommendation list from scratch on every call.
        /// </summary>
        private void RefreshGuildRecScroll()
        {
            _guildShowScroll.ClearCells();

            // Clearing loopList first keeps repeated refreshes from appending duplicate rows.
            _uidata.loopList.Clear();
            foreach (GuildShowData data in _uidata.validList)
            {
                _uidata.loopList.Add(new GuildRecLoopLineData(data));
            }
            // The rows are passed as an array, and the cell handler is attached before RefillCells
            // is called.
            _guildShowScroll.PrepareData(_uidata.loopList.ToArray());
            _guildShowScroll.SetDataHandler(DataHandler);
            _guildShowScroll.RefillCells();
            // Vertical scrolling is on only with more than 3 rows: 3 guilds give a fixed list, and
            // 4 make it scrollable.
            _guildShowScroll.vertical = _uidata.loopList.Count > 3;
        }

        /// <summary>
        /// One shared JoinGuildInfoItemPrefabUI instance serves every cell: it receives the cell
        /// transform first, then the full array with the index for its buttons, and finally the row
        /// at that index.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            JoinGuildInfoItemPrefabUI.Instance.ReloadContent(trans);
            JoinGuildInfoItemPrefabUI.Instance.InitButtonEvents(data, index);
            JoinGuildInfoItemPrefabUI.Instance.Refresh(data[index]);
        }
        #endregion

        #region 打开或者关闭
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // baseData must be a CreateOrJoinGuildWindowData, because the as cast yields null for
            // any other type and the refresh then reads that field.
            _uidata = baseData as CreateOrJoinGuildWindowData;
            RefreshWindowUI();
        }
        #endregion

        #region 响应消息
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            UI2UIMessageEnum hID = (UI2UIMessageEnum)eventArgs.MsgId;
            switch (hID)
            {
                case UI2UIMessageEnum.GUILD_ICON_CHOOSE:
                {
                    // The message is ignored while this window's GameObject is inactive.
                    if(!gameObject.activeSelf)
                    {
                        return;
                    }
                    var e = eventArgs as ChooseGuildIconEventArgs;
                    int iconID = e.iconID;
                    // Stores the icon ID in _uidata so a later create request and redraw use it,
                    // and updates the preview directly without a full refresh.
                    _uidata.currentGuildIconID = iconID;
                    _guildIcon.sprite = UIUtil.GetGuildIconSprite(iconID);
                    // This window, not the popup, closes the popup after the choice is applied.
                    DQWindowManager.Instance.CloseWindow<UIGuildIconChoosePopup>();
                    break;
                }
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            Logic2UIMessageEnum bID = (Logic2UIMessageEnum)eventArgs.MsgId;
            switch (bID)
            {
                case Logic2UIMessageEnum.GuildListChange:
                {
                    //外层data
                    _uidata = GS2CSHandler.BlackBoard.GetInfo<CreateOrJoinGuildWindowData>("JoinGuildWindowInfo", null);
                    // The redraw follows the new object's page tag, and the guild list is rebuilt
                    // only when that tag is 1.
                    RefreshWindowUI();
                    break;
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Wraps one GuildShowData as a row of the loop scroll; RefreshGuildRecScroll creates one
    /// wrapper per guild in validList.
    /// </summary>
    public class GuildRecLoopLineData : LoopScrollBaseData
    {
        public GuildShowData guildData;
        /// <summary>
        /// Every row reports the same size of 240, whatever its guild data.
        /// </summary>
        public override float GetSize()
        {
            return 240;
        }

        /// <summary>
        /// Holds the guild data as given, for the row handler to read.
        /// </summary>
        public GuildRecLoopLineData(GuildShowData data)
        {
            this.guildData = data;
        }
    }

    //公会信息data
    public class GuildInfoWindowData : UIBaseData
    {

        //权限
        public GuildAuthorEnum MyAuthor;
        //公会show数据
        public GuildShowData GuildShowData;

        //我的跳板公会当前经验
        public int MyGuildCurrentExp;
        //我的跳板公会升级所需经验
        public int MyGuildNeedExp;
        //公会描述
        public string GuildDes;

        //公会操作日志
        public List<GuildOperateLog> GuildOperateLog = new List<GuildOperateLog>();
        //公会成员显示信息
        public List<GuildMemberShowInfo> GuildMemberShowList = new List<GuildMemberShowInfo>();

        //弹劾状态
        public bool IsGuildOwnerImpeached;
        //弹劾剩余的时间
        public int ImpeachRemainSec;
        //日志滚动列表
        public List<GuildLogLineLoopData> logLoopData = new List<GuildLogLineLoopData>();
        //成员滚动列表
        public List<GuildMemberLineLoopData> memberLoopData = new List<GuildMemberLineLoopData>();
    }
}
