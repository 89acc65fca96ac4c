/*
 * Runs a live guild battle screen that compares our guild with the enemy guild, plus a separate
 * panel for showing a lost battle. The window binds its scene nodes in LoadContent and wires its
 * buttons in Init. Open then stores the GuildBattleFightWindowData and draws everything through
 * RefreshUI, which ends by rebuilding the member scroll. OnUpdate counts RemainSec down once per
 * second, and when time runs out outside the calculating phase it closes itself and requests the
 * main page data. The tab buttons flip IsInOurTeamPage and redraw, and a RallySucceed message
 * swaps in fresh data from the blackboard. UIGuildBattleLosePopup binds its nodes the first time
 * it is filled, then shows both users and up to four rewards from a result data object.
 */
using System;
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("GuildBattleWindow/GuildBattleFightWindow", UIWindowType.Normal, 0, false)]
    public class UIGuildBattleFightWindow : UIBaseWindow
    {
        private Text _timeCountLabel;
        private GameObject _helpBtn;
        private Image _ourGuildIcon;
        private Text _ourGuildName;
        private Text _ourScore;
        private Text _ourAttackCount;
        private Text _ourDefenseCount;
        private Image _enemyGuildIcon;
        private Text _enemyGuildName;
        private Text _enemyScore;
        private Text _enemyAttackCount;
        private Text _enemyDefenseCount;
        private LoopScrollRect _fightTeamScroll;
        /// <summary>
        /// Only one of these two instruction labels is visible at a time, chosen by which team page
        /// is active.
        /// </summary>
        private Text _instructE;
        private Text _instructO;
        private GameObject _ourPageButton;
        private GameObject _enemyPageButton;
        private GameObject _backButton;
        private Image _rewardButton;
        private Text _coinNumLabel;
        private Transform _infoText;
        private Transform _serverCalLabel;
        /// <summary>
        /// Badge under the enemy page button that shows the local player's remaining attack count;
        /// as a child of that button it can only appear while our team page is showing.
        /// </summary>
        private GameObject attackTimeCountObj;
        private Text attackTimeLabel;

        /// <summary>
        /// Accumulates frame time until a whole second has passed; OnUpdate resets it to 0 after
        /// each tick.
        /// </summary>
        private float timeCount = 0;
        /// <summary>
        /// Set by Open and replaced on RallySucceed; OnUpdate does nothing while it is null.
        /// </summary>
        private GuildBattleFightWindowData _uidata;

        /// <summary>
        /// Every path is relative to this window's transform and must match the prefab hierarchy.
        /// </summary>
        protected override void LoadContent()
        {
            _serverCalLabel = UIUtil.FindComponent<Transform>(this.transform, "bg/serverCalLabel");
            _infoText = UIUtil.FindComponent<Transform>(this.transform, "bg/InfoText");
            _timeCountLabel = UIUtil.FindComponent<Text>(this.transform, "bg/InfoText/timeCountLabel");
            _helpBtn = UIUtil.FindComponent<Transform>(this.transform, "bg/helpBtn").gameObject;
            _ourGuildIcon = UIUtil.FindComponent<Image>(this.transform, "bg/counterInfoPart/bg/ourInfoPart/flag/ourGuildIcon");
            _ourGuildName = UIUtil.FindComponent<Text>(this.transform, "bg/counterInfoPart/bg/ourInfoPart/flag/ourGuildName");
            _ourScore = UIUtil.FindComponent<Text>(this.transform, "bg/counterInfoPart/bg/ourInfoPart/ourScore");
            _ourAttackCount = UIUtil.FindComponent<Text>(this.transform, "bg/counterInfoPart/bg/ourInfoPart/ourAttackCount");
            _ourDefenseCount = UIUtil.FindComponent<Text>(this.transform, "bg/counterInfoPart/bg/ourInfoPart/ourDefenseCount");
            _enemyGuildIcon = UIUtil.FindComponent<Image>(this.transform, "bg/counterInfoPart/bg/enemyInfoPart/flag/enemyGuildIcon");
            _enemyGuildName = UIUtil.FindComponent<Text>(this.transform, "bg/counterInfoPart/bg/enemyInfoPart/flag/enemyGuildName");
            _enemyScore = UIUtil.FindComponent<Text>(this.transform, "bg/counterInfoPart/bg/enemyInfoPart/enemyScore");
            _enemyAttackCount = UIUtil.FindComponent<Text>(this.transform, "bg/counterInfoPart/bg/enemyInfoPart/enemyAttackCount");
            _enemyDefenseCount = UIUtil.FindComponent<Text>(this.transform, "bg/counterInfoPart/bg/enemyInfoPart/enemyDefenseCount");
            _fightTeamScroll = UIUtil.FindComponent<LoopScrollRect>(this.transform, "bg/scrollBg/fightTeamScroll");
            _instructE = UIUtil.FindComponent<Text>(this.transform, "bg/scrollBg/instructE");
            _instructO = UIUtil.FindComponent<Text>(this.transform, "bg/scrollBg/instructO");
            _ourPageButton = UIUtil.FindComponent<Transform>(this.transform, "bg/ourPageButton").gameObject;
            _enemyPageButton = UIUtil.FindComponent<Transform>(this.transform, "bg/enemyPageButton").gameObject;
            _backButton = UIUtil.FindComponent<Transform>(this.transform, "buttonBar/backButton").gameObject;
            _coinNumLabel = UIUtil.FindComponent<Text>(this.transform, "buttonBar/guildCoinBar/ticketNumBg/coinNumLabel");
            _rewardButton = UIUtil.FindComponent<Image>(this.transform, "buttonBar/rewardButton");

            attackTimeCountObj = UIUtil.FindComponent<Transform>(this.transform, "bg/enemyPageButton/newTag").gameObject;
            attackTimeLabel = UIUtil.FindComponent<Text>(this.transform, "bg/enemyPageButton/newTag/attackTime");
        }

        protected override void Init()
        {
            base.Init();

            // The help and page buttons use named handlers; the reward and back buttons use inline
            // lambdas.
            UIEventListener.Get(_helpBtn.gameObject).OnClick = On_helpBtn_Click;
            UIEventListener.Get(_ourPageButton.gameObject).OnClick = On_ourPageButton_Click;
            UIEventListener.Get(_enemyPageButton.gameObject).OnClick = On_enemyPageButton_Click;
            UIEventListener.Get(_rewardButton.gameObject).OnClick = (obj, eventData) =>
            {
                // A new data object means the prize popup always opens on the season tab with rank
                // 1 selected, which are that class's defaults.
                GuildBattlePrizePopupData uidata = new GuildBattlePrizePopupData();
                DQWindowManager.Instance.OpenWindow<UIGuildBattlePrizePopup>(uidata);
            };
            UIEventListener.Get(_backButton.gameObject).OnClick = (obj, eventData) =>
            {
                // Back only sends the main page data request and does not close this window here.
                CS2GSHandler.ReqGetGuildBattleMainPageData();
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // Open expects a GuildBattleFightWindowData; for any other type the as-cast gives
            // null, and RefreshUI then dereferences it.
            _uidata = baseData as GuildBattleFightWindowData;
            RefreshUI();
        }

        /// <summary>
        /// Redraws every label from _uidata and then rebuilds the scroll; it runs on open, on each
        /// tab switch and after RallySucceed.
        /// </summary>
        public void RefreshUI()
        {
            _coinNumLabel.text = User.Me.GuildCoin.ToString();

            // While the result is being calculated, the countdown and info text are hidden and the
            // calculating label is shown instead; otherwise it is the reverse.
            if (!_uidata.IsCalculating)
            {
                _timeCountLabel.text = UIUtil.FormatSecDisplay(_uidata.RemainSec);
                _timeCountLabel.gameObject.SetActive(true);
                _infoText.gameObject.SetActive(true);
                _serverCalLabel.gameObject.SetActive(false);
            }
            else
            {
                _timeCountLabel.gameObject.SetActive(false);
                _infoText.gameObject.SetActive(false);
                _serverCalLabel.gameObject.SetActive(true);
            }
            
            _ourGuildName.text = _uidata.OurInfo.Name;
            _enemyGuildName.text = _uidata.EnemyInfo.Name;

            _ourGuildIcon.sprite = UIUtil.GetGuildIconSprite(_uidata.OurInfo.IconID);
            _enemyGuildIcon.sprite = UIUtil.GetGuildIconSprite(_uidata.EnemyInfo.IconID);

            _ourScore.text = _uidata.OurInfo.Score.ToString();
            _enemyScore.text = _uidata.EnemyInfo.Score.ToString();

            // Each count is shown as remaining/max, with attack and defense sharing MaxCount; for
            // example RemainAttack 3 and MaxCount 5 gives "3/5".
            _ourAttackCount.text = string.Format("{0}/{1}", _uidata.OurInfo.RemainAttack, _uidata.OurInfo.MaxCount);
            _ourDefenseCount.text = string.Format("{0}/{1}", _uidata.OurInfo.RemainDefense, _uidata.OurInfo.MaxCount);

            _enemyAttackCount.text = string.Format("{0}/{1}", _uidata.EnemyInfo.RemainAttack, _uidata.EnemyInfo.MaxCount);
            _enemyDefenseCount.text = string.Format("{0}/{1}", _uidata.EnemyInfo.RemainDefense, _uidata.EnemyInfo.MaxCount);

            // Exactly one page button is visible, and it is the one that switches to the other
            // side: on our page the enemy button shows, and on the enemy page our button shows.
            if (_uidata.IsInOurTeamPage)
            {
                _enemyPageButton.gameObject.SetActive(true);
                _ourPageButton.gameObject.SetActive(false);
                _instructO.gameObject.SetActive(true);
                _instructE.gameObject.SetActive(false);

                // The local player is found by comparing each MemberID's string form with
                // User.Me.UserId; for example MemberID 1024 matches UserId "1024".
                if (_uidata.OurTeam.Find(t => (t.MemberID.ToString() == User.Me.UserId)) == null)
                {
                    attackTimeCountObj.SetActive(false);
                }
                else
                {
                    attackTimeCountObj.SetActive(true);
                    // Runs the same search again and shows that member's RemainAttackCount on the
                    // badge.
                    attackTimeLabel.text = _uidata.OurTeam.Find(t => (t.MemberID.ToString() == User.Me.UserId)).RemainAttackCount.ToString();
                }

            }
            else
            {
                _enemyPageButton.gameObject.SetActive(false);
                _ourPageButton.gameObject.SetActive(true);
                _instructO.gameObject.SetActive(false);
                _instructE.gameObject.SetActive(true);
            }

            // The scroll is rebuilt on every refresh, not only when the page changes.
            RefreshScroll();
        }

        /// <summary>
        /// Runs every frame; only the countdown text is touched here, not the rest of the UI.
        /// </summary>
        public override void OnUpdate()
        {
            if (_uidata == null)
                return;

            timeCount += Time.deltaTime;
            // At most one second is consumed per frame, and any excess is dropped when timeCount
            // is reset; for example a 1.3 s frame lowers RemainSec by 1 and discards the 0.3 s.
            if (timeCount >= 1)
            {
                // RemainSec keeps falling during the calculating phase as well, although the label
                // is hidden then.
                _uidata.RemainSec--;
                _timeCountLabel.text = UIUtil.FormatSecDisplay(_uidata.RemainSec);
                timeCount = 0;

                // The window closes only outside the calculating phase; while calculating,
                // RemainSec can go below zero without closing.
                if (_uidata.RemainSec <= 0 && (!_uidata.IsCalculating))
                {
                    DQWindowManager.Instance.CloseWindow<UIGuildBattleFightWindow>();
                    CS2GSHandler.ReqGetGuildBattleMainPageData();
                }
            }
        }

        /// <summary>
        /// Clears the scroll cells and the shared LoopList, then refills it with one entry per
        /// member of the active team, ordered by ComparerByID.
        /// </summary>
        public void RefreshScroll()
        {
            _fightTeamScroll.ClearCells();
            _uidata.LoopList.Clear();
            // True only when the local player is on our team and still has attacks left; the same
            // flag is passed to every line, including enemy lines.
            bool isPlayerIn = (_uidata.OurTeam.Find(t => (t.MemberID.ToString() == User.Me.UserId)) != null && _uidata.OurTeam.Find(t => (t.MemberID.ToString() == User.Me.UserId)).RemainAttackCount > 0);

            if (_uidata.IsInOurTeamPage)
            {
                // temp is the same list object, so the Sort reorders _uidata.OurTeam in place.
                List<GuildBattleFighterStatusLineData> temp = _uidata.OurTeam;
                temp.Sort(new GuildBattleFighterStatusLineData.ComparerByID());
                foreach (GuildBattleFighterStatusLineData t in temp)
                {
                    // The second argument is true for our side's lines and false for the enemy's.
                    _uidata.LoopList.Add(new GuildBattleFighterStatusLineDataLoopData(t, true, isPlayerIn));
                }
            }
            else
            {
                List<GuildBattleFighterStatusLineData> temp = _uidata.EnemyTeam;
                temp.Sort(new GuildBattleFighterStatusLineData.ComparerByID());
                foreach (GuildBattleFighterStatusLineData t in temp)
                {
                    _uidata.LoopList.Add(new GuildBattleFighterStatusLineDataLoopData(t, false, isPlayerIn));
                }
            }

            // The scroll receives an array copy of LoopList, gets its cell handler, and refills
            // from index 0 so the view starts at the top.
            _fightTeamScroll.PrepareData(_uidata.LoopList.ToArray());
            _fightTeamScroll.SetDataHandler(DataHandler);
            _fightTeamScroll.RefillCells(0);
            // This scroll is always vertically scrollable, whereas the prize popup enables
            // scrolling only above four lines.
            _fightTeamScroll.vertical = true;
        }

        /// <summary>
        /// Per-cell callback: one shared GuildBattleMemberStatusLineUI instance is first pointed at
        /// the cell's transform, then given the data array and index for its buttons, then filled
        /// with that cell's entry.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            GuildBattleMemberStatusLineUI.Instance.ReloadContent(trans);
            GuildBattleMemberStatusLineUI.Instance.InitButtonEvents(data, index);
            GuildBattleMemberStatusLineUI.Instance.Refresh(data[index]);
        }

        /// <summary>
        /// These subscriptions must stay paired with RemoveEventListener, which removes the same
        /// handler from the same channel.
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

        private void On_helpBtn_Click(GameObject obj, PointerEventData eventData)
        {
            // Help opens a message box whose text is looked up from a localization key.
            MessageBoxPopupData uidata = new MessageBoxPopupData();
            uidata.MessageType = MessageBoxType.白框提示板适配高度;
            uidata.Content = LocalizationHelper.FormatString("Local_CS_JG_126");
            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(uidata);
        }

        private void On_ourPageButton_Click(GameObject obj, PointerEventData eventData)
        {
            // Only the flag changes; RefreshUI then redraws the labels, page buttons and scroll
            // for the chosen side.
            _uidata.IsInOurTeamPage = true;
            RefreshUI();
        }
        private void On_enemyPageButton_Click(GameObject obj, PointerEventData eventData)
        {
            _uidata.IsInOurTeamPage = false;
            RefreshUI();
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                // Updates just the coin label without a full redraw.
                case Logic2UIMessageID.UpdateGuildCoinCount:
                    _coinNumLabel.text = User.Me.GuildCoin.ToString();
                    break;

                case Logic2UIMessageID.RallySucceed:
                    // Replaces the window's data with the object the blackboard returns for this
                    // key, then redraws everything from it.
                    _uidata = GS2CSHandler.BlackBoard.GetInfo<GuildBattleFightWindowData>("GetGuildBattleFinghtWindowData", null);
                    RefreshUI();
                    break;
            }
        }
    }
    /// <summary>
    /// Fills a lost-battle result panel, with our user on the left and the enemy on the right, plus
    /// the reward items.
    /// </summary>
    public class UIGuildBattleLosePopup : DecorateMono
    {
        private Text _userNameLeft;
        private Image _userIconLeft;
        private Image frameLeft;
        private Text _userPointLeft;

        private Text _userNameRight;
        private Image _userIconRight;
        private Image frameRight;

        private Transform rewardParent;

        /// <summary>
        /// Guards LoadContent so the nodes are bound only on the first fill.
        /// </summary>
        private bool _isInit;
        private UIGuildBattleResultPopupData _resultData;

        private void Init()
        {
            LoadContent();

            _isInit = true;
        }

        private void LoadContent()
        {
            _userNameLeft = UIUtil.FindComponent<Text>(transform, "mainPart/userLeft/userName");
            _userIconLeft = UIUtil.FindComponent<Image>(transform, "mainPart/userLeft/userIcon/mask/icon");
            frameLeft = UIUtil.FindComponent<Image>(transform, "mainPart/userLeft/userIcon/frame");
            _userPointLeft = UIUtil.FindComponent<Text>(transform, "mainPart/userLeft/userPointLabel/pointvalue");

            rewardParent = UIUtil.FindComponent<Transform>(transform, "mainPart/rewardParent");

            _userNameRight = UIUtil.FindComponent<Text>(transform, "mainPart/userRight/userName");
            _userIconRight = UIUtil.FindComponent<Image>(transform, "mainPart/userRight/userIcon/mask/icon");
            frameRight = UIUtil.FindComponent<Image>(transform, "mainPart/userRight/userIcon/frame");
        }

        /// <summary>
        /// Binds nodes on first use, then overwrites every field from data each time it is called.
        /// </summary>
        public void RefreshLosepopupUI(UIGuildBattleResultPopupData data)
        {
            if (!_isInit)
            {
                Init();
            }
            _resultData = data;

            _userNameLeft.text = _resultData.myGuild.userName;
            _userIconLeft.sprite = UIUtil.GetHeadIconSprite(_resultData.myGuild.pdData.HeadIconId);
            frameLeft.sprite = UIUtil.GetHeroHeadFrameSprite(_resultData.myGuild.pdData.HeadFrameId);
            // The left user's points are always shown as "+0", whatever the data holds.
            _userPointLeft.text = "+0";

            _userNameRight.text = _resultData.enemyGuild.userName;
            // For HeadIconId 1, the enemy icon becomes the "h_empty" sprite and the right frame
            // keeps whatever sprite it already had; any other id sets both icon and frame from the
            // data.
            if (_resultData.enemyGuild.pdData.HeadIconId == 1)
            {
                _userIconRight.sprite = UISpriteManager.Instance.GetSprite("HeroHeadIcon", "h_empty");
            }
            else
            {
                _userIconRight.sprite = UIUtil.GetHeadIconSprite(_resultData.enemyGuild.pdData.HeadIconId);
                frameRight.sprite = UIUtil.GetHeroHeadFrameSprite(_resultData.enemyGuild.pdData.HeadFrameId);
            }

            List<CommonReward> rewards = new List<CommonReward>();

            // More than four rewards are cut to the first four; for example six rewards show
            // indices 0–3. Four or fewer reuse the result's own list.
            if (_resultData.rewardList.Count > 4)
            {
                rewards.Add(_resultData.rewardList[0]);
                rewards.Add(_resultData.rewardList[1]);
                rewards.Add(_resultData.rewardList[2]);
                rewards.Add(_resultData.rewardList[3]);
            }
            else
            {
                rewards = _resultData.rewardList;
            }
            
            // Reward items from a previous fill are handed back to ObjectManager before new ones
            // are created.
            for (int i = 0; i < rewardParent.childCount; i++)
            {
                ObjectManager.Instance.ReleaseObject(rewardParent.GetChild(i).gameObject);
            }
            for (int i = 0; i < rewards.Count; i++)
            {
                // Each reward gets a fresh item from the shared reward item prefab under
                // rewardParent.
                GameObject tempObj = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", rewardParent, 300f);
                CommonRewardItemUI rewardItemUI = new CommonRewardItemUI();
                rewardItemUI.SetTransform(tempObj);
                rewardItemUI.RefreshUI(rewards[i]);
                // Unit scale and zero local position are set after parenting, so each item sits at
                // its parent's origin.
                rewardItemUI.transform.localScale = new Vector3(1, 1, 1);
                rewardItemUI.transform.localPosition = new Vector3(0, 0, 0);
            }
        }  
    }
}
