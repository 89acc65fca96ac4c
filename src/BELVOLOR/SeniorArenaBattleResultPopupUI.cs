/*
 * Shows the result popup after a senior arena battle. Open takes the result data, and RefreshUI
 * then shows either the win page or the lose page. A two-step tween sequence reveals the rest.
 * Before the first tween, everything revealed later (wing effect, confirm button, both main parts)
 * is hidden and the main parts' alpha is set to zero. The completion callback of tween 1 brings
 * these in and then starts tween 2. The confirm button is wired once in Init: depending on the
 * local fast-fight setting, it either casts a scene event and defers the window-data request to
 * the scene switch's close, or requests a new match at once, and then it closes the popup.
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
    [UIWindow("SeniorArenaWindow/SeniorArenaBattleResultPopup", UIWindowType.Popup)]
    public class SeniorArenaBattleResultPopupUI : UIBaseWindow
    {
        private SeniorArenaWinPage _winPopup;

        private SeniorArenaLosePage _losePopup;

        private GameObject _confirmBtn;

        private SkeletonGraphic _wing;

        private GameObject winMainPart;

        private CanvasGroup winMainPartCanvas;

        private GameObject loseMainPart;

        private CanvasGroup loseMainPartCanvas;

        private SeniorArenaResultPopupData _arenaResultData;

        protected override void Init()
        {
            base.Init();
            _winPopup.gameObject.SetActive(false);
            _losePopup.gameObject.SetActive(false);
            // The fields used here are assigned only in LoadContent, so LoadContent must have run
            // before Init. The handler is set with '=', so running Init again replaces it rather
            // than stacking a second one.
            UIEventListener.Get(_confirmBtn).OnClick = delegate
            {
                if (!User.Me.LocalConfig.SeniorArenaFastFight)
                {
                    MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(27, "UI2Battle");
                    // The window-data request is not sent now; it is deferred until the scene
                    // switch closes.
                    DQWindowManager.Instance.SceneSwitch.SetOnClose(CS2GSHandler.ReqGetSeniorArenaWindowData);
                }
                else
                {
                    CS2GSHandler.ReqMatchSeniorArenaEnemies();
                }
                DQWindowManager.Instance.CloseWindow<SeniorArenaBattleResultPopupUI>();
            };
        }

        protected override void LoadContent()
        {
            _winPopup = UIUtil.SetComponent<SeniorArenaWinPage>(transform, "content/winPopup");
            _losePopup = UIUtil.SetComponent<SeniorArenaLosePage>(transform, "content/losePopup");
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "confirmButton").gameObject;
            _wing = UIUtil.FindComponent<SkeletonGraphic>(transform, "content/winPopup/wingEffect");
            winMainPart = UIUtil.FindComponent<Transform>(transform, "content/winPopup/mainPart").gameObject;
            winMainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform, "content/winPopup/mainPart");
            loseMainPart = UIUtil.FindComponent<Transform>(transform, "content/losePopup/mainPart").gameObject;
            loseMainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform, "content/losePopup/mainPart");
        }

        /// <summary>
        /// Both pages are hidden first, so only the page matching isWin ends up active, even if a
        /// previous Open showed the other one.
        /// </summary>
        private void RefreshUI()
        {
            _winPopup.gameObject.SetActive(false);
            _losePopup.gameObject.SetActive(false);
            if (_arenaResultData.isWin)
            {
                _winPopup.gameObject.SetActive(true);
                _winPopup.RefreshPopupUI(_arenaResultData);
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
            // The 'as' cast yields null for any other data type, and RefreshUI would then fail on
            // isWin, so callers must pass SeniorArenaResultPopupData.
            _arenaResultData = (baseData as SeniorArenaResultPopupData);
            RefreshUI();
            _wing.gameObject.SetActive(false);
            _confirmBtn.gameObject.SetActive(false);
            winMainPart.SetActive(false);
            loseMainPart.SetActive(false);
            // Alpha is set to zero so that the DOFade calls in the tween callback fade from fully
            // transparent up to 1 over 0.6 seconds.
            winMainPartCanvas.alpha = 0f;
            loseMainPartCanvas.alpha = 0f;
            // Tween 1 plays first. Only when it completes are the confirm button and the matching
            // main part revealed, and tween 2 is started last.
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, hide: false, delegate
            {
                _confirmBtn.gameObject.SetActive(true);
                if (_arenaResultData.isWin)
                {
                    _wing.gameObject.SetActive(true);
                    _wing.AnimationState.SetAnimation(0, "appear", loop: false);
                    winMainPart.SetActive(true);
                    winMainPartCanvas.DOFade(1f, 0.6f);
                }
                else
                {
                    loseMainPart.SetActive(true);
                    loseMainPartCanvas.DOFade(1f, 0.6f);
                }
                gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(2);
            });
        }
    }
}
