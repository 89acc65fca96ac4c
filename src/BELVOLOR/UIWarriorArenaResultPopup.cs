/*
 * Shows the warrior arena end-of-match popup: the win or lose layout with both players' names and
 * up to five hero icons per side, then a staged reveal. Open takes a WarriorArenaResultPopupData,
 * fills the matching layout through RefreshUI, hides the animated parts and plays tween 1. When
 * that tween finishes, the buttons, the main part and, on a win, the wing effect appear, and tween
 * 2 plays. Confirm returns to the arena main page, and detail opens the damage breakdown from the
 * stored fight stats.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

namespace BELVOLOR
{
    /// <summary>
    /// Input for Open; each hero array is read at indexes 0 to 4, and an id of 0 marks an empty
    /// slot.
    /// </summary>
    public class WarriorArenaResultPopupData : UIBaseData
    {
        public bool isWin;
        public string MyName;
        public string EnemyName;
        public int[] LeftHeroIDArray = new int[5];
        public int[] RightHeroIDArray = new int[5];
    }

    [UIWindow("WarriorArenaWindow/WarriorArenaResultPopup", MMLib.UI.UIWindowType.Popup)]
    public class UIWarriorArenaResultPopup : UIBaseWindow
    {
        private Text winLeftNameText;
        private Text winRightNameText;
        private Text loseLeftNameText;
        private Text loseRightNameText;
        private Transform _winPopup;
        private Transform _losePopup;
        private GameObject _confirmBtn;
        private SkeletonGraphic _wing;
        private GameObject _detailBtn;

        private GameObject winMainPart;
        private CanvasGroup winMainPartCanvas;
        private GameObject loseMainPart;
        private CanvasGroup loseMainPartCanvas;

        /// <summary>
        /// Hero icon slots, filled in LoadContent from the first five children of each name text.
        /// </summary>
        private Image[] winLeftHeroes = new Image[5];
        private Image[] winRightHeroes = new Image[5];
        private Image[] loseLeftHeroes = new Image[5];
        private Image[] loseRightHeroes = new Image[5];

        private WarriorArenaResultPopupData _uiData;

        protected override void Init()
        {
            base.Init();

            _winPopup.gameObject.SetActive(false);
            _losePopup.gameObject.SetActive(false);

            UIEventListener.Get(_confirmBtn).OnClick = delegate
            {
                // With fast fight on, the main page data is requested straight away; otherwise the
                // battle scene is left first and the request waits until the scene switch closes.
                if (User.Me.LocalConfig.WarriorFastFight)
                {
                    CS2GSHandler.ReqWarriorArenaMainPageData();
                }
                else
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)ENetMessageType.UI2Battle, "UI2Battle");
                    DQWindowManager.Instance.SceneSwitch.SetOnClose(() => CS2GSHandler.ReqWarriorArenaMainPageData());
                }
                // The popup closes in both cases, right after the request is sent or the scene
                // switch is started.
                DQWindowManager.Instance.CloseWindow<UIWarriorArenaResultPopup>();
            };

            UIEventListener.Get(_detailBtn).OnClick = delegate
            {
                // Team A and tag A are taken as the player's side and team B as the enemy's; the
                // stats are expected on the blackboard under FightStats by the time this button is
                // clicked.
                var stat = GS2CSHandler.BlackBoard.GetInfo<FightStats>("FightStats", null);
                var data = new FightResultDetailPopupData();
                data.IsOnDamagePage = true;
                data.MyTeamData = stat.TeamA;
                data.EnemyTeamData = stat.TeamB;
                data.MyTag = stat.FightTagA;
                data.EnemyTag = stat.FightTagB;
                DQWindowManager.Instance.OpenWindow<UIFightResultDetailPopup>(data);
            };
        }

        protected override void LoadContent()
        {
            winLeftNameText = UIUtil.FindComponent<Text>(transform, "content/winPopup/mainPart/userLeft/userName");
            winRightNameText = UIUtil.FindComponent<Text>(transform, "content/winPopup/mainPart/userRight/userName");
            loseLeftNameText = UIUtil.FindComponent<Text>(transform, "content/losePopup/mainPart/userLeft/userName");
            loseRightNameText = UIUtil.FindComponent<Text>(transform, "content/losePopup/mainPart/userRight/userName");
            _winPopup = UIUtil.FindComponent<Transform>(transform, "content/winPopup");
            _losePopup = UIUtil.FindComponent<Transform>(transform, "content/losePopup");
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "confirmButton").gameObject;
            _wing = UIUtil.FindComponent<SkeletonGraphic>(transform, "content/winPopup/wingEffect");
            _detailBtn = UIUtil.FindComponent<Transform>(transform, "detailBtn").gameObject;
            // The same mainPart is kept both as a GameObject, to toggle it, and as a CanvasGroup,
            // to fade it.
            winMainPart = UIUtil.FindComponent<Transform>(transform, "content/winPopup/mainPart").gameObject;
            winMainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform, "content/winPopup/mainPart");
            loseMainPart = UIUtil.FindComponent<Transform>(transform, "content/losePopup/mainPart").gameObject;
            loseMainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform, "content/losePopup/mainPart");

            for (int i = 0; i < 5; i++)
            {
                // Each hero icon is a child of the matching name Text, so each name object needs
                // at least five children with an Image.
                winLeftHeroes[i] = winLeftNameText.transform.GetChild(i).GetComponent<Image>();
                winRightHeroes[i] = winRightNameText.transform.GetChild(i).GetComponent<Image>();
                loseLeftHeroes[i] = loseLeftNameText.transform.GetChild(i).GetComponent<Image>();
                loseRightHeroes[i] = loseRightNameText.transform.GetChild(i).GetComponent<Image>();
            }
        }

        private void RefreshUI()
        {
            // Both layouts are hidden first so that only the one matching isWin is shown, even
            // when the window is reused after an earlier result.
            _winPopup.gameObject.SetActive(false);
            _losePopup.gameObject.SetActive(false);
            if (_uiData.isWin)
            {
                winLeftNameText.text = _uiData.MyName;
                winRightNameText.text = _uiData.EnemyName;
                _winPopup.gameObject.SetActive(true);

                // Every slot of a side is hidden before the slots with a nonzero id are shown
                // again, so a slot left from an earlier result disappears when its new id is 0.
                // These loops run to the array's Length while the next loop reads indexes 0 to 4,
                // so each array is expected to hold exactly five ids.
                for (int i = 0; i < _uiData.LeftHeroIDArray.Length; i++)
                {
                    winLeftHeroes[i].gameObject.SetActive(false);
                }
                for (int i = 0; i < _uiData.RightHeroIDArray.Length; i++)
                {
                    winRightHeroes[i].gameObject.SetActive(false);
                }

                for (int i = 0; i < 5; i++)
                {
                    // For example, LeftHeroIDArray {12, 7, 0, 0, 0} shows the first two icons,
                    // each sprite taken from the hero template's IconPath, and leaves the other
                    // three hidden.
                    if (_uiData.LeftHeroIDArray[i] != 0)
                    {
                        winLeftHeroes[i].gameObject.SetActive(true);
                        winLeftHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(_uiData.LeftHeroIDArray[i]).IconPath);
                    }

                    if (_uiData.RightHeroIDArray[i] != 0)
                    {
                        winRightHeroes[i].gameObject.SetActive(true);
                        winRightHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(_uiData.RightHeroIDArray[i]).IconPath);
                    }
                }
            }
            else
            {
                loseLeftNameText.text = _uiData.MyName;
                loseRightNameText.text = _uiData.EnemyName;
                _losePopup.gameObject.SetActive(true);

                for (int i = 0; i < _uiData.LeftHeroIDArray.Length; i++)
                {
                    loseLeftHeroes[i].gameObject.SetActive(false);
                }
                for (int i = 0; i < _uiData.RightHeroIDArray.Length; i++)
                {
                    loseRightHeroes[i].gameObject.SetActive(false);
                }

                for (int i = 0; i < 5; i++)
                {
                    if (_uiData.LeftHeroIDArray[i] != 0)
                    {
                        loseLeftHeroes[i].gameObject.SetActive(true);
                        loseLeftHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(_uiData.LeftHeroIDArray[i]).IconPath);
                    }

                    if (_uiData.RightHeroIDArray[i] != 0)
                    {
                        loseRightHeroes[i].gameObject.SetActive(true);
                        loseRightHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(_uiData.RightHeroIDArray[i]).IconPath);
                    }
                }
            }
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            // Open expects a WarriorArenaResultPopupData; the cast result is used as is by
            // RefreshUI and by the reveal callback.
            _uiData = baseData as WarriorArenaResultPopupData;

            RefreshUI();

            // After RefreshUI the chosen layout is active, but its main part, the buttons and the
            // wing are hidden and both alphas set to zero, so tween 1 plays on an empty frame.
            _wing.gameObject.SetActive(false);
            _confirmBtn.gameObject.SetActive(false);
            winMainPart.SetActive(false);
            loseMainPart.SetActive(false);
            _detailBtn.gameObject.SetActive(false);
            winMainPartCanvas.alpha = 0;
            loseMainPartCanvas.alpha = 0;
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, delegate
            {
                _confirmBtn.gameObject.SetActive(true);
                if (_uiData.isWin)
                {
                    _wing.gameObject.SetActive(true);
                    // The wing plays its appear animation once on track 0, without looping, and
                    // only on a win.
                    _wing.AnimationState.SetAnimation(0, "appear", false);
                    winMainPart.SetActive(true);
                    // Fades the main part from the zeroed alpha to fully visible over 0.6 seconds.
                    winMainPartCanvas.DOFade(1, 0.6f);
                    _detailBtn.gameObject.SetActive(true);
                }
                else
                {
                    loseMainPart.SetActive(true);
                    loseMainPartCanvas.DOFade(1, 0.6f);
                    _detailBtn.gameObject.SetActive(true);
                }
                // Tween 2 starts as soon as the reveal is set up, without waiting for the fade to
                // end.
                gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(2, false);
            });
        }
    }
}
