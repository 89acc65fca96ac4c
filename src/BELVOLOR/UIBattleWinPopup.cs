/*
 * Shows the victory popup with player level, experience progress and rewards. It closes from a
 * button, from a tap on the mask, or from a schedule that fires five seconds of server time after
 * opening. Open fills the UI and hides the buttons and main part until tween 1 finishes, then
 * reveals them with a fade and the wing's "appear" animation. The page data may carry an
 * OnContinue callback; when it does, the mask no longer closes the window, and the continue, next
 * and scheduled close paths invoke the callback before closing. Each button path removes the
 * pending close schedule first.
 */
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using Spine.Unity;

namespace BELVOLOR
{

    public class BattleWinPopupData : UIBaseData
    {
        /// <summary>
        /// Drives the reward icons and the reward sound in RefreshWindowUI; it must be non-null
        /// because its Count is read.
        /// </summary>
        public List<CommonReward> RewardList;
        /// <summary>
        /// Optional. Null means plain closing; a value makes the mask tap inert and is invoked by
        /// continue, next and the scheduled close.
        /// </summary>
        public Action OnContinue;
    }

    [UIWindow(uiWindowPrefabPath: "BattleWinPopup/BattleWinPopup", uiWindowType: UIWindowType.Popup)]
    public class UIBattleWinPopup : UIBaseWindow
    {
        Text _titleText;
        Transform _itemParent5;
        Text _lvlLabel;
        Image _progress;
        Text _progressLabel;
        BattleWinPopupData _pageData;
        Button _continueButton;
        Button _nextButton; 
        
        GameObject _detailBtn;
        /// <summary>
        /// Pool of reward item views kept across openings. RefreshWindowUI reuses them by index and
        /// only instantiates new ones when there are more rewards than pooled items.
        /// </summary>
        List<CommonRewardItemUI> existRewards = new List<CommonRewardItemUI>();
        private Transform _bg;
        private Image mask;
        private ParticlePlayer _particles;
        private SkeletonGraphic _wing;
        private GameObject mainPart;
        private CanvasGroup mainPartCanvas;
        /// <summary>
        /// Static, so the reference outlives a single window instance. Open re-arms this same
        /// object while a schedule named "CloseBattleWinPopup" is still pending, and
        /// DisarmCloseSchedule removes it.
        /// </summary>
        private static ScheduleInfo _closeSchedule;

        protected override void LoadContent()
        {
            _titleText = UIUtil.FindComponent<Text>(transform, "bg/mainPart/topImage/titleText");
            _itemParent5 = UIUtil.FindComponent<Transform>(transform, "bg/mainPart/itemParent5");
            _lvlLabel = UIUtil.FindComponent<Text>(transform, "bg/mainPart/lvlLabel");
            _progress = UIUtil.FindComponent<Image>(transform, "bg/mainPart/progressBar/progress");
            _progressLabel = UIUtil.FindComponent<Text>(transform, "bg/mainPart/progressBar/progressLabel");
            _continueButton = UIUtil.FindComponent<Button>(transform, "continueButton");
            _nextButton = UIUtil.FindComponent<Button>(transform, "nextButton");
            _bg = UIUtil.FindComponent<Transform>(transform, "bg");
            mask = UIUtil.FindComponent<Image>(transform, "mask");
            _particles = UIUtil.FindComponent<ParticlePlayer>(transform, "bg/UI_CHOUJIANG");
            _wing = UIUtil.FindComponent<SkeletonGraphic>(transform, "wingEffect");
            _detailBtn = UIUtil.FindComponent<Transform>(transform, "bg/mainPart/detailBtn").gameObject;
            this.mainPart = UIUtil.FindComponent<Transform>(transform, "bg/mainPart").gameObject;
            this.mainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform, "bg/mainPart");
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_continueButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // Removing the schedule first keeps the timed CloseWindow from running OnContinue
                // a second time after this click.
                DisarmCloseSchedule();
                if (_pageData.OnContinue != null)
                {
                    _pageData.OnContinue();
                    DQWindowManager.Instance.CloseWindow<UIBattleWinPopup>();
                    // Runs when the scene switch closes: with advanced summon tickets above zero
                    // and tutorial group 29 unfinished, it raises tutorial event 16.
                    DQWindowManager.Instance.SceneSwitch.SetOnClose(()=>{
                        if(User.Me.AdvanSummonTicket > 0 && !User.Me.FinishedTutoGroups.Contains(29))
                        {
                            HUSingleton<MMMessageSystem>.Instance.CastEvent(16, "Tutorial");
                        }
                    });

                }
                else
                {
                    DQWindowManager.Instance.CloseWindow<UIBattleWinPopup>();
                }
            };
            UIEventListener.Get(_nextButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DisarmCloseSchedule();
                if (_pageData.OnContinue != null)
                {
                    _pageData.OnContinue();
                    //UIHUD引导触发处理
                    DQWindowManager.Instance.CloseWindow<UIBattleWinPopup>();
                    // Works like continue, except that when the summon tutorial does not apply,
                    // event 106 is sent to "Logic2UI" instead.
                    DQWindowManager.Instance.SceneSwitch.SetOnClose(()=>{

                        // 判断是否存在抽卡教程
                        if(User.Me.AdvanSummonTicket > 0 && !User.Me.FinishedTutoGroups.Contains(29))
                        {
                            HUSingleton<MMMessageSystem>.Instance.CastEvent(16, "Tutorial");
                        }else
                        {
                            HUSingleton<MMMessageSystem>.Instance.CastEvent(106, "Logic2UI");
                        }
                    });

                }
                else
                {
                    DQWindowManager.Instance.CloseWindow<UIBattleWinPopup>();
                }
            };
            UIEventListener.Get(mask.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // While a continue callback is set, the mask tap is ignored, so the player has to
                // choose continue or next, or wait for the scheduled close.
                if (_pageData.OnContinue != null)
                {

                    return;
                }
                DisarmCloseSchedule();
                DQWindowManager.Instance.CloseWindow<UIBattleWinPopup>();

            };

            UIEventListener.Get(_detailBtn).OnClick = (_, __) => {
                        var fightStats = GS2CSHandler.BlackBoard.GetInfo<FightStats>("FightStats");
                        FightResultDetailPopupData fightAData = new FightResultDetailPopupData();
                        fightAData.IsOnDamagePage = true;
                        fightAData.MyTeamData = fightStats.TeamA;
                        fightAData.EnemyTeamData = fightStats.TeamB;
                        fightAData.MyTag = fightStats.FightTagA;
                        fightAData.EnemyTag = fightStats.FightTagB;
                        DQWindowManager.Instance.OpenWindow<UIFightResultDetailPopup>(fightAData);

            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _pageData = baseData as BattleWinPopupData;
            // RefreshWindowUI runs before the tween so the content is filled while it is still
            // hidden.
            RefreshWindowUI();
            _wing.gameObject.SetActive(false);
            mainPart.SetActive(false);
            _continueButton.gameObject.SetActive(false);
            _nextButton.gameObject.SetActive(false);
            _detailBtn.gameObject.SetActive(false);

            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, ()=>{
                _continueButton.gameObject.SetActive(true);
                _nextButton.gameObject.SetActive(true);
                _wing.gameObject.SetActive(true);
                mainPart.SetActive(true);
                mainPartCanvas.alpha = 0;
                mainPartCanvas.DOFade(1, 0.6f);
                _detailBtn.gameObject.SetActive(true);

                // The wing's "appear" animation plays once on track 0, right after the wing is
                // activated inside the tween callback.
                _wing.AnimationState.SetAnimation(0, "appear", false);
            });
            _particles.Play();

            // Auto-closes 5 seconds of server time after opening. The name check stops a second
            // schedule from being added while one is still pending; a pending one is re-armed instead.
            if (!HUSingleton<ScheduleManager>.Instance.ContainSchedule("CloseBattleWinPopup"))
            {
                var tempScheduleInfo = new ScheduleInfo();
                tempScheduleInfo.ScheduleName = "CloseBattleWinPopup";
                tempScheduleInfo.STime = HUSingleton<ScheduleManager>.Instance.ServerTime + 5;
                tempScheduleInfo.ArriveAction = CloseWindow;
                _closeSchedule = tempScheduleInfo;
                HUSingleton<ScheduleManager>.Instance.AddSchedule(tempScheduleInfo);
            }
            else if (_closeSchedule != null)
            {
                _closeSchedule.STime = HUSingleton<ScheduleManager>.Instance.ServerTime + 5;
                _closeSchedule.ArriveAction = CloseWindow;
            }

        }


        private void NextStage()
        {
            HUSingleton<MMMessageSystem>.Instance.CastEvent(106, "Logic2UI");
           
        }

        private void DisarmCloseSchedule()
        {
            HUSingleton<ScheduleManager>.Instance.RemoveSchedule(_closeSchedule);
        }

        /// <summary>
        /// Target of the scheduled close. While a tutorial guide is active it returns without
        /// closing, so the popup stays open. Otherwise it runs OnContinue if one is set and closes
        /// the window either way.
        /// </summary>
        public void CloseWindow()
        {
            if(HUSingleton<TutoManager>.Instance.IsGuidering())
            {
                return;
            }

            if (_pageData.OnContinue != null)
            {
                _pageData.OnContinue();
                DQWindowManager.Instance.CloseWindow<UIBattleWinPopup>();

            }
            else
            {
                DQWindowManager.Instance.CloseWindow<UIBattleWinPopup>();
            }
        }

        private void RefreshWindowUI()
        {
            // Progress shows current Exp against the experience needed for the current level. For
            // example, Exp 30 with 120 needed gives the label "30/120" and a fill of 0.25.
            _lvlLabel.text = LocalizationHelper.FormatString("Local_CS_JG_25", User.Me.Level);
            _progressLabel.text = string.Format("{0}/{1}", User.Me.Exp, HUSingleton<CommonConfig>.Instance.GetExpNeed(User.Me.Level));

            _progress.fillAmount = (float)User.Me.Exp / (float)HUSingleton<CommonConfig>.Instance.GetExpNeed(User.Me.Level);

            HUSingleton<CommonConfig>.Instance.PlayMuchRewardsSoundEffect(_pageData.RewardList);

            // Every pooled item is hidden first, then the first RewardList.Count items are shown
            // again. With 3 pooled and 2 rewards, the third stays hidden; with 5 rewards, 2 new
            // items are instantiated under _itemParent5 and appended.
            foreach (var r in existRewards)
            {
                r.gameObject.SetActive(false);
            }
            for (int i = 0; i < _pageData.RewardList.Count; ++i)
            {
                if (i < existRewards.Count)
                {
                    existRewards[i].gameObject.SetActive(true);
                    existRewards[i].RefreshUI(_pageData.RewardList[i]);
                }
                else
                {
                    GameObject item5 = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", _itemParent5, 300);
                    CommonRewardItemUI temp = new CommonRewardItemUI();
                    temp.SetTransform(item5);
                    temp.RefreshUI(_pageData.RewardList[i]);
                    // New items are reset to local origin and unit scale under the parent.
                    temp.transform.localPosition = new Vector3(0, 0, 0);
                    temp.transform.localScale = new Vector3(1, 1, 1);
                    existRewards.Add(temp);
                }

            }
            
            


        }

    }

}
