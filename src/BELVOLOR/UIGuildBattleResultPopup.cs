/*
 * Shows the end-of-battle result of a guild battle with one of two sub-popups, win or lose, filled
 * from UIGuildBattleResultPopupData and then revealed in stages. Open draws the matching
 * sub-popup, hides the wing effect, buttons and main parts, and plays tween 1. The tween's
 * callback shows the buttons, fades in the matching main part and plays tween 2. Confirm leaves
 * the battle and asks for the fight page once the scene switch closes; detail opens the damage
 * breakdown from FightStats on the blackboard.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using Spine.Unity;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace BELVOLOR
{
    public class UIGuildBattleResultPopupData : UIBaseData
    {
        /// <summary>
        /// Picks which sub-popup RefreshUI shows and which main part Open reveals.
        /// </summary>
        public bool isWin;


        public UIArenaReaultUserData myGuild;


        public UIArenaReaultUserData enemyGuild;


        public List<CommonReward> rewardList = new List<CommonReward>();
    }


    [UIWindow("GuildBattleWindow/GuildBattleResultPopup", UIWindowType.Popup, 0, false)]
    public class UIGuildBattleResultPopup : UIBaseWindow
    {
        private UIGuildBattleResultPopupData _battleResultData;
        private UIGuildBattleWinPopup _winPopup;
        private UIGuildBattleLosePopup _losePopup;
        private GameObject _confirmBtn;
        private SkeletonGraphic _wing;
        private GameObject _detailBtn;

        GameObject winMainPart;
        CanvasGroup winMainPartCanvas;
        GameObject loseMainPart;
        CanvasGroup loseMainPartCanvas;

        protected override void Init()
        {
            base.Init();
            // Both start hidden. RefreshUI turns on only the one matching the result.
            _winPopup.gameObject.SetActive(false);
            _losePopup.gameObject.SetActive(false);
            UIEventListener.Get(_confirmBtn).OnClick = delegate (UnityEngine.GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                // Event 27 goes out on the UI2Battle channel before the popup closes. The fight
                // page request waits for the scene switch's close callback instead of being sent
                // at once.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(27, "UI2Battle");
                DQWindowManager.Instance.CloseWindow<UIGuildBattleResultPopup>();
                DQWindowManager.Instance.SceneSwitch.SetOnClose(delegate
                {
                    CS2GSHandler.ReqGetGuildBattleFightPageData();
                });
            };
            UIEventListener.Get(_detailBtn).OnClick = delegate (UnityEngine.GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                // FightStats is read when the button is clicked, not when the popup opens. Side A
                // maps to our team and side B to the enemy, and the detail popup opens on its
                // damage page.
                FightStats blackboard = GS2CSHandler.BlackBoard.GetInfo<FightStats>("FightStats", null);
                FightResultDetailPopupData fightResultDetailPopupData = new FightResultDetailPopupData();
                fightResultDetailPopupData.IsOnDamagePage = true;
                fightResultDetailPopupData.MyTeamData = blackboard.TeamA;
                fightResultDetailPopupData.EnemyTeamData = blackboard.TeamB;
                fightResultDetailPopupData.MyTag = blackboard.FightTagA;
                fightResultDetailPopupData.EnemyTag = blackboard.FightTagB;
                DQWindowManager.Instance.OpenWindow<UIFightResultDetailPopup>(fightResultDetailPopupData);
            };
        }

        protected override void LoadContent()
        {
            _winPopup = UIUtil.SetComponent<UIGuildBattleWinPopup>(transform, "content/winPopup");
            _losePopup = UIUtil.SetComponent<UIGuildBattleLosePopup>(transform, "content/losePopup");
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "confirmButton").gameObject;
            _wing = UIUtil.FindComponent<SkeletonGraphic>(transform, "content/winPopup/wingEffect");
            _detailBtn = UIUtil.FindComponent<Transform>(transform, "detailBtn").gameObject;
            winMainPart = UIUtil.FindComponent<Transform>(transform, "content/winPopup/mainPart").gameObject;
            winMainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform, "content/winPopup/mainPart");
            loseMainPart = UIUtil.FindComponent<Transform>(transform, "content/losePopup/mainPart").gameObject;
            loseMainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform, "content/losePopup/mainPart");
        }

        private void RefreshUI()
        {
            // Both sub-popups are reset before one is turned back on, so reopening with another
            // result hides the previous one.
            _winPopup.gameObject.SetActive(false);
            _losePopup.gameObject.SetActive(false);
            if (_battleResultData.isWin)
            {
                _winPopup.gameObject.SetActive(true);
                _winPopup.RefreshWinpopupUI(_battleResultData);
            }
            else
            {
                _losePopup.RefreshLosepopupUI(_battleResultData);
                _losePopup.gameObject.SetActive(true);
            }
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _battleResultData = baseData as UIGuildBattleResultPopupData;
            RefreshUI();
            // Everything the tween callback reveals is hidden and set to alpha 0 here, so each
            // opening starts from the same state.
            _wing.gameObject.SetActive(false);
            _confirmBtn.gameObject.SetActive(false);
            winMainPart.SetActive(false);
            loseMainPart.SetActive(false);
            _detailBtn.gameObject.SetActive(false);
            winMainPartCanvas.alpha = 0;
            loseMainPartCanvas.alpha = 0;
            // After tween 1 ends, the wing plays its "appear" animation only for a win. The main
            // part fades from 0 to 1 over 0.6 seconds, and tween 2 plays last.
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, delegate
            {
                _confirmBtn.gameObject.SetActive(true);
                if (_battleResultData.isWin)
                {
                    _wing.gameObject.SetActive(true);
                    _wing.AnimationState.SetAnimation(0, "appear", false);
                    winMainPart.SetActive(true);
                    winMainPartCanvas.DOFade(1, 0.6f);
                    _detailBtn.gameObject.SetActive(true);
                }
                else
                {
                    loseMainPart.SetActive(true);
                    loseMainPartCanvas.DOFade(1, 0.6f);
                    _detailBtn.gameObject.SetActive(true);
                }
                gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(2, false, null);
            });
        }
    }
}
