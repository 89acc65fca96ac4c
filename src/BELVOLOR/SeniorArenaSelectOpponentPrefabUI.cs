/*
 * Two Unity UI components for the senior arena: a card for one opponent that lets the player pick
 * that opponent, and a popup that shows the result of one fight. The card finds its child widgets
 * on its first RefreshUI and stores the shown hero, enemy id and free flag. Its fight button reads
 * those stored values when clicked to check tickets, write the enemy name to the blackboard and
 * send the selection request. The popup's Open stores the result data and fills the win or lose
 * panel. It then hides the controls and reveals them once the first tween animation finishes.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using UnityEngine.EventSystems;
using DG.Tweening;

namespace BELVOLOR
{
        /// <summary>
        /// Opponent card in the selection list. Callers pass each opponent's display data, enemy id
        /// and free flag through RefreshUI, which may run many times on the same card.
        /// </summary>
        public class SeniorArenaSelectOpponentPrefabUI : DecorateMono
        {
                Image headIcon;
                Text nameLabel;
                Text levelLabel;
                Text powerLabel;
                Text scoreLabel;
                Text itemCostLabel;
                Button startFight;
                Image frame;
                /// <summary>
                /// Set by init so that the child lookups and the click handler are wired once,
                /// however many times RefreshUI runs.
                /// </summary>
                bool _isInit = false;
                SeniorArenaHeroShowData _thisHeroData; //因为Refresh的时候不方便拿到，所以存一份
                int _enemyId;//同上
                /// <summary>
                /// When true, the fight button works without tickets and the cost label shows the
                /// localized free text instead of the fixed cost string.
                /// </summary>
                bool _isFree = false;
                /// <summary>
                /// Finds the child widgets, then attaches one click handler. The handler reads the
                /// fields rather than captured values, so a click always acts on whatever the last
                /// RefreshUI stored.
                /// </summary>
                void init()
                {
                        LoadContent();
                        _isInit = true;
                        UIEventListener.Get(startFight.gameObject).OnClick = (o, data) =>
                        {
                                // The ticket check is skipped for a free fight, so a player with
                                // zero tickets can still fight when _isFree is true.
                                if (User.Me.ArenaTicket <= 0 && !_isFree)//如果没门票
                                {
                                        // With no ticket, the handler only raises the text popup
                                        // message and returns, so no request goes to the server.
                                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EnumMessageCenterComm.TextPopup, "TextPopup");
                                        return;
                                }
                                // The name is stored under this blackboard key before the request
                                // is sent, so it is already present by the time any reply is
                                // handled.
                                GS2CSHandler.BlackBoard.WriteInfo("SeniorArenaEnemyName", _thisHeroData.Name);
                                CS2GSHandler.ReqSelectSeniorArenaEnemy(_enemyId);
                        };
                }
                /// <summary>
                /// Paths are relative to this card's transform, so the prefab's child hierarchy
                /// must keep these names; the cost label sits inside the fight button.
                /// </summary>
                void LoadContent()
                {
                        headIcon = UIUtil.FindComponent<Image>(transform, "frame/iconMask/headIcon");
                        frame = UIUtil.FindComponent<Image>(transform, "frame/frame");
                        nameLabel = UIUtil.FindComponent<Text>(transform, "nameLabel");
                        levelLabel = UIUtil.FindComponent<Text>(transform, "levelLabel");
                        powerLabel = UIUtil.FindComponent<Text>(transform, "powerLabel");
                        scoreLabel = UIUtil.FindComponent<Text>(transform, "scoreLabel");
                        itemCostLabel = UIUtil.FindComponent<Text>(transform, "fightButton/ticketNumBg/ticketNumLabel");
                        startFight = UIUtil.FindComponent<Button>(transform, "fightButton");
                }
                /// <summary>
                /// Fills the card from hero. The hero must carry pdData, because the head icon and
                /// frame ids are read from it.
                /// </summary>
                public void RefreshUI(SeniorArenaHeroShowData hero, int EnemyID, bool isFree)
                {
                        // Lazy setup means the card needs no separate init call; the first refresh
                        // finds the widgets before they are used below.
                        if (!_isInit)
                        {
                                init();
                        }

                        // Stored for the click handler, which runs later and reads these fields
                        // instead of the arguments.
                        _thisHeroData = hero;
                        _enemyId = EnemyID;
                        _isFree = isFree;

                        // Sprites are looked up by id through UIUtil; level, score and power are
                        // shown as plain integers via ToString.
                        headIcon.sprite = UIUtil.GetHeadIconSprite(_thisHeroData.pdData.HeadIconId);
                        frame.sprite = UIUtil.GetHeroHeadFrameSprite(_thisHeroData.pdData.HeadFrameId);
                        nameLabel.text = _thisHeroData.Name;
                        levelLabel.text = _thisHeroData.Level.ToString();
                        scoreLabel.text = _thisHeroData.Score.ToString();
                        powerLabel.text = _thisHeroData.FightPower.ToString();
                        // Free fights show a localized string; otherwise the label shows the fixed
                        // text "3", whatever the hero data.
                        itemCostLabel.text = _isFree ? LocalizationHelper.FormatString("Local_CS_JG_6") : "3";
                }
        }

        /// <summary>
        /// Result popup for one senior arena fight, opened with a SeniorArenaSingleResultPopupData.
        /// It holds separate win and lose panels and shows exactly one of them per Open.
        /// </summary>
        [UIWindow("SeniorArenaWindow/SeniorArenaSingleResultPopup", UIWindowType.Popup)]
        public class SeniorArenaSingleResultPopupUI : UIBaseWindow
        {
                /// <summary>
                /// Five hero icon slots per side per panel. LoadContent fills them from the first
                /// five children of each name label.
                /// </summary>
                Image[] winLeftHeroes = new Image[5];
                Image[] winRightHeroes = new Image[5];
                Image[] loseLeftHeroes = new Image[5];
                Image[] loseRightHeroes = new Image[5];
                Text winLeftNameText, winRightNameText, loseLeftNameText, loseRightNameText;
                Transform _winPopup, _losePopup;

                GameObject _confirmBtn;
                Spine.Unity.SkeletonGraphic _wing;
                GameObject _detailBtn;

                GameObject winMainPart;
                CanvasGroup winMainPartCanvas;
                GameObject loseMainPart;
                CanvasGroup loseMainPartCanvas;

                /// <summary>
                /// Both panels start hidden; RefreshUI later shows the one that matches the result.
                /// </summary>
                protected override void Init()
                {
                        base.Init();
                        _winPopup.gameObject.SetActive(false);
                        _losePopup.gameObject.SetActive(false);

                        // Confirm first closes this popup and then raises GotoSeniorArenaPage,
                        // leaving the page change to whatever listens for that message.
                        UIEventListener.Get(_confirmBtn).OnClick = (a, b) =>
                        {
                                DQWindowManager.Instance.CloseWindow<SeniorArenaSingleResultPopupUI>();
                                //把结算中心和匹配中转节点搭个小桥，跳转界面不能写在这里，后面会越写越多
                                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EnumMessageCenterComm.GotoSeniorArenaPage, "Logic2UI");
                        };
                        // Builds the detail popup from the FightStats stored on the blackboard. It
                        // maps team A to the player's side and team B to the enemy, and opens on
                        // the damage page.
                        UIEventListener.Get(_detailBtn).OnClick = (a, b) =>
                        {
                                var fightStat = GS2CSHandler.BlackBoard.GetInfo<FightStats>("FightStats", null);
                                FightResultDetailPopupData data = new FightResultDetailPopupData();
                                data.IsOnDamagePage = true;
                                data.MyTeamData = fightStat.TeamA;
                                data.EnemyTeamData = fightStat.TeamB;
                                data.MyTag = fightStat.FightTagA;
                                data.EnemyTag = fightStat.FightTagB;
                                DQWindowManager.Instance.OpenWindow<UIFightResultDetailPopup>(data);
                        };
                }
                /// <summary>
                /// All lookups are relative to the window root. Each main part is found twice: once
                /// as a GameObject to toggle and once as a CanvasGroup to fade.
                /// </summary>
                protected override void LoadContent()
                {
                        winLeftNameText = UIUtil.FindComponent<Text>(transform, "content/winPopup/mainPart/userLeft/userName");
                        winRightNameText = UIUtil.FindComponent<Text>(transform, "content/winPopup/mainPart/userRight/userName");
                        loseLeftNameText = UIUtil.FindComponent<Text>(transform, "content/losePopup/mainPart/userLeft/userName");
                        loseRightNameText = UIUtil.FindComponent<Text>(transform, "content/losePopup/mainPart/userRight/userName");
                        _winPopup = UIUtil.FindComponent<Transform>(transform, "content/winPopup");
                        _losePopup = UIUtil.FindComponent<Transform>(transform, "content/losePopup");
                        _confirmBtn = UIUtil.FindComponent<Transform>(transform, "confirmButton").gameObject;

                        _wing = UIUtil.FindComponent<Spine.Unity.SkeletonGraphic>(transform, "content/winPopup/wingEffect");
                        _detailBtn = UIUtil.FindComponent<Transform>(transform, "detailBtn").gameObject;

                        winMainPart = UIUtil.FindComponent<Transform>(transform, "content/winPopup/mainPart").gameObject;
                        winMainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform, "content/winPopup/mainPart");
                        loseMainPart = UIUtil.FindComponent<Transform>(transform, "content/losePopup/mainPart").gameObject;
                        loseMainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform, "content/losePopup/mainPart");


                        // Each name label must have at least five children, in slot order, and
                        // their Image components become the icon slots.
                        for (int i = 0; i < 5; i++)
                        {
                                winLeftHeroes[i] = winLeftNameText.transform.GetChild(i).GetComponent<Image>();
                                winRightHeroes[i] = winRightNameText.transform.GetChild(i).GetComponent<Image>();
                                loseLeftHeroes[i] = loseLeftNameText.transform.GetChild(i).GetComponent<Image>();
                                loseRightHeroes[i] = loseRightNameText.transform.GetChild(i).GetComponent<Image>();
                        }
                }

                /// <summary>
                /// Rebuilds the panel for _uiData. The win branch and the lose branch do the same
                /// steps on their own widgets, and the win branch returns early so that only one
                /// panel is touched.
                /// </summary>
                void RefreshUI()
                {
                        // Both panels are hidden first, so reopening with a different result does
                        // not leave the previous panel visible.
                        _winPopup.gameObject.SetActive(false);
                        _losePopup.gameObject.SetActive(false);
                        if (_uiData.isWin)
                        {
                                winLeftNameText.text = _uiData.MyName;
                                winRightNameText.text = _uiData.EnemyName;
                                _winPopup.gameObject.SetActive(true);

                                // All slots are hidden first; with the default five-slot arrays
                                // this clears every icon, so slots from an earlier result stay
                                // hidden when their new entry is null.
                                for (int t = 0; t < _uiData.LeftHeroArray.Length; t++)
                                {
                                        winLeftHeroes[t].gameObject.SetActive(false);
                                }
                                for (int t = 0; t < _uiData.RightHeroArray.Length; t++)
                                {
                                        winRightHeroes[t].gameObject.SetActive(false);
                                }
                                // A slot is shown only when its ReplayActorInfo is non-null, and
                                // its sprite comes from the hero template's icon path. For
                                // example, with entries only at 0 and 2, icons 0 and 2 show while
                                // 1, 3 and 4 stay hidden.
                                for (int i = 0; i < 5; i++)
                                {
                                        if (_uiData.LeftHeroArray[i] != null)
                                        {
                                                winLeftHeroes[i].gameObject.SetActive(true);
                                                winLeftHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiData.LeftHeroArray[i].HeroTemplate.IconPath);
                                        }
                                        if (_uiData.RightHeroArray[i] != null)
                                        {
                                                winRightHeroes[i].gameObject.SetActive(true);
                                                winRightHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiData.RightHeroArray[i].HeroTemplate.IconPath);
                                        }
                                }
                                return;
                        }
                        // Lose branch, reached only when isWin is false; it mirrors the win branch
                        // on the lose panel's widgets.
                        loseLeftNameText.text = _uiData.MyName;
                        loseRightNameText.text = _uiData.EnemyName;
                        _losePopup.gameObject.SetActive(true);

                        for (int t = 0; t < _uiData.LeftHeroArray.Length; t++)
                        {
                                loseLeftHeroes[t].gameObject.SetActive(false);
                        }
                        for (int t = 0; t < _uiData.RightHeroArray.Length; t++)
                        {
                                loseRightHeroes[t].gameObject.SetActive(false);
                        }
                        for (int i = 0; i < 5; i++)
                        {
                                if (_uiData.LeftHeroArray[i] != null)
                                {
                                        loseLeftHeroes[i].gameObject.SetActive(true);
                                        loseLeftHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiData.LeftHeroArray[i].HeroTemplate.IconPath);
                                }
                                if (_uiData.RightHeroArray[i] != null)
                                {
                                        loseRightHeroes[i].gameObject.SetActive(true);
                                        loseRightHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiData.RightHeroArray[i].HeroTemplate.IconPath);
                                }
                        }
                }

                /// <summary>
                /// Result data of the current Open. The tween callback reads it after the
                /// animation, so it must stay set until then.
                /// </summary>
                SeniorArenaSingleResultPopupData _uiData;
                /// <summary>
                /// Open runs RefreshUI before hiding the controls, so the panel content is ready
                /// but stays invisible until tween 1 ends.
                /// </summary>
                public override void Open(UIBaseData baseData)
                {
                        base.Open(baseData);

                        // A baseData of any other type leaves _uiData null, and RefreshUI reads it
                        // at once, so callers must pass a SeniorArenaSingleResultPopupData.
                        _uiData = baseData as SeniorArenaSingleResultPopupData;
                        RefreshUI();

                        //等第一帧的缩放动画过了再显示控件
                        _wing.gameObject.SetActive(false);
                        _confirmBtn.gameObject.SetActive(false);
                        winMainPart.SetActive(false);
                        loseMainPart.SetActive(false);
                        _detailBtn.gameObject.SetActive(false);
                        // Alpha is reset to zero on every open, so the fade below always starts
                        // from transparent, even after an earlier open faded the panel in.
                        winMainPartCanvas.alpha = 0;
                        loseMainPartCanvas.alpha = 0;
                        // The completion callback of tween animation 1 reveals the controls; it
                        // expects a UITweenAnimationController on this same GameObject.
                        GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, () =>
                        {
                                _confirmBtn.gameObject.SetActive(true);
                                if (_uiData.isWin)
                                {
                                        _wing.gameObject.SetActive(true);
                                        // Win only: the wing effect plays its appear animation
                                        // once, without looping, on track 0.
                                        _wing.AnimationState.SetAnimation(0, "appear", false);
                                        winMainPart.SetActive(true);
                                        // DOTween fades the CanvasGroup from the zero alpha set
                                        // above up to 1 over 0.6 seconds.
                                        winMainPartCanvas.DOFade(1, 0.6f);
                                        _detailBtn.gameObject.SetActive(true);
                                }
                                else
                                {//这个时候落败面板动画
                                        loseMainPart.SetActive(true);
                                        loseMainPartCanvas.DOFade(1, 0.6f);
                                        _detailBtn.gameObject.SetActive(true);
                                }
                                // Tween animation 2 starts only after animation 1 has finished,
                                // because it is started from inside the completion callback.
                                GetComponent<UITweenAnimationController>().PlayTweenAnimation(2, false, null);
                        });
                }
        }
}
