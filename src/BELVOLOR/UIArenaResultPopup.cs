/*
 * Defines the data for an arena match result and the popup window that shows it. Open stores the
 * data and lets RefreshUI activate and fill either the win panel or the loss panel. It then hides
 * the main parts and buttons and sets their alpha to zero, so the first tween animation plays on
 * an empty frame. When that tween finishes, its callback shows the buttons, fades the chosen main
 * part in and starts the second animation. The confirm button either goes back through a scene
 * switch or asks for new opponents, and the detail button opens the fight breakdown from stored
 * fight stats.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// One side of the result: the name, display data for the icon and frame, current arena points
    /// and the signed change in points.
    /// </summary>
    public class UIArenaReaultUserData
    {
        public string userName;
        public PersonalDisplayData pdData;
        public int userArenaPoint;
        public int userArenaPointChange;
    }
    
    public class UIArenaResultPopupData : UIBaseData
    {
        public bool isWin;
        public UIArenaReaultUserData userMe;
        public UIArenaReaultUserData userEnemy;
        public CommonReward reward;
    }
    
    [UIWindow("ArenaResultPopup/ArenaResultPopup", UIWindowType.Popup, 0, false)]
    public class UIArenaResultPopup : UIBaseWindow
    {
        private UIArenaWinPopup _winPopup;
        private UIArenaLosePopup _losePopup;
        private GameObject _confirmBtn;
        private SkeletonGraphic _wing;
        private GameObject _detailBtn;

        private GameObject winMainPart;
        private CanvasGroup winMainPartCanvas;
        
        private GameObject loseMainPart;
        private CanvasGroup loseMainPartCanvas;

        private UIArenaResultPopupData _arenaResultData;
        
        protected override void Init()
        {
            // Both panels start hidden; RefreshUI later shows exactly one of them.
            base.Init();
            _winPopup.gameObject.SetActive(false);
            _losePopup.gameObject.SetActive(false);

            UIEventListener.Get(_confirmBtn).OnClick = (GameObject _, PointerEventData __) =>
            {
                // With fast fight off, event 27 is cast on the "UI2Battle" channel and a callback
                // is registered for the scene switch's close that requests the arena main page.
                // With fast fight on, a new enemy match is requested directly. In both cases the
                // window then closes.
                if (!User.Me.LocalConfig.ArenaFastFight)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(27, "UI2Battle");
                    DQWindowManager.Instance.SceneSwitch.SetOnClose(() =>
                    {
                        CS2GSHandler.ReqGetArenaMainPageData();
                    });
                }
                else
                {
                    CS2GSHandler.ReqMatchArenaEnemies();
                }
                
                DQWindowManager.Instance.CloseWindow<UIArenaResultPopup>();
            };

            UIEventListener.Get(_detailBtn).OnClick = (GameObject _, PointerEventData __) =>
            {
                // Reads the FightStats stored on the handler blackboard under "FightStats". TeamA
                // and its tag are shown as the player's side and TeamB as the enemy's, and the
                // popup opens on the damage page.
                var fightStats = GS2CSHandler.BlackBoard.GetInfo<FightStats>("FightStats");
                FightResultDetailPopupData enterData = new FightResultDetailPopupData();
                enterData.IsOnDamagePage = true;
                enterData.MyTeamData = fightStats.TeamA;
                enterData.EnemyTeamData = fightStats.TeamB;
                enterData.MyTag = fightStats.FightTagA;
                enterData.EnemyTag = fightStats.FightTagB;
                DQWindowManager.Instance.OpenWindow<UIFightResultDetailPopup>(enterData);
            };
        }

        protected override void LoadContent()
        {
            _winPopup = UIUtil.SetComponent<UIArenaWinPopup>(transform,"content/winPopup");
            _losePopup = UIUtil.SetComponent<UIArenaLosePopup>(transform, "content/losePopup");
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "confirmButton").gameObject;
            _wing = UIUtil.FindComponent<SkeletonGraphic>(transform, "content/winPopup/wingEffect");
            _detailBtn = UIUtil.FindComponent<Transform>(transform, "detailBtn").gameObject;
            winMainPart = UIUtil.FindComponent<Transform>(transform, "content/winPopup/mainPart").gameObject;
            winMainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform.transform, "content/winPopup/mainPart");
            loseMainPart = UIUtil.FindComponent<Transform>(transform, "content/losePopup/mainPart").gameObject;
            loseMainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform.transform, "content/losePopup/mainPart");
        }
        
        private void RefreshUI()
        {
            // Each call hides both panels first, so a reused window never keeps the panel from the
            // previous result.
            _winPopup.gameObject.SetActive(false);
            _losePopup.gameObject.SetActive(false);
            if (_arenaResultData.isWin)
            {
                _winPopup.gameObject.SetActive(true);
                _winPopup.RefreshWinpopupUI(_arenaResultData);
                
            }
            else
            {
                _losePopup.RefreshLosepopupUI(_arenaResultData);
                _losePopup.gameObject.SetActive(true);
            }
            
        }
        
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _arenaResultData = baseData as UIArenaResultPopupData;

            RefreshUI();

            // These resets run after RefreshUI, so the main part stays hidden and transparent
            // whichever panel was filled, until the tween callback shows it.
            _wing.gameObject.SetActive(false);
            _confirmBtn.gameObject.SetActive(false);
            winMainPart.SetActive(false);
            loseMainPart.SetActive(false);
            _detailBtn.gameObject.SetActive(false);

            winMainPartCanvas.alpha = 0;
            loseMainPartCanvas.alpha = 0;
            
            // Tween 1 runs first, and only when it finishes does the callback act. It shows the
            // buttons, plays the wing's "appear" animation once on a win, fades the main part to
            // full alpha over 0.6 seconds and then starts tween 2.
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, ()=>
            {
                _confirmBtn.gameObject.SetActive(true);
                if (_arenaResultData.isWin)
                {
                    _wing.gameObject.SetActive(true);
                    _wing.AnimationState.SetAnimation(0, "appear", false);
                    winMainPart.SetActive(true);
                    winMainPartCanvas.DOFade(1f, 0.6f);
                    _detailBtn.gameObject.SetActive(true);
                }
                else
                {
                    loseMainPart.SetActive(true);
                    loseMainPartCanvas.DOFade(1f, 0.6f);
                    _detailBtn.gameObject.SetActive(true);
                }

                gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(2, false);
            });
        }
    }
}
