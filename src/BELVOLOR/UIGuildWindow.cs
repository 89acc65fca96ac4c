/*
 * Main guild window. When opened with a GuildWindowData, it fills the guild info bar from that
 * data, plays its open tween and a sound, and wires buttons that either send server requests or
 * switch windows. That data object is the window's shared state. The guild-info button writes it
 * to the blackboard, and replies on the Logic2UI channel change it in place and redraw through
 * RefreshWindowUI. RegisterButtonEvents relies on the widgets found in LoadContent, and listeners
 * for both channels are added and removed in matching pairs.
 */
using DG.Tweening;
using MMLib.UI;
using MMLib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("GuildWindow/GuildWindow", UIWindowType.Normal, 0, false)]
    public class UIGuildWindow : UIBaseWindow
    {
        /// <summary>
        /// Most widgets are looked up under content/bg. The back, shop and info buttons are looked
        /// up under content/buttonBar from the window root. Every path has to match the prefab
        /// hierarchy.
        /// </summary>
        protected override void LoadContent()
        {
            Transform bg = UIUtil.FindComponent<Transform>(this.transform, "content/bg");
            this._signButton = UIUtil.FindComponent<Button>(bg.transform, "GuildSimpleInfoBar/bg/signUpButton");
            this._expBar = UIUtil.FindComponent<Image>(bg.transform, "GuildSimpleInfoBar/bg/expBg/expBar");
            this._expLabel = UIUtil.FindComponent<Text>(bg.transform, "GuildSimpleInfoBar/bg/expBg/expLabel");
            this._helpBtn = UIUtil.FindComponent<Image>(bg.transform, "GuildSimpleInfoBar/bg/helpBtn");
            this._guildContentScroll = UIUtil.FindComponent<Transform>(bg.transform, "guildContentScroll");
            this._goGuildTechButton = UIUtil.FindComponent<Button>(bg.transform, "guildContentScroll/Viewport/Content/guildTechBar/bg/goGuildTechButton");
            this._goGuildBattleButton = UIUtil.FindComponent<Button>(bg.transform, "guildContentScroll/Viewport/Content/guildBattleBar/bg/goGuildBattleButton");
            this._goGuildBossButton = UIUtil.FindComponent<Button>(bg.transform, "guildContentScroll/Viewport/Content/guildBossBar/bg/goGuildBossButton");
            this._backButton = UIUtil.FindComponent<Image>(this.transform, "content/buttonBar/backButton");
            this._guildShopButton = UIUtil.FindComponent<Button>(this.transform, "content/buttonBar/guildShopButton");
            this._guildInfoButton = UIUtil.FindComponent<Button>(this.transform, "content/buttonBar/guildInfoButton");
            this._enterNeedLabel2 = UIUtil.FindComponent<Text>(bg.transform, "GuildSimpleInfoBar/bg/infoPart/static3/needEnterLabel");
            this._guildNameLabel = UIUtil.FindComponent<Text>(bg.transform, "GuildSimpleInfoBar/bg/nameBg/nameLabel");
            this._levelLabel = UIUtil.FindComponent<Text>(bg.transform, "GuildSimpleInfoBar/bg/infoPart/static/levelLabel");
            this._rankLabel = UIUtil.FindComponent<Text>(bg.transform, "GuildSimpleInfoBar/bg/infoPart/static1/rankLabel");
            this._powerLabel = UIUtil.FindComponent<Text>(bg.transform, "GuildSimpleInfoBar/bg/infoPart/static2/powerLabel");
            this._guildIcon = UIUtil.FindComponent<Image>(bg.transform, "GuildSimpleInfoBar/bg/leftPart/guildIcon");
            this._memberCountLabel2 = UIUtil.FindComponent<Text>(bg.transform, "GuildSimpleInfoBar/bg/leftPart/memberBg/memberCountLabel");
            // These three are kept as GameObjects so RefreshWindowUI can toggle them directly with
            // SetActive.
            this._guildBattleFightingSpine = UIUtil.FindComponent<Transform>(bg.transform, "guildContentScroll/Viewport/Content/guildBattleBar/bg/goGuildBattleButton/fightingSpine").gameObject;
            this._guildBossRedDot = UIUtil.FindComponent<Transform>(bg.transform, "guildContentScroll/Viewport/Content/guildBossBar/bg/goGuildBossButton/redDot").gameObject;
            this._guildBattleApplingText = UIUtil.FindComponent<Transform>(bg.transform, "guildContentScroll/Viewport/Content/guildBattleBar/bg/applingText").gameObject;
        }

        
        protected override void Init()
        {
            base.Init();
            this.RegisterButtonEvents();
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleLogic2UIMessage, "Logic2UI");
        }

        private void RegisterButtonEvents()
        {
            // Each handler is assigned with =, which replaces any earlier OnClick on that object.
            UIEventListener.Get(this._helpBtn.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(new MessageBoxPopupData
                {
                    MessageType = MessageBoxType.白框提示板适配高度,
                    Content = LocalizationHelper.FormatString("Local_CS_JG_96", new object[0])
                });
            };
            UIEventListener.Get(this._signButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                CS2GSHandler.ReqGuildSignUp();
            };
            // Back and the guild-leave reply handled below both close this window and reopen the
            // castle window.
            UIEventListener.Get(this._backButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIGuildWindow>();
                DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
            };
            // The tech, battle and boss buttons only send a request. Nothing here opens another
            // window for them.
            UIEventListener.Get(this._goGuildTechButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                CS2GSHandler.ReqGetGuildTechData();
            };
            UIEventListener.Get(this._goGuildBattleButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                CS2GSHandler.ReqGetGuildBattleMainPageData();
            };
            UIEventListener.Get(this._goGuildBossButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                CS2GSHandler.ReqGetGuildBossData();
            };
            UIEventListener.Get(this._guildInfoButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                // The current window data is written to the blackboard under CurGuildWindowData
                // before the detail request is sent.
                GS2CSHandler.BlackBoard.WriteInfo("CurGuildWindowData", this._uidata);
                CS2GSHandler.ReqGetGuildDetailPageData();
            };
            UIEventListener.Get(this._guildShopButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                // Writes the value 5 both as a generic info entry and as an int store source, then
                // asks for store data.
                GS2CSHandler.BlackBoard.WriteInfo("WaitingShopTag", (object)5);
                GS2CSHandler.BlackBoard.WriteInt("StoreSourceID", 5);
                CS2GSHandler.ReqStoreData();
            };
        }

        /// <summary>
        /// Redraws the whole bar from _uidata. Example: 30 current exp with 120 needed shows 30/120
        /// and fills the bar to 0.25.
        /// </summary>
        private void RefreshWindowUI()
        {
            this._guildNameLabel.text = this._uidata.MyGuildData.GuildName;
            this._guildIcon.sprite = UIUtil.GetGuildIconSprite(this._uidata.MyGuildData.GuildIconID);
            this._memberCountLabel2.text = string.Format("{0}/{1}", this._uidata.MyGuildData.GuildCurrentMember, this._uidata.MyGuildData.GuildMaxMember);
            this._expLabel.text = string.Format("{0}/{1}", this._uidata.MyGuildCurrentExp, this._uidata.MyGuildNeedExp);
            this._expBar.fillAmount = (float)this._uidata.MyGuildCurrentExp / (float)this._uidata.MyGuildNeedExp;
            this._levelLabel.text = this._uidata.MyGuildData.GuildLevel.ToString();
            this._guildBossRedDot.SetActive(this._uidata.GuildBossAvailable);
            // An order of -1 shows a localized text in place of a rank number.
            if (this._uidata.MyGuildData.GuildOrder == -1)
            {
                this._rankLabel.text = LocalizationHelper.FormatString("Local_CS_JG_54", new object[0]);
            }
            else
            {
                this._rankLabel.text = this._uidata.MyGuildData.GuildOrder.ToString();
            }
            this._powerLabel.text = this._uidata.MyGuildData.GuildTotalPower.ToString();
            // AcceptAll and RefuseAll each show fixed text. Any other entry type shows text
            // formatted with the required power.
            if (this._uidata.MyGuildData.GuildEnterType == GuildEnterTypeEnum.AcceptAll)
            {
                this._enterNeedLabel2.text = LocalizationHelper.FormatString("Local_CS_JG_93", new object[0]);
            }
            else if (this._uidata.MyGuildData.GuildEnterType == GuildEnterTypeEnum.RefuseAll)
            {
                this._enterNeedLabel2.text = LocalizationHelper.FormatString("Local_CS_JG_94", new object[0]);
            }
            else
            {
                this._enterNeedLabel2.text = LocalizationHelper.FormatString("Local_CS_JG_95", new object[]
                {
                    this._uidata.MyGuildData.GuildNeedPower
                });
            }
            // The sign-up button is visible only while isSignedUp is false. The battle spine and
            // applying text follow their own flags.
            this._signButton.gameObject.SetActive(!this._uidata.isSignedUp);
            this._guildBattleFightingSpine.SetActive(this._uidata.isInGuildBattle);
            this._guildBattleApplingText.SetActive(this._uidata.isGuildBattleApplying);
        }

        /// <summary>
        /// baseData must be a GuildWindowData. Otherwise the as cast yields null and
        /// RefreshWindowUI fails on its first field access.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            this._uidata = (baseData as GuildWindowData);
            this.RefreshWindowUI();
            base.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.公会页面开启);
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            // Only message ids 143 and 144 are handled; any other id is ignored.
            switch (eventArgs.MsgId)
            {
                case 143:
                    // Marks the data as signed up and takes the new exp, level and needed exp from
                    // the blackboard, each defaulting to 0 when absent, before redrawing.
                    this._uidata.isSignedUp = true;
                    this._signButton.gameObject.SetActive(false);
                    this._uidata.MyGuildCurrentExp = GS2CSHandler.BlackBoard.GetInfo<int>("GuildSignExp", 0);
                    this._uidata.MyGuildData.GuildLevel = GS2CSHandler.BlackBoard.GetInfo<int>("GuildSignLevel", 0);
                    this._uidata.MyGuildNeedExp = GS2CSHandler.BlackBoard.GetInfo<int>("GuildSignNeedExp", 0);
                    this.RefreshWindowUI();
                    break;
                case 144:
                    // Leaves for the castle window and sets the player's guild data to null before
                    // showing the short message.
                    DQWindowManager.Instance.CloseWindow<UIGuildWindow>();
                    DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
                    User.Me.MyGuildData = null;
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_104", new object[0]));
                    break;
            }
        }

        private Button _signButton;
        private Image _expBar;
        private Text _expLabel;
        private Image _helpBtn;
        private Transform _guildContentScroll;
        private Button _goGuildTechButton;
        private Button _goGuildBattleButton;
        private Button _goGuildBossButton;
        private Image _backButton;
        private Button _guildShopButton;
        private Button _guildInfoButton;
        private Text _memberCountLabel2;
        private Text _guildNameLabel;
        private Text _levelLabel;
        private Text _rankLabel;
        private Text _powerLabel;
        private Text _enterNeedLabel2;
        private Image _guildIcon;
        private GameObject _guildBattleFightingSpine;
        private GameObject _guildBossRedDot;
        private GameObject _guildBattleApplingText;
        /// <summary>
        /// Shared by RefreshWindowUI and the message handlers, which change its fields in place
        /// rather than replacing it.
        /// </summary>
        private GuildWindowData _uidata;
    }
}
