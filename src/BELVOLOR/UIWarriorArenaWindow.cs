/*
 * Runs the warrior arena screen. The window takes the state object passed to Open, shows either
 * the join prompt or the hero-selection or ready content for the current stage, and writes server
 * replies from the "Logic2UI" channel back into that same object. The two content panels get the
 * same object through SetRefWindowData, so whatever status and hero lists are stored here is what
 * they draw on their next RefreshUI. The small helper components find their child objects lazily
 * on their first RefreshUI, guarded by an init flag. Hero icons send UI2UI messages 80 and 81 on
 * press and release, and the window turns these into showing and hiding the hero detail tip.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("WarriorArenaWindow/WarriorArenaWindow", UIWindowType.Normal, UILayer.Default, true)]
    public class UIWarriorArenaWindow : UIBaseWindow
    {
        /*UI组件*/
        private Text _statusLabel; //状态

        private GameObject _detailTipBtn; //玩法介绍按钮
        private GameObject _returnBtn;
        private GameObject _rankListBtn; //排行榜按钮
        private Text _itemLeftLabel; //免费增加次数

        private UIWarriorSelectHeroContent _selectedHeroContent;
        private UIWarriorReadyContent _readyContent; //准备阶段内容
        private UIWarriorRewardPanel _rewardPanel; //战斗结束后奖励结算页面

        private GameObject _unjoinPanel; //未参赛界面
        private GameObject _joinPanel; //参赛界面
        private UIWarriorJoinTip _joinTip; //参赛提示
        private UIWarriorHeroDetailTip _heroDetailTip; //英雄详情tip
        /*变量*/
        private UIWarriorArenaData _winData;
        /// <summary>
        /// Set to true in Open and cleared after the first UnJoined render, so the join tip resets
        /// its quick-battle toggle only the first time it is shown after an Open. OpenRefresh
        /// leaves this flag alone.
        /// </summary>
        private bool _isFirstOpen;

        protected override void Init()
        {
            base.Init();
            // These handlers use _detailTipBtn, _returnBtn and _rankListBtn, so LoadContent must
            // have assigned them before this point.
            UIEventListener.Get(_detailTipBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                MMLogger.Log("游戏规则页面");
                MessageBoxPopupData messageBoxPopupData = new MessageBoxPopupData();
                messageBoxPopupData.MessageType = MessageBoxType.白框提示板适配高度;
                messageBoxPopupData.Content = LocalizationHelper.FormatString("Local_CS_ZYY_96");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData);
            };
            UIEventListener.Get(_returnBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // Return closes this arena window and then opens the arena entrance window with no
                // data.
                DQWindowManager.Instance.CloseWindow<UIWarriorArenaWindow>();
                DQWindowManager.Instance.OpenWindow<UIArenaEntranceWindow>(null);
            };
            UIEventListener.Get(_rankListBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // This only sends the rank list request. Neither handler in this class reacts to
                // the reply.
                CS2GSHandler.ReqWarriorRankList();
            };
        }
        protected override void LoadContent()
        {
            // Every lookup uses a fixed path under the window transform, so renaming or moving a
            // child in the prefab breaks the matching field. Scripted panels are obtained through
            // SetComponent and plain objects through FindComponent.
            _statusLabel = UIUtil.FindComponent<Text>(transform, "content/joinPanel/arenaStatus/Text");
            _detailTipBtn = UIUtil.FindComponent<Transform>(transform, "content/joinPanel/tip").gameObject;
            _returnBtn = UIUtil.FindComponent<Transform>(transform, "bottom/returnButton").gameObject;
            _rankListBtn = UIUtil.FindComponent<Transform>(transform, "bottom/rankListButton").gameObject;
            _itemLeftLabel = UIUtil.FindComponent<Text>(transform, "bottom/ticketShow/ticketNum/value");
            _selectedHeroContent =
                UIUtil.SetComponent<UIWarriorSelectHeroContent>(transform, "content/joinPanel/selectedHeroContent");
            _readyContent = UIUtil.SetComponent<UIWarriorReadyContent>(transform, "content/joinPanel/readyContent");
            _joinPanel = UIUtil.FindComponent<Transform>(transform, "content/joinPanel").gameObject;
            _unjoinPanel = UIUtil.FindComponent<Transform>(transform, "content/unjoinPanel").gameObject;
            _joinTip = UIUtil.SetComponent<UIWarriorJoinTip>(transform, "tips/joinWarriorTip");
            _heroDetailTip = UIUtil.SetComponent<UIWarriorHeroDetailTip>(transform, "tips/heroDetailTip");
            _rewardPanel = UIUtil.SetComponent<UIWarriorRewardPanel>(transform, "rewardPanel");

        }
        private void RefreshUI()
        {
            // Every panel and tip is hidden first, including the reward panel, and then only what
            // the current status needs is switched back on. A leftover view from an earlier stage
            // therefore cannot stay visible. A status that matches no case below leaves both
            // panels hidden.
            _rewardPanel.gameObject.SetActive(false);
            _joinTip.gameObject.SetActive(false);
            _heroDetailTip.gameObject.SetActive(false);
            _readyContent.gameObject.SetActive(false);
            _selectedHeroContent.gameObject.SetActive(false);
            // The ticket count is read from the current user, not from _winData.
            _itemLeftLabel.text = User.Me.WarriorStone.ToString();
            _unjoinPanel.SetActive(false);
            _joinPanel.SetActive(false);
            switch (_winData.WarriorStatus)
            {
                case WarriorStatus.UnJoined:
                    MMLogger.Log("还未参加" + _winData.WarriorStatus);
                    _joinTip.gameObject.SetActive(true);
                    // The flag is passed before it is cleared. Later UnJoined refreshes during the
                    // same opening keep whatever quick-battle choice the player made.
                    _joinTip.RefreshUI(_winData.JoinCost, _isFirstOpen); //进入页面时，显示是否是第一次进入页面
                    _isFirstOpen = false;
                    _unjoinPanel.SetActive(true);
                    _statusLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_97");
                    break;
                // Both selection stages share the hero-selection content and the same status text
                // as the unjoined stage.
                case WarriorStatus.SelectHero:
                case WarriorStatus.SelectSuit:
                    MMLogger.Log("选择英雄阶段");
                    _statusLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_97");
                    _joinPanel.SetActive(true);
                    _selectedHeroContent.gameObject.SetActive(true);
                    _selectedHeroContent.RefreshUI();
                    break;

                // Matching, Ready and GetReward all show the ready content with the second status
                // text.
                case WarriorStatus.Matching:
                case WarriorStatus.Ready:
                case WarriorStatus.GetReward: //奖励阶段禁止移除英雄和添加英雄
                    MMLogger.Log("已经选择完英雄，可以匹配战斗");
                    _statusLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_98");
                    _joinPanel.SetActive(true);
                    _readyContent.gameObject.SetActive(true);
                    _readyContent.RefreshUI();
                    break;
            }

        }

        
        protected override void InitEventListener()
        {
            // Each listener added here has a matching removal in RemoveEventListener. Both lists
            // must be kept in step so that a closed window no longer receives messages.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }
        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        //接收协议消息
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            // Each case reads its values from GS2CSHandler.BlackBoard by key, so those keys must
            // already be written when the message id arrives.
            switch (e.MsgId)
            {
                // After joining, panels are switched directly instead of through RefreshUI. For
                // that reason the join tip is hidden explicitly and the ticket label is read
                // again.
                case 191://勇士赛参赛并选择英雄
                    _joinTip.gameObject.SetActive(false);
                    _winData.WarriorStatus = (WarriorStatus)GS2CSHandler.BlackBoard.GetInt("WarriorStatus");
                    _winData.OptionHeroList = GS2CSHandler.BlackBoard.GetInfo<List<ArenaActorInfo>>("WarriorOptionHeroes");
                    _unjoinPanel.SetActive(false);
                    _joinPanel.SetActive(true);
                    _selectedHeroContent.gameObject.SetActive(true);
                    _selectedHeroContent.RefreshUI();
                    _itemLeftLabel.text = User.Me.WarriorStone.ToString();
                    break;
                case 192://选择英雄后的下一步（进入套装阶段）
                    // For the suit step, the temporary hero and suit ids are stored before
                    // RefreshUI, because the selection content reads them from _winData.
                    _winData.WarriorStatus = (WarriorStatus)GS2CSHandler.BlackBoard.GetInt("WarriorStatus");
                    _winData.TempSelectedHero = GS2CSHandler.BlackBoard.GetInfo<ArenaActorInfo>("WarriorTempSelectHero");
                    _winData.SuitIdList = GS2CSHandler.BlackBoard.GetInfo<List<int>>("WarriorSuitList");
                    RefreshUI();
                    break;
                case 193://确定英雄和套装
                    ArenaActorInfo newAddHero =
                        GS2CSHandler.BlackBoard.GetInfo<ArenaActorInfo>("WarriorNewAddUserHero");
                    _winData.WarriorStatus = (WarriorStatus)GS2CSHandler.BlackBoard.GetInt("WarriorStatus");
                    _winData.OptionHeroList =
                        GS2CSHandler.BlackBoard.GetInfo<List<ArenaActorInfo>>("WarriorOptionHeroes");
                    // The confirmed hero is appended to UserSelectedHeroList without checking for
                    // an existing entry, so each 193 message adds one hero.
                    _winData.UserSelectedHeroList.Add(newAddHero);
                    RefreshUI();
                    break;
                case 195://匹配后对方玩家信息
                    // Once an opponent is found, only the ready content is redrawn. The status
                    // label keeps its previous text.
                    _winData.WarriorStatus =
                        (WarriorStatus)GS2CSHandler.BlackBoard.GetInt("WarriorStatus");
                    _winData.EnemyHeroList =
                        GS2CSHandler.BlackBoard.GetInfo<List<ArenaActorInfo>>("WarriorEnemyData");
                    _winData.EnemyUserName =
                        GS2CSHandler.BlackBoard.GetInfo<string>("WarriorEnemyName");
                    _readyContent.RefreshUI();
                    break;
                case 198://同步战斗布局
                    // A layout sync redraws only my in-team heroes and changes no stored state.
                    _readyContent.RefreshMyInTeamHeroes();
                    break;
                case 196://战斗胜利/失败
                    // From my selected heroes, this keeps those in the WARRIOR team and copies all
                    // enemy heroes. Both are written back to the blackboard as arrays under new
                    // keys. This window draws nothing for this message.
                    var myWinHeroes = _winData.UserSelectedHeroList.FindAllInternal(h => h.CheckIsInTeam(TeamPosType.WARRIOR));
                    var oppoHeroes = _winData.EnemyHeroList.ToArray();
                    GS2CSHandler.BlackBoard.WriteInfo("WarriorArenaMyHeroes", myWinHeroes.ToArray());
                    GS2CSHandler.BlackBoard.WriteInfo("WarriorArenaOppoHeroes", oppoHeroes);
                    break;
                case 199://战斗结算
                    var warriorRewards =
                        GS2CSHandler.BlackBoard.GetInfo<List<CommonReward>>("WarriorEndReward");
                    _rewardPanel.gameObject.SetActive(true);
                    _rewardPanel.ShowReward(warriorRewards, _winData.WinTimes);
                    HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.开启勇士赛宝箱);
                    _winData.WarriorStatus = (WarriorStatus)GS2CSHandler.BlackBoard.GetInt("WarriorStatus");
                    _winData.JoinCost = GS2CSHandler.BlackBoard.GetInt("WarriorJoinCost");
                    // Clearing the hero lists and zeroing the counters prepares _winData for the
                    // next run. RefreshUI is not called here, so the reward panel stays open until
                    // something else refreshes the window.
                    _winData.UserSelectedHeroList.Clear();
                    _winData.EnemyHeroList.Clear();
                    _winData.WinTimes = 0;
                    _winData.LoseTimes = 0;
                    break;
                case 200:
                    List<CommonReward> FastBattleReward =
                       GS2CSHandler.BlackBoard.GetInfo<List<CommonReward>>("WarriorFastBattleReward");
                    // The quick-battle win count comes from the blackboard, not from _winData, and
                    // this case updates nothing in _winData.
                    int newWinTimes = GS2CSHandler.BlackBoard.GetInt("WarriorWinTimes");
                    _rewardPanel.gameObject.SetActive(true);
                    _rewardPanel.ShowReward(FastBattleReward, newWinTimes);
                    HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.开启勇士赛宝箱);
                    break;
            }

        }
        //接收UI消息
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case 80://显示勇士tips提示
                    _heroDetailTip.gameObject.SetActive(true);
                    // Message 80 is expected to carry a WarriorHeroTipEventArgs, which
                    // UIWarriorHeroItem sends on icon press. The tip is shown before it is filled.
                    WarriorHeroTipEventArgs warriorHeroTipEventArgs = e as WarriorHeroTipEventArgs;
                    _heroDetailTip.RefreshUI(warriorHeroTipEventArgs.heroItemData);
                    break;
                case 81://隐藏勇士tips提示
                    _heroDetailTip.gameObject.SetActive(false);
                    break;
                // Other panels can send 82 to ask for a full redraw from _winData.
                case 82://刷新UI
                    RefreshUI();
                    break;
            }
        }
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The data must be stored and shared with both content panels before RefreshUI,
            // because RefreshUI switches on _winData.WarriorStatus.
            _winData = baseData as UIWarriorArenaData;
            _selectedHeroContent.SetRefWindowData(_winData);
            _readyContent.SetRefWindowData(_winData);
            _isFirstOpen = true;
            RefreshUI();
            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.勇士赛页面开启);
            // The music started here is stopped with the same id in Close.
            HUSingleton<AudioManager>.Instance.PlayBGM(1105);
        }
        public override void Close()
        {
            base.Close();
            HUSingleton<AudioManager>.Instance.StopBGM(1105);
        }
        public override void OpenRefresh(UIBaseData baseData)
        {
            // This does the same as Open, but without the base call, the sounds and resetting
            // _isFirstOpen, so reopening keeps the join tip's quick-battle choice.
            _winData = baseData as UIWarriorArenaData;
            _selectedHeroContent.SetRefWindowData(_winData);
            _readyContent.SetRefWindowData(_winData);
            RefreshUI();
        }
    }
    /// <summary>
    /// Carries the pressed hero on the "UI2UI" channel with the caller's message id, 80 or 81 in
    /// this file.
    /// </summary>
    public class WarriorHeroTipEventArgs : MMMessageEventArgs
    {
        public ArenaActorInfo heroItemData;
        public WarriorHeroTipEventArgs(int msgId, ArenaActorInfo heroItem) : base(msgId, "UI2UI")
        {
            heroItemData = heroItem;
        }
    }
    /// <summary>
    /// One attribute row with an icon and a number. Its children are found on the first RefreshUI
    /// call.
    /// </summary>
    public class UIWarriorHeroAttriItem : DecorateMono
    {
        private Image _attriIcon;
        private Text _attriValue;
        private bool _isInit;
        private void Init()
        {
            LoadContent();
            _isInit = true;
        }
        private void LoadContent()
        {
            _attriIcon = UIUtil.FindComponent<Image>(transform, "icon");
            _attriValue = UIUtil.FindComponent<Text>(transform, "attriValue");
        }
        public void RefreshUI(AttriType type, int value)
        {
            if (_isInit == false)
            {
                Init();
            }
            // The icon sprite for the attribute type is chosen by UIUtil, and the value is shown
            // as a plain integer.
            _attriIcon.sprite = UIUtil.GeAttriShowSprite(type);
            _attriValue.text = value.ToString();
        }
    }

    /// <summary>
    /// Tip showing a hero's card, four attribute rows and its suit, filled from one ArenaActorInfo.
    /// </summary>
    public class UIWarriorHeroDetailTip : DecorateMono
    {
        private UIWarriorHeroItem _heroItem; //英雄详情
        private Transform _attriListObj;  //属性容器
        private UIWarriorHeroAttriItem[] _attriList;  //属性列表
        private UIWarriorSuitItem _suitItem;   //套装详情
        private bool _isInit = false;
        private void Init()
        {

            LoadContent();
            // Attribute rows are collected from the children of attriList. SetAttrisUI indexes
            // rows 0 to 3, so the container needs at least four.
            _attriList = UIUtil.SetComponentsInChildren<UIWarriorHeroAttriItem>(_attriListObj);
            _isInit = true;
        }
        private void LoadContent()
        {
            _heroItem = UIUtil.SetComponent<UIWarriorHeroItem>(transform, "heroItem");
            _attriListObj = UIUtil.FindComponent<Transform>(transform, "attriList");
            _suitItem = UIUtil.SetComponent<UIWarriorSuitItem>(transform, "suitItem");
        }
        public void RefreshUI(ArenaActorInfo heroInfo)
        {
            if (_isInit == false)
            {
                Init();
            }
            // The card, attributes and suit are all drawn from the same hero info. The suit is
            // looked up by heroInfo.SuitId.
            _heroItem.RefreshUI(heroInfo);
            SetAttrisUI(heroInfo);
            _suitItem.RefreshUI(heroInfo.SuitId);
        }

        /// <summary>
        /// Row 0 is HP, row 1 is the attack that matches the hero's attack type, and rows 2 and 3
        /// are armour and magic resist. If the attack type is neither Phy nor Mag, row 1 is not
        /// written and keeps what it showed for the previous hero.
        /// </summary>
        private void SetAttrisUI(ArenaActorInfo heroInfo)
        {
            var heroAttri = heroInfo.ActorAttriInfo;
            _attriList[0].RefreshUI(AttriType.血量, heroAttri.SysMaxHP);
            if (heroInfo.HeroTemplate.AttackType == AtkType.Phy)
            {
                _attriList[1].RefreshUI(AttriType.物理攻击, heroAttri.SysPhyAttack);
            }
            else if (heroInfo.HeroTemplate.AttackType == AtkType.Mag)
            {
                _attriList[1].RefreshUI(AttriType.魔法攻击, heroAttri.SysMagicAttack);
            }
            _attriList[2].RefreshUI(AttriType.护甲, heroAttri.SysArmour);
            _attriList[3].RefreshUI(AttriType.魔抗, heroAttri.SysMagicResist);

        }
    }
    /// <summary>
    /// Hero card showing icon, nation, stars, level and rarity frame. Its icon also opens and
    /// closes the detail tip.
    /// </summary>
    public class UIWarriorHeroItem : DecorateMono
    {
        private Image _heroIcon; //头像icon
        private Image _heroCountry; //头像国家
        private Image _star; //星级
        private RectTransform _starRect; //星级图片
        private Text _heroLevel; //英雄等级
        private Image _frame; //头像框
        private bool _isInit;
        private ArenaActorInfo _heroItemData; //该item的数据，包含套装数据
        private void Init()
        {
            LoadContent();
            // Pressing the icon broadcasts 80 with this card's data and releasing broadcasts 81,
            // so the arena window shows the detail tip only while the icon is held.
            UIEventListener.Get(_heroIcon.gameObject).OnDown = delegate (GameObject a, PointerEventData b)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this,
                    (MMMessageEventArgs)new WarriorHeroTipEventArgs(80, _heroItemData));
            };
            UIEventListener.Get(_heroIcon.gameObject).OnUp = delegate (GameObject a, PointerEventData b)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this,
                    (MMMessageEventArgs)new WarriorHeroTipEventArgs(81, _heroItemData));
            };
            _isInit = true;
        }
        private void LoadContent()
        {
            _heroIcon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            _heroCountry = UIUtil.FindComponent<Image>(transform, "nationIcon");
            _star = UIUtil.FindComponent<Image>(transform, "stars");
            _starRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            _heroLevel = UIUtil.FindComponent<Text>(transform, "lvlBg/lvlText");
            _frame = UIUtil.FindComponent<Image>(transform, "frame");
        }
        /// <summary>
        /// The second parameter is not read.
        /// </summary>
        public void RefreshUI(ArenaActorInfo data, int unused = -1)
        {
            if (_isInit == false)
            {
                Init();
            }
            _heroItemData = data; //获取数据
            //设置是否可点击退出套装细节
            if (_heroItemData.ArenaOptionData.SuitSkill != null)
            {
                // The icon takes presses only when the hero has a suit skill. Without one, presses
                // never reach it and no detail tip appears.
                _heroIcon.raycastTarget = true;
            }
            else
            {
                _heroIcon.raycastTarget = false;
            }
            var template = _heroItemData.HeroTemplate; //英雄临时数据
            _heroIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(template.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(template.Rarity);
            _heroCountry.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero",
                UIUtil.GetColoredNationIconSpriteNameByHeroNation(template.CountryType));
            //星级
            _star.sprite = template.StarImage;
            //刷新宽度
            _starRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, template.StarImageWidth);
            // The level comes from OptionData, while icon, frame, nation and stars come from the
            // template.
            _heroLevel.text = _heroItemData.OptionData.Level.ToString();
        }
        public ArenaActorInfo GetArenaActor()
        {
            // Returns the data from the last RefreshUI call, or null if it has never been called.
            return _heroItemData;
        }
    }

    /// <summary>
    /// Join dialog with cost, join button and a quick-battle toggle. The toggle decides which
    /// request the join button sends.
    /// </summary>
    public class UIWarriorJoinTip : DecorateMono
    {
        private GameObject _closeBtn; //退出勇士赛页面按钮
        private Text _costValue; //花费
        private GameObject _joinBtn; //参加按钮
        //一键战斗
        private GameObject _fastBattleObj;
        private GameObject _fastBattleBtn;
        private GameObject _fastBattleMark;
        private GameObject _fastBattleTipBtn;
        private bool _isInit;
        /// <summary>
        /// Chooses between ReqWarriorFastBattle and ReqJoinWarriorBattle on join. It is reset only
        /// when RefreshUI receives isFirstOpen as true.
        /// </summary>
        private bool _isFastBattle;
        private void init()
        {
            LoadContent();
            UIEventListener.Get(_closeBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                MMLogger.Log("退出页面");
                // The close button opens the castle window and does not itself close the arena
                // window.
                DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
            };
            UIEventListener.Get(_joinBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                MMLogger.Log("点击参加");
                if (_isFastBattle)
                {
                    CS2GSHandler.ReqWarriorFastBattle();

                }
                else
                {
                    CS2GSHandler.ReqJoinWarriorBattle();
                }
            };
            UIEventListener.Get(_fastBattleBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // The toggle may flip when the current stage has reached the unlock level or the
                // user has the privilege. With an unlock level of 30 and a current stage of 25 and
                // no privilege, 30 > 25 is true, so a message naming stage 30 appears. At stage
                // 30, 30 > 30 is false, so the toggle flips.
                bool fastWarriorRushUnAtStage = GameConfig.SpeModuleUnlockConfigs.WarriorRushOpenLevel >
                                                 User.Me.CurStageId;
                bool hasFastWarriorRushPivilege = User.Me.HasPbExtraPrivilege(PbExtraBonusType.一键勇士赛解锁);

                if (!fastWarriorRushUnAtStage || hasFastWarriorRushPivilege)
                {
                    _isFastBattle = !_isFastBattle;
                    _fastBattleMark.SetActive(_isFastBattle);
                }
                else
                {
                    StageInfo template =
                        HUSingleton<StageManager>.Instance.GetStageInfoById(GameConfig.SpeModuleUnlockConfigs
                            .WarriorRushOpenLevel);
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_191", template.LocalName));
                }
            };

            UIEventListener.Get(_fastBattleTipBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                MessageBoxPopupData messageBoxPopupData = new MessageBoxPopupData();
                messageBoxPopupData.MessageType = MessageBoxType.白框提示板适配高度;
                messageBoxPopupData.Content = LocalizationHelper.FormatString("Local_CS_ZYY_194");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData);
            };

            _isInit = true;
        }
        private void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _costValue = UIUtil.FindComponent<Text>(transform, "bg/confirmButton/changeNameCost/value");
            _joinBtn = UIUtil.FindComponent<Transform>(transform, "bg/confirmButton").gameObject;
            //一键战斗
            _fastBattleObj = UIUtil.FindComponent<Transform>(transform, "bg/content/fastFight").gameObject;
            // This is the same fastFight object as _fastBattleObj. The whole row acts as the
            // toggle button and is also what the version config shows or hides.
            _fastBattleBtn = UIUtil.FindComponent<Transform>(transform, "bg/content/fastFight").gameObject;
            _fastBattleMark = UIUtil.FindComponent<Transform>(transform, "bg/content/fastFight/checkmark").gameObject;
            _fastBattleTipBtn = UIUtil.FindComponent<Transform>(transform, "bg/content/fastFight/tipBtn").gameObject;

        }
        public void RefreshUI(int costNum, bool isFirstOpen)
        {
            if (_isInit == false)
            {
                init();
            }
            // Only a first opening clears the quick-battle choice. Later refreshes keep it.
            if (isFirstOpen)
            {
                _isFastBattle = false;
            }

            _costValue.text = costNum.ToString();
            // The quick-battle row's visibility is read from the version config on every refresh.
            _fastBattleObj.SetActive(GameConfig.VersionConfig.Enable_FastWarriorFight);
            _fastBattleMark.SetActive(_isFastBattle);
        }
    }
    /// <summary>
    /// Box item that only shows or hides its check mark.
    /// </summary>
    public class UIWarriorLoseBoxItem : DecorateMono
    {
        private GameObject _checkIcon;
        private bool _isInit;
        private void Init()
        {
            LoadContent();
            _isInit = true;
        }
        private void LoadContent()
        {
            // The "check" child is looked up as an Image, so it needs an Image component.
            _checkIcon = UIUtil.FindComponent<Image>(transform, "check").gameObject;
        }
        public void RefreshUI(bool isShow)
        {
            if (_isInit == false)
            {
                Init();
            }
            // The check mark is visible exactly when isShow is true.
            if (isShow)
            {
                _checkIcon.SetActive(true);
            }
            else
            {
                _checkIcon.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Slot that either shows a hero card or stays empty.
    /// </summary>
    public class UIWarriorPositionHeroItem : DecorateMono
    {
        private UIWarriorHeroItem _heroItem; //英雄详情
        private bool _isInit;
        private void Init()
        {
            LoadContent();
            _isInit = true;
        }
        private void LoadContent()
        {
            _heroItem = UIUtil.SetComponent<UIWarriorHeroItem>(transform, "heroItem");
        }
        /// <summary>
        /// When isShow is true, callers must pass a hero, because the hero card reads its fields.
        /// When isShow is false, heroInfo is ignored.
        /// </summary>
        public void RefreshUI(bool isShow, ArenaActorInfo heroInfo = null)
        {
            if (_isInit == false)
            {
                Init();
            }
            // The card is hidden first, so a slot that is now empty does not keep showing a
            // previous hero.
            _heroItem.gameObject.SetActive(false);
            if (isShow)
            {
                _heroItem.gameObject.SetActive(true);
                _heroItem.RefreshUI(heroInfo);
            }
        }

    }
}
