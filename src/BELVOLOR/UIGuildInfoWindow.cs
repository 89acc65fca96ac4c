/*
 * Runs a two-page guild window, with an info page and a member page, picked by clicking two tag
 * images. Open stores the passed GuildInfoWindowData in _uidata, and RefreshWindowUI draws
 * whichever page currentPageTagID selects from that data, rebuilding the page's loop scroll.
 * Button clicks send requests through CS2GSHandler. Results come back as Logic2UI messages, whose
 * handlers read values from GS2CSHandler.BlackBoard, patch _uidata in place and redraw. The file
 * also defines the member record, the comparer that orders members, the row wrappers fed to the
 * loop scrolls, and a plain window-data class.
 */
using MMLib;
using MMLib.Network;
using MMLib.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("GuildWindow/GuildInfoWindow", UIWindowType.Normal, 0, false)]
    public class UIGuildInfoWindow : UIBaseWindow
    {
        private Image _guildInfoTag;
        private Image _memberTag;
        private Transform _guildInfoPage;
        private Text _desLabel;
        private LoopScrollRect _logScroll;
        private Button _guildSettingButton;
        private Image _expBar;
        private Text _expLabel;
        private Transform _memberPage;
        private LoopScrollRect _memberScroll;
        private Text _memberCountLabel;
        private Text _memberCountLabel2;

        private GuildSettingPageUI _guildSettingPage;
        private Button _backButton;
        private Button _exitGuildButton;

        private Text _enterNeedLabel;
        private Text _guildNameLabel;
        private Text _levelLabel;
        private Text _rankLabel;
        private Text _powerLabel;
        private Text _enterNeedLabel2;
        private Image _guildIcon;

        private Camera ca;
        private GuildInfoWindowData _uidata;

        /// <summary>
        /// Caches every widget by its hierarchy path under this window's transform, so renaming or
        /// moving a child in the prefab breaks the matching lookup. The settings page is fetched
        /// with SetComponent, unlike the FindComponent calls around it.
        /// </summary>
        protected override void LoadContent()
        {
            _guildInfoTag = UIUtil.FindComponent<Image>(transform, "bg/topBar/guildInfoTag");
            _memberTag = UIUtil.FindComponent<Image>(transform, "bg/topBar/memberTag");
            _guildInfoPage = UIUtil.FindComponent<Transform>(transform, "bg/guildInfoPage");
            _enterNeedLabel = UIUtil.FindComponent<Text>(transform, "bg/guildInfoPage/bg/enterBar/enterNeedLabel");
            _desLabel = UIUtil.FindComponent<Text>(transform, "bg/guildInfoPage/bg/desBar/desInput/desLabel");
            _logScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/guildInfoPage/bg/logBar/logScroll");
            _guildSettingButton = UIUtil.FindComponent<Button>(transform, "bg/guildInfoPage/GuildSimpleInfoBar/bg/guildSettingButton");
            _expBar = UIUtil.FindComponent<Image>(transform, "bg/guildInfoPage/GuildSimpleInfoBar/bg/expBg/expBar");
            _expLabel = UIUtil.FindComponent<Text>(transform, "bg/guildInfoPage/GuildSimpleInfoBar/bg/expBg/expLabel");
            _memberPage = UIUtil.FindComponent<Transform>(transform, "bg/memberPage");
            _memberScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/memberPage/memberScroll");
            _memberCountLabel = UIUtil.FindComponent<Text>(transform, "bg/memberPage/memberCountLabel");
            _memberCountLabel2 = UIUtil.FindComponent<Text>(transform, "bg/guildInfoPage/GuildSimpleInfoBar/bg/leftPart/memberBg/memberCountLabel");
            _guildSettingPage = UIUtil.SetComponent<GuildSettingPageUI>(transform, "guildSettingPage");
            _backButton = UIUtil.FindComponent<Button>(transform, "buttonBar/backButton");
            _exitGuildButton = UIUtil.FindComponent<Button>(transform, "buttonBar/exitGuildButton");
            _enterNeedLabel2 = UIUtil.FindComponent<Text>(transform, "bg/guildInfoPage/GuildSimpleInfoBar/bg/infoPart/static3/needEnterLabel");
            _guildNameLabel = UIUtil.FindComponent<Text>(transform, "bg/guildInfoPage/GuildSimpleInfoBar/bg/nameBg/nameLabel");
            _levelLabel = UIUtil.FindComponent<Text>(transform, "bg/guildInfoPage/GuildSimpleInfoBar/bg/infoPart/static/levelLabel");
            _rankLabel = UIUtil.FindComponent<Text>(transform, "bg/guildInfoPage/GuildSimpleInfoBar/bg/infoPart/static1/rankLabel");
            _powerLabel = UIUtil.FindComponent<Text>(transform, "bg/guildInfoPage/GuildSimpleInfoBar/bg/infoPart/static2/powerLabel");
            _guildIcon = UIUtil.FindComponent<Image>(transform, "bg/guildInfoPage/GuildSimpleInfoBar/bg/leftPart/guildIcon");
        }

        /// <summary>
        /// Wires the click handlers onto the widgets cached in LoadContent. It then stores in ca
        /// whichever active camera has a transform named UICamera.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            RegisterButtonEvents();
            List<Camera> allcamera = new List<Camera>(Camera.allCameras);
            ca = allcamera.FindInternal(t => { return t.transform.name == "UICamera"; });
        }

        /// <summary>
        /// Both channels are registered here and removed in RemoveEventListener with the same
        /// delegates, so the two lists must stay in step.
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

        private void RegisterButtonEvents()
        {
            // Clicking the tag that is already selected does nothing, which avoids rebuilding the
            // page for no change.
            UIEventListener.Get(_guildInfoTag.gameObject).OnClick = delegate (GameObject go, PointerEventData eventdata)
            {
                if(currentPageTagID == 1)
                {
                    return;
                }
                currentPageTagID = 1;
                RefreshWindowUI();
            };

            UIEventListener.Get(_memberTag.gameObject).OnClick = delegate (GameObject go, PointerEventData eventdata)
            {
                if(currentPageTagID == 2)
                {
                    return;
                }
                // When no member data has been loaded yet, the page is not switched here; only a
                // request is sent. Page 2 is then set by the ResGuildPeopleStatus handler, which
                // stores the member list and redraws.
                if(_uidata.GuildMemberShowList.Count > 0)
                {
                    currentPageTagID = 2;
                    RefreshWindowUI();
                }
                else
                {
                    CS2GSHandler.ReqGetGuildMemberPageData();
                }
            };

            UIEventListener.Get(_guildSettingButton.gameObject).OnClick = delegate (GameObject go, PointerEventData eventdata)
            {
                // Plain members are blocked here as well as by hiding the button in
                // RefreshWindowUI, so the settings page never opens for them.
                if(_uidata.MyAuthor == GuildAuthorEnum.Member)
                {
                    return;
                }
                _guildSettingPage.gameObject.SetActive(true);
                // The settings page is filled from the current show data and description. Its
                // edits come back through the ModGuildSettingResult handler, which hides the page
                // again.
                _guildSettingPage.RefreshUI(_uidata.GuildShowData,_uidata.GuildDes);

            };

            UIEventListener.Get(_backButton.gameObject).OnClick = delegate (GameObject go, PointerEventData eventdata)
            {
                // The back button only requests the main-page data and does not close this window
                // itself.
                CS2GSHandler.ReqGetGuildMainPageData();
            };

            UIEventListener.Get(_exitGuildButton.gameObject).OnClick = delegate (GameObject go, PointerEventData eventdata)
            {
                // Leaving the guild asks for confirmation first, and only the confirm callback
                // sends the quit request. The window is closed later by the ResQuitGuild handler.
                MessageBoxPopupData t = new MessageBoxPopupData();
                t.MessageType = MessageBoxType.白框双选适配高度;
                t.Content = LocalizationHelper.FormatString("Local_CS_JG_97");
                t.OnConfirm = delegate ()
                {
                    CS2GSHandler.ReqQuitGuild();
                };

                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(t);
            };
        }

        /// <summary>
        /// Rebuilds the log list from scratch: it clears the old cells, wraps each GuildOperateLog
        /// in a fresh GuildLogLineLoopData, hands an array of the wrappers to the scroll, sets the
        /// row callback, and refills.
        /// </summary>
        private void RefreshLogScroll()
        {
            _logScroll.ClearCells();

            _uidata.logLoopData.Clear();

            foreach(GuildOperateLog i in _uidata.GuildOperateLog)
            {
                _uidata.logLoopData.Add(new GuildLogLineLoopData(i));
            }

            _logScroll.PrepareData(_uidata.logLoopData.ToArray());
            _logScroll.SetDataHandler(LogDataHandler);
            _logScroll.RefillCells();

            // Scrolling is only enabled past five rows. For example, 5 logs leave the list fixed
            // and 6 make it scroll.
            _logScroll.vertical = _uidata.logLoopData.Count > 5;
        }

        /// <summary>
        /// Rows share a single GuildLogLinePrefabUI instance. It is pointed at the cell's transform
        /// first and then given its button events and the row's data, so this order matters for
        /// every cell drawn.
        /// </summary>
        private void LogDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            GuildLogLinePrefabUI.Instance.ReloadContent(trans);
            GuildLogLinePrefabUI.Instance.InitButtonEvents(data, index);
            GuildLogLinePrefabUI.Instance.Refresh(data[index]);
        }


        /// <summary>
        /// Sorts _uidata.GuildMemberShowList in place before wrapping it, so the stored list order
        /// changes too. Each wrapper captures the impeachment state and my authority at build time,
        /// which is why handlers that change those values call this method again.
        /// </summary>
        private void RefreshMemberScroll()
        {
            _memberScroll.ClearCells();

            _uidata.memberLoopData.Clear();

            _uidata.GuildMemberShowList.Sort(new GuildMemberCompare());

            foreach(GuildMemberShowInfo i in _uidata.GuildMemberShowList)
            {
                _uidata.memberLoopData.Add(new GuildMemberLineLoopData(i,_uidata.IsGuildOwnerImpeached, _uidata.ImpeachRemainSec, _uidata.MyAuthor));
            }
            
            
            _memberScroll.PrepareData(_uidata.memberLoopData.ToArray());
            _memberScroll.SetDataHandler(DataHandler);
            _memberScroll.RefillCells();

            // Same five-row threshold as the log list.
            _memberScroll.vertical = _uidata.memberLoopData.Count > 5;
        }

        /// <summary>
        /// Same per-cell binding pattern as LogDataHandler, using GuildMemberLinePrefabUI.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            GuildMemberLinePrefabUI.Instance.ReloadContent(trans);
            GuildMemberLinePrefabUI.Instance.InitButtonEvents(data, index);
            GuildMemberLinePrefabUI.Instance.Refresh(data[index]);
        }

        /// <summary>
        /// Page selector: 1 is the info page, and RefreshWindowUI treats any other value as the
        /// member page.
        /// </summary>
        private int currentPageTagID = 1;

        private void RefreshWindowUI()
        {
            if(currentPageTagID == 1)
            {
                // The two tag sprites are swapped between the tags so the selected tag shows the
                // other image.
                _guildInfoTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_2");
                _memberTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_1");
                _guildInfoPage.gameObject.SetActive(true);
                _memberPage.gameObject.SetActive(false);
                _guildNameLabel.text = _uidata.GuildShowData.GuildName;
                _guildIcon.sprite = UIUtil.GetGuildIconSprite(_uidata.GuildShowData.GuildIconID);
                _memberCountLabel2.text = string.Format("{0}/{1}", _uidata.GuildShowData.GuildCurrentMember, _uidata.GuildShowData.GuildMaxMember);
                _expLabel.text = string.Format("{0}/{1}", _uidata.MyGuildCurrentExp, _uidata.MyGuildNeedExp);
                // The fill is current exp over needed exp as a float. For example, 30 of 120 gives
                // 0.25.
                _expBar.fillAmount = (float)_uidata.MyGuildCurrentExp / _uidata.MyGuildNeedExp;
                _levelLabel.text = _uidata.GuildShowData.GuildLevel.ToString();
                // A guild order of -1 shows a localized text instead of a number.
                if(_uidata.GuildShowData.GuildOrder == -1)
                {
                    _rankLabel.text = LocalizationHelper.FormatString("Local_CS_JG_54");
                }
                else
                {
                    _rankLabel.text = _uidata.GuildShowData.GuildOrder.ToString();
                }
                
                _powerLabel.text = _uidata.GuildShowData.GuildTotalPower.ToString();
                // Both enter-requirement labels always get the same text. The localized key
                // depends on the enter type, and only the third branch passes GuildNeedPower into
                // the text.
                if(_uidata.GuildShowData.GuildEnterType == GuildEnterTypeEnum.AcceptAll)
                {
                    _enterNeedLabel.text = LocalizationHelper.FormatString("Local_CS_JG_93");
                    _enterNeedLabel2.text = LocalizationHelper.FormatString("Local_CS_JG_93");
                }
                else if(_uidata.GuildShowData.GuildEnterType == GuildEnterTypeEnum.RefuseAll)
                {
                    _enterNeedLabel.text = LocalizationHelper.FormatString("Local_CS_JG_94");
                    _enterNeedLabel2.text = LocalizationHelper.FormatString("Local_CS_JG_94");
                }
                else 
                {
                    _enterNeedLabel.text = LocalizationHelper.FormatString("Local_CS_JG_95", _uidata.GuildShowData.GuildNeedPower);
                    _enterNeedLabel2.text = LocalizationHelper.FormatString("Local_CS_JG_95", _uidata.GuildShowData.GuildNeedPower);
                }
                if(_uidata.MyAuthor == GuildAuthorEnum.Member)
                {
                    _guildSettingButton.gameObject.SetActive(false);
                }
                else
                {
                    _guildSettingButton.gameObject.SetActive(true);
                }
                _desLabel.text = _uidata.GuildDes;
                RefreshLogScroll();
            }
            else
            {
                _guildInfoTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_1");
                _memberTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_2");
                _guildInfoPage.gameObject.SetActive(false);
                _memberPage.gameObject.SetActive(true);
                // On the member page the count comes from the loaded list's length, while the info
                // page uses GuildCurrentMember from the show data.
                _memberCountLabel.text = string.Format("{0}/{1}", _uidata.GuildMemberShowList.Count,_uidata.GuildShowData.GuildMaxMember);
                RefreshMemberScroll();
            }
        }

        /// <summary>
        /// Every open starts on the info page, whatever page was showing last time.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uidata = baseData as GuildInfoWindowData;
            currentPageTagID = 1;
            RefreshWindowUI();
        }

        #region UIMessageHandle
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgid = eventArgs.MsgId;
            switch (msgid)
            {
                case 73:
                    {
                        // The icon choice is ignored while this window's GameObject is inactive.
                        if (!gameObject.activeSelf)
                        {
                            return;
                        }
                        // Hands the chosen icon to the open settings page and closes the icon
                        // chooser popup.
                        int iconId = (eventArgs as ChooseGuildIconEventArgs).iconID;
                        _guildSettingPage.SetIcon(iconId);

                        DQWindowManager.Instance.CloseWindow<UIGuildIconChoosePopup>();
                    }
                    break;
                default:
                    break;
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgid = eventArgs.MsgId;
            switch (msgid)
            {
                case (int)csProtocol.func_id.ID_GS2CS_RESQryGuildDetailInfo:
                    {
                        // Replaces the whole window data with the fresh copy and keeps the current
                        // page.
                        GuildInfoWindowData t = GS2CSHandler.BlackBoard.GetInfo<GuildInfoWindowData>("GuildDetailInfo");
                        _uidata = t;
                        RefreshWindowUI();
                    }
                    break;
                case (int)csProtocol.func_id.ID_GS2CS_ModGuildSettingResult:
                    {
                        // Applies the confirmed settings locally without reloading. It copies the
                        // icon, enter type and need-power (divided by 10000) from the pending
                        // settings on the blackboard, along with the pending description.
                        _guildSettingPage.gameObject.SetActive(false);
                        GuildShowData gd = GS2CSHandler.BlackBoard.GetInfo<GuildShowData>("WaitingGuildChangeSetting");
                        string des = GS2CSHandler.BlackBoard.GetInfo<string>("WaitingGuildChangeDes");
                        _uidata.GuildShowData.GuildIconID = gd.GuildIconID;
                        _uidata.GuildShowData.GuildEnterType = gd.GuildEnterType;
                        _uidata.GuildShowData.GuildNeedPower = gd.GuildNeedPower/10000;
                        _uidata.GuildDes = des;
                        RefreshWindowUI();
                    }                    
                    break;
                case (int)csProtocol.func_id.ID_GS2CS_ModGuildMemberResult:
                    {
                        // Finds the kicked member by the id kept on the blackboard. If that member
                        // is not in the list, nothing changes.
                        string id = GS2CSHandler.BlackBoard.GetInfo<string>("GuildWaitKickID");
                        GuildMemberShowInfo member = _uidata.GuildMemberShowList.FindInternal(t => t.MemberUserID == id);
                        if(member == null)
                        {
                            return;
                        }
                        _uidata.GuildMemberShowList.Remove(member);

                        // Keeps the show-data count in step with the list. For example, 20/30
                        // becomes 19/30 on the info page after one kick.
                        _uidata.GuildShowData.GuildCurrentMember--;

                        RefreshWindowUI();
                    }                    
                    break;

                case (int)csProtocol.func_id.ID_GS2CS_ModGuildAuthorityResult:
                    {
                        string id = GS2CSHandler.BlackBoard.GetInfo<string>("GuildWaitAdminID");
                        GuildMemberShowInfo member = _uidata.GuildMemberShowList.FindInternal(t => t.MemberUserID == id);
                        if(member == null)
                        {
                            return;
                        }

                        // Toggles Admin and Member. Any other authority, such as GuildOwner, is
                        // left as it is.
                        if(member.MemberAuthor == GuildAuthorEnum.Admin)
                        {
                            member.MemberAuthor = GuildAuthorEnum.Member;
                        }
                        else if(member.MemberAuthor == GuildAuthorEnum.Member)
                        {
                            member.MemberAuthor = GuildAuthorEnum.Admin;
                        }

                        RefreshMemberScroll();
                    }
                    break;

                case (int)csProtocol.func_id.ID_GS2CS_TransferGuildOwnerResult:
                    {
                        // m is the new leader, found by the pending id, and k is whoever currently
                        // holds GuildOwner in the list. The local user's stored authority drops to
                        // Admin, m becomes owner and k becomes Admin.
                        string id = GS2CSHandler.BlackBoard.GetInfo<string>("GuildWaitLeaderID");
                        GuildMemberShowInfo m = _uidata.GuildMemberShowList.FindInternal(t => t.MemberUserID == id);
                        GuildMemberShowInfo k = _uidata.GuildMemberShowList.FindInternal(t => t.MemberAuthor == GuildAuthorEnum.GuildOwner);
                        if(m == null)
                        {
                            return;
                        }
                        User.Me.MyGuildData.MyGuildAuthority = GuildAuthorEnum.Admin;
                        m.MemberAuthor = GuildAuthorEnum.GuildOwner;
                        k.MemberAuthor = GuildAuthorEnum.Admin;

                        RefreshMemberScroll();
                    }
                    break;

                case (int)csProtocol.func_id.ID_GS2CS_ImpeachResult:
                    {
                        _uidata.IsGuildOwnerImpeached = true;
                        // Starts the countdown locally at 48 * 60 * 60 = 172800 seconds.
                        _uidata.ImpeachRemainSec = 48 * 60 * 60;
                        RefreshMemberScroll();
                        break;
                    }
                case (int)csProtocol.func_id.ID_GS2CS_CancelImpeachResult:
                    {
                        _uidata.IsGuildOwnerImpeached = false;
                        _uidata.ImpeachRemainSec = 0;
                        RefreshMemberScroll();
                        break;
                    }

                case (int)csProtocol.func_id.ID_GS2CS_ResGuildPeopleStatus:
                    {
                        // Arrival of the member list switches to the member page, which completes
                        // the member-tag click that had no data.
                        currentPageTagID = 2;
                        List<GuildMemberShowInfo> ls = GS2CSHandler.BlackBoard.GetInfo<List<GuildMemberShowInfo>>("GuildMemberList");
                        long sec = GS2CSHandler.BlackBoard.GetInfo<long>("GuildImpeachTime", 0);

                        _uidata.GuildMemberShowList = ls;
                        // An impeach time of -1 means no impeachment is running. Any other value
                        // is taken as the remaining seconds and cast to int.
                        if (sec == -1)
                        {
                            _uidata.IsGuildOwnerImpeached = false;
                        }
                        else
                        {
                            _uidata.IsGuildOwnerImpeached = true;
                            _uidata.ImpeachRemainSec = (int)sec;
                        }
                        RefreshWindowUI();
                    }
                    break;

                case (int)csProtocol.func_id.ID_GS2CS_ResQuitGuild:
                    {
                        // Closes this window, opens the castle window and clears the user's guild
                        // data before showing a short notice.
                        DQWindowManager.Instance.CloseWindow<UIGuildInfoWindow>();
                        DQWindowManager.Instance.OpenWindow<UICastleWindow>();
                        User.Me.MyGuildData = null;

                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_104"));
                    }

                    break;
                default:
                    break;
            }
        }
        #endregion

    }


    /// <summary>
    /// Holds one member's display data for the member list and its rows.
    /// </summary>
    public class GuildMemberShowInfo
    {
        public string MemberUserID;
        public string MemberName;
        public PersonalDisplayData MemberPD;
        public int MemberLevel;
        public GuildAuthorEnum MemberAuthor;
        public int LastOnlineSec;
    }

    /// <summary>
    /// Orders members by the numeric value of their authority enum, lowest first, and breaks ties
    /// by comparing user IDs as strings. A null entry sorts before any non-null one, and two nulls
    /// compare equal.
    /// </summary>
    public class GuildMemberCompare : IComparer<GuildMemberShowInfo>
    {
        public int Compare(GuildMemberShowInfo x, GuildMemberShowInfo y)
        {
            if (x == null && y == null)
                return 0;
            if (x == null)
                return -1;
            if (y == null)
                return 1;

            int result = ((int)x.MemberAuthor).CompareTo((int)y.MemberAuthor);

            if (result == 0)
                result = x.MemberUserID.CompareTo(y.MemberUserID);

            return result;
        }
    }

    /// <summary>
    /// Wraps a member row for the loop scroll with a fixed size of 146 per row. It also carries the
    /// impeachment state and the viewer's authority that were current when RefreshMemberScroll
    /// built it.
    /// </summary>
    public class GuildMemberLineLoopData : LoopScrollBaseData
    {
        public override float GetSize()
        {
            return 146;
        }

        public GuildMemberShowInfo info;
        public bool isImpeaching;
        public int impeachingRemainSec;
        public GuildAuthorEnum myAuthor;

        public GuildMemberLineLoopData(GuildMemberShowInfo data,bool isImpeach,int impeachRemain, GuildAuthorEnum myAuthor)
        {
            info = data;
            isImpeaching = isImpeach;
            impeachingRemainSec = impeachRemain;
            this.myAuthor = myAuthor;
        }
    }

    /// <summary>
    /// Wraps a log line for the loop scroll with a fixed size of 30 per row.
    /// </summary>
    public class GuildLogLineLoopData : LoopScrollBaseData
    {
        public override float GetSize()
        {
            return 30;
        }

        public GuildOperateLog log;

        public GuildLogLineLoopData(GuildOperateLog data)
        {
            log = data;
        }
    }

    /// <summary>
    /// Window data holding guild exp, sign-up, battle and boss flags, and a guild show-data object
    /// that starts out as a new instance.
    /// </summary>
    public class GuildWindowData:UIBaseData
    {
        public int MyGuildCurrentExp = 0;
        public int MyGuildNeedExp = 0;

        public bool isSignedUp = false;
        public int MyGuildAuthor = 0;

        public bool isInGuildBattle = false;
        public bool GuildBossAvailable = false;
        public bool isGuildBattleApplying = false;
        public GuildShowData MyGuildData = new GuildShowData();
    }
}
