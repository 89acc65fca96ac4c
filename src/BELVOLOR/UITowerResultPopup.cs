/*
 * Shows the tower battle result. Open stores the UITowerResultPopupData and shows the embedded win
 * panel only on a win. It then hides the next button, main part, wing effect and detail button and
 * plays tween 1. That tween's callback reveals them, fades the main part in and plays tween 2. The
 * detail button builds a fight detail window from the stats stored on the blackboard under
 * "FightStats".
 */
using System.Collections.Generic;
using DG.Tweening;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Payload for Open: isWin chooses whether the win panel and wing effect appear, and the level,
    /// exp and reward list are passed to the win panel.
    /// </summary>
    public class UITowerResultPopupData : UIBaseData
    {
        public bool isWin;
        public int userLevel;
        public double userExp;
        public List<CommonReward> rewardList = null;
    }

    [UIWindow("TrainTowerWindow/TowerResultPopup", UIWindowType.Popup)]
    public class UITowerResultPopup : UIBaseWindow
    {
        /// <summary>
        /// Added to the "content/winPopup" child in LoadContent; it does its own lazy setup when
        /// RefreshWinPopupUI is called.
        /// </summary>
        private UITowerWinPopup _winPopup;
        
        private UITowerResultPopupData _towerResultData;

        private SkeletonGraphic _wing;
        
        private GameObject _nextBtn;
        private GameObject _detailBtn;
        private GameObject mainPart;
        private CanvasGroup mainPartCanvas;

        protected override void Init()
        {
            base.Init();
            _winPopup.gameObject.SetActive(false);
            
            UIEventListener.Get(_detailBtn).OnClick = delegate (GameObject target, UnityEngine.EventSystems.PointerEventData eventData)
            {
                // The stats are read when the button is clicked, not at Open, so the detail popup
                // shows whatever the blackboard holds at that moment; IsOnDamagePage makes it open
                // on the damage view.
                var fightStats = GS2CSHandler.BlackBoard.GetInfo<FightStats>("FightStats");
                FightResultDetailPopupData fightResultPopupData = new FightResultDetailPopupData();
                fightResultPopupData.IsOnDamagePage = true;
                fightResultPopupData.MyTeamData = fightStats.TeamA;
                fightResultPopupData.EnemyTeamData = fightStats.TeamB;
                fightResultPopupData.MyTag = fightStats.FightTagA;
                fightResultPopupData.EnemyTag = fightStats.FightTagB;
                DQWindowManager.Instance.OpenWindow<UIFightResultDetailPopup>(fightResultPopupData);
            };
        }

        protected override void LoadContent()
        {
            _winPopup = UIUtil.SetComponent<UITowerWinPopup>(transform, "content/winPopup");
            _wing = UIUtil.FindComponent<SkeletonGraphic>(transform, "content/winPopup/wingEffect");
            _nextBtn = UIUtil.FindComponent<Transform>(transform, "content/winPopup/NextButton").gameObject;
            _detailBtn = UIUtil.FindComponent<Transform>(transform, "detailBtn").gameObject;
            mainPart =  UIUtil.FindComponent<Transform>(transform, "content/winPopup/mainPart").gameObject;
            mainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform, "content/winPopup/mainPart");
        }
        
        private void RefreshUI()
        {
            // Hiding first means a loss shown on a reused window does not keep the win panel from
            // an earlier win.
            _winPopup.gameObject.SetActive(false);
            if (_towerResultData.isWin)
            {
                _winPopup.gameObject.SetActive(true);
                _winPopup.RefreshWinPopupUI(_towerResultData);
            }
        }
        
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _towerResultData = baseData as UITowerResultPopupData;
            RefreshUI();
            
            // Everything the tween callback reveals is hidden here and the main part's alpha is
            // zeroed, so the later DOFade runs from fully transparent to opaque over 0.6 seconds.
            _wing.gameObject.SetActive(false);
            _nextBtn.gameObject.SetActive(false);
            mainPart.SetActive(false);
            _detailBtn.SetActive(false);
            mainPartCanvas.alpha = 0f;
            
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, () =>
            {
                _nextBtn.gameObject.SetActive(true);
                mainPart.SetActive(true);
                mainPartCanvas.DOFade(1, 0.6f);
                
                if (_towerResultData.isWin)
                {
                    _wing.gameObject.SetActive(true);
                }

                _detailBtn.SetActive(true);
                
                gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(2);
                // On a win, the wing's "appear" animation is set on track 0 without looping, right
                // after tween 2 starts.
                if (_towerResultData.isWin)
                {
                    _wing.AnimationState.SetAnimation(0, "appear", false);
                }
            });
        }
    }
}
