/*
 * Main senior arena window and the data it opens with. LoadContent finds components by path under
 * content/bg and the button bar. Init then registers click handlers and collects the hero showcase
 * components under HeroPositions. Open casts the incoming data, fills the remaining time, the
 * player's head, score, rank, tickets and up to three hero showcases, then broadcasts
 * RECEIVE_SENIOR_MAIN_PAGE and plays the opening tween and sound. Most buttons only send a request
 * through CS2GSHandler; the help, defend-setting and back buttons open or close windows directly.
 * Logic2UI messages later refresh the score and ticket labels without reopening the window.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Payload passed to UISeniorArenaWindow.Open; RefreshWindowUI and the click handlers read it
    /// through _pageData.
    /// </summary>
    public class SeniorArenaWindowData : UIBaseData
    {
        /// <summary>
        /// 冠军榜数据
        /// </summary>
        public List<SeniorArenaChampionRecordInfo> ChampionRecordInfoList = new List<SeniorArenaChampionRecordInfo>();
        /// <summary>
        /// 角色展示数据
        /// </summary>
        public List<SeniorArenaHeroShowData> MainPageShowDataList = new List<SeniorArenaHeroShowData>();
        /// <summary>
        /// 奖励页面数据
        /// </summary>
        public SeniorArenaPrizePageData PrizePageData;
        public int MyScore;
        /// <summary>
        /// -1 is shown as a localized label instead of a number.
        /// </summary>
        public int MyRank;
        /// <summary>
        /// Remaining time in seconds; RefreshWindowUI turns it into whole days or whole hours.
        /// </summary>
        public int RemainSec;
        /// <summary>
        /// 界面来源
        /// </summary>
        public SourcePageEnum source = SourcePageEnum.城堡;
    }

    [UIWindow("SeniorArenaWindow/SeniorArenaWindow", uiWindowType: UIWindowType.Normal,
        layer: -900, canNavigateBack: false)]
    public class UISeniorArenaWindow : UIBaseWindow
    {
        #region Properties
        //界面左上状态信息
        private Text _remainDayText;

        private Button _championBar;
        private Button _helpBar;
        
        //界面右上战斗条和出战角色
        private Button _startFightBar;
        private Image _headFrame;
        private Image _heroIcon;
        private Text _myScoreText;
        private Text _myRankText;
        private Button _prizeButton;
        private Button _recordButton;
        private Button _defendSettingButton;
        private Button _rankListButton;

        private Transform _heroPositions;

        /// <summary>
        /// Filled in Init from the children of _heroPositions; RefreshWindowUI indexes entries 0 to
        /// 2, so the hierarchy must provide at least three.
        /// </summary>
        private SeniorArenaHeroShowPrefab[] heroShowBases;

        private Button _backButton;
        private Image _ticketNumButton;
        private Text _ticketNumLabel;
        private Button _addButton;

        /// <summary>
        /// Set in Open; the back and rank-list handlers read it at click time, so it must hold a
        /// SeniorArenaWindowData.
        /// </summary>
        private SeniorArenaWindowData _pageData;
        
        private Image _pbIcon;
        private Image _pbIconLevel;
        
        #endregion


        protected override void LoadContent()
        {
            // Most paths are relative to content/bg, while the button bar paths below are resolved
            // from the window root.
            var content = UIUtil.FindComponent<Transform>(this.transform, "content/bg");
            _remainDayText = UIUtil.FindComponent<Text>(content.transform, "remainDayBg/remainDayText");
            _championBar = UIUtil.FindComponent<Button>(content.transform, "championBar");
            _helpBar = UIUtil.FindComponent<Button>(content.transform, "helpBar");
            _startFightBar = UIUtil.FindComponent<Button>(content.transform, "operateBar/top/startFightBar");
            _headFrame = UIUtil.FindComponent<Image>(content.transform, "operateBar/top/startFightBar/headFrame/frame");
            _heroIcon = UIUtil.FindComponent<Image>(content.transform, "operateBar/top/startFightBar/headFrame/iconMask/heroIcon");
            _myScoreText = UIUtil.FindComponent<Text>(content.transform, "operateBar/myScoreBar/bg/myScoreText");
            _myRankText = UIUtil.FindComponent<Text>(content.transform, "operateBar/myRankBar/bg/myRankText");
            _prizeButton = UIUtil.FindComponent<Button>(content.transform, "operateBar/prizeButton");
            _recordButton = UIUtil.FindComponent<Button>(content.transform, "operateBar/recordButton");
            _defendSettingButton = UIUtil.FindComponent<Button>(content.transform, "operateBar/defendSettingButton");
            _rankListButton = UIUtil.FindComponent<Button>(content.transform, "operateBar/rankListButton");
            _heroPositions = UIUtil.FindComponent<Transform>(content.transform, "HeroPositions");
            
            _pbIcon = UIUtil.FindComponent<Image>(content.transform, "operateBar/top/startFightBar/headFrame/pbIcon");
            _pbIconLevel = UIUtil.FindComponent<Image>(content.transform, "operateBar/top/startFightBar/headFrame/pbIcon/iconLevel");
            
            _backButton = UIUtil.FindComponent<Button>(transform, "content/buttonBar/backButton");
            _ticketNumButton = UIUtil.FindComponent<Image>(this.transform, "content/buttonBar/ticketNumButton");
            _ticketNumLabel = UIUtil.FindComponent<Text>(this.transform, "content/buttonBar/ticketNumButton/ticketNumBg/ticketNumLabel");
            _addButton = UIUtil.FindComponent<Button>(this.transform, "content/buttonBar/ticketNumButton/ticketNumBg/addButton");
        }

        protected override void Init()
        {
            base.Init();
            RegisterButtonEvents();
            // Runs after base.Init, which is expected to have found _heroPositions through
            // LoadContent.
            heroShowBases = UIUtil.SetComponentsInChildren<SeniorArenaHeroShowPrefab>(_heroPositions);
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage,
                "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage,
                "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage,
                "Logic2UI");
        }

        private void RegisterButtonEvents()
        {
            // Closes the mail box popup and this window first, then routes by source; any value
            // other than 任务 reopens the arena entrance window, the same as 城堡.
            UIEventListener.Get(_backButton.gameObject).OnClick = (go, data) =>
            {
                DQWindowManager.Instance.CloseWindow<UIMailBoxPopup>();
                DQWindowManager.Instance.CloseWindow<UISeniorArenaWindow>();
                switch (_pageData.source)
                {
                    case SourcePageEnum.城堡:
                        DQWindowManager.Instance.OpenWindow<UIArenaEntranceWindow>();
                        break;
                    case SourcePageEnum.任务:
                        TaskDataHelper.ReturnToTaskPopup();
                        break;
                    default:
                        DQWindowManager.Instance.OpenWindow<UIArenaEntranceWindow>();
                        break;
                }
            };
            UIEventListener.Get(_championBar.gameObject).OnClick = (go, data) =>
            {
                CS2GSHandler.ReqGetSeniorArenaChampionShowData();
            };
            UIEventListener.Get(_helpBar.gameObject).OnClick = (go, data) =>
            {
                var popupData = new MessageBoxPopupData();
                popupData.MessageType = MessageBoxType.白框提示板适配高度;
                popupData.Content = LocalizationHelper.FormatString("Local_CS_JG_279");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popupData);
            };
            UIEventListener.Get(_startFightBar.gameObject).OnClick = (go, data) =>
            {
                // The blackboard flag defaults to false when absent, so the match request goes out
                // only after it has been written as true; otherwise a short localized message is
                // shown.
                bool isAval = GS2CSHandler.BlackBoard.GetInfo("SeniorArenaMainAvailableStatus",false);
                if (isAval)
                {
                    CS2GSHandler.ReqMatchSeniorArenaEnemies();
                }
                else
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_280"));
                }
            };
            UIEventListener.Get(_prizeButton.gameObject).OnClick = (go, data) =>
            {
                CS2GSHandler.ReqGetSeniorArenaRewardData();
            };
            UIEventListener.Get(_recordButton.gameObject).OnClick = (go, data) =>
            {
                CS2GSHandler.ReqGetSeniorArenaFightRecordsData();
            };
            UIEventListener.Get(_defendSettingButton.gameObject).OnClick = (go, data) =>
            {
                // Builds three team slots, one for each of SENIORARENA1 to SENIORARENA3, resets
                // each to its initial data, and opens the team page over the player's full hero
                // list.
                UISeniorArenaSetTeamWindowData windowData = new UISeniorArenaSetTeamWindowData();
                windowData.AllHeroDatas = User.Me.MyHeroList;
                windowData.TeamDatas[0] = new UIBaseTeamData() { TeamType = TeamPosType.SENIORARENA1 };
                windowData.TeamDatas[0].ResetToInitData();
                windowData.TeamDatas[1] = new UIBaseTeamData() { TeamType = TeamPosType.SENIORARENA2 };
                windowData.TeamDatas[1].ResetToInitData();
                windowData.TeamDatas[2] = new UIBaseTeamData() { TeamType = TeamPosType.SENIORARENA3 };
                windowData.TeamDatas[2].ResetToInitData();
                DQWindowManager.Instance.OpenWindow<SeniorArenaSetTeamPageUI>(windowData);
            };
            UIEventListener.Get(_rankListButton.gameObject).OnClick = (go, data) =>
            {
                // Stores the current score on the blackboard under MySeniorArenaScore before the
                // rank request is sent.
                GS2CSHandler.BlackBoard.WriteInt("MySeniorArenaScore",_pageData.MyScore);
                CS2GSHandler.ReqGetSeniorArenaRankData();
            };
            
            
            UIEventListener.Get(_addButton.gameObject).OnClick = (go, data) =>
            {
                // The ticket type enum is sent as its int value.
                CS2GSHandler.ReqTicketPurchasePage((int)ETicketType.ArenaTicket);
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The as cast gives null for any other data type, so callers must pass
            // SeniorArenaWindowData.
            _pageData = baseData as SeniorArenaWindowData;
            RefreshWindowUI();
            HUSingleton<MMMessageSystem>.Instance.CastEvent(MSG_UI_2_UI.RECEIVE_SENIOR_MAIN_PAGE,"UI2UI");
            
            this.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation();

            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.竞技场页面开启);
        }

        private void RefreshWindowUI()
        {
            //刷新左侧信息
            if (_pageData.RemainSec > 86400)
            {
                int remainDay = _pageData.RemainSec / 86400;
                _remainDayText.text = LocalizationHelper.FormatString("Local_CS_JG_24", remainDay);
            }
            else
            {
                int remainHour = _pageData.RemainSec / 3600;
                _remainDayText.text = LocalizationHelper.FormatString("Local_CS_JG_32", remainHour);
            }

            _heroIcon.sprite = UIUtil.GetHeadIconSprite(User.Me.MyPDData.HeadIconId);
            _headFrame.sprite = UIUtil.GetHeroHeadFrameSprite(User.Me.MyPDData.HeadFrameId);
            _myScoreText.text = _pageData.MyScore.ToString();
            // -1 marks no rank and gets a localized label; any other value prints as a number.
            if (_pageData.MyRank == -1)
            {
                _myRankText.text = LocalizationHelper.FormatString("Local_CS_JG_54");
            }
            else
            {
                _myRankText.text = _pageData.MyRank.ToString();
            }
            this._ticketNumLabel.text = User.Me.ArenaTicket.ToString();
            // Clears all three showcases first, so slots beyond the data count stay empty. With
            // two entries, slot 2 keeps the cleared state.
            for (int i = 0; i < 3; i++)
            {
                heroShowBases[i].RefreshUI(null);
            }

            // Capped at three entries even if the list holds more.
            for (int i = 0; i < _pageData.MainPageShowDataList.Count && i < 3; i++)
            {
                heroShowBases[i].RefreshUI(_pageData.MainPageShowDataList[i]);
            }

            // The badge and its level icon appear only for a positive badge id; otherwise the
            // badge object is hidden.
            if (User.Me.MyPDData.PrivilegeBadgeId > 0)
            {
                _pbIcon.gameObject.SetActive(true);
                _pbIcon.sprite = UIUtil.GetPbIconByDisplayData(User.Me.MyPDData);
                _pbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(User.Me.MyPDData);
            }
            else
            {
                _pbIcon.gameObject.SetActive(false);
            }
            
        }
        
        /// <summary>
        /// No UI2UI message id changes this window; every id reaches the empty default.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            var code = eventArgs.MsgId;
            switch (code)
            {
                default:break;
            }
        }
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            var code = eventArgs.MsgId;
            switch (code)
            {
                // Reads the new score from the Arena_user_new_score blackboard key and keeps
                // _pageData in step with the label, so a later rank-list click writes the updated
                // score.
                case 23:
                {
                    _pageData.MyScore = GS2CSHandler.BlackBoard.GetInt("Arena_user_new_score");
                    _myScoreText.text = _pageData.MyScore.ToString();
                }
                    break;
                // Both ids refresh the ticket count from User.Me.ArenaTicket.
                case 67:
                case 226:
                {
                    _ticketNumLabel.text = User.Me.ArenaTicket.ToString();
                }
                    break;
            }
        }
    }
}
