/*
 * Shows the defeat popup after a fight and sends the player onward. Open hides the confirm button,
 * detail button and main part, plays tween 1, and reveals them with a fade before tween 2. Every
 * navigation button goes through ConfirmPage, which either runs the chosen action at once (a tower
 * fight with fast-fight enabled) or hands it to the scene switch to run when the switch closes.
 * The detail button instead opens the fight result breakdown from the FightStats blackboard entry.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

namespace BELVOLOR
{
    public class UIBattleLosePopupData : UIBaseData
    {
        /// <summary>
        /// Decides where confirm returns to and, for TOWER, whether ConfirmPage runs its action
        /// directly instead of through the scene switch.
        /// </summary>
        public FightModule FailedModule;
        public bool IsFastFightMode;
    }

    [UIWindow(uiWindowPrefabPath: "BattleLosePopup/BattleLosePopup", uiWindowType: UIWindowType.Popup)]
    public class UIBattleLosePopup : UIBaseWindow
    {
        private GameObject _confirmBtn;
        private GameObject _enhanceEquipBtn;
        private GameObject _upgradeHeroBtn;
        private GameObject _summonBtn;
        private GameObject _detailBtn;
        private GameObject mainPart;
        private CanvasGroup mainPartCanvas;
        private UIBattleLosePopupData _uiData;
        private GameObject _lvlupGuiderFinger;
        protected override void LoadContent()
        {
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "confirmBtn").gameObject;
            _enhanceEquipBtn = UIUtil.FindComponent<Transform>(transform, "bg/mainPart/icon1").gameObject;
            _upgradeHeroBtn = UIUtil.FindComponent<Transform>(transform, "bg/mainPart/icon2").gameObject;
            _summonBtn = UIUtil.FindComponent<Transform>(transform, "bg/mainPart/icon3").gameObject;
            _detailBtn = UIUtil.FindComponent<Transform>(transform, "detailBtn").gameObject;
            this.mainPart = UIUtil.FindComponent<Transform>(transform, "bg/mainPart").gameObject;
            this.mainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform, "bg/mainPart");
            _lvlupGuiderFinger = UIUtil.FindComponent<Transform>(_upgradeHeroBtn.transform, "finger").gameObject;
        }

        protected override void Init()
        {
            base.Init();
            // Confirm reloads the page of the mode that was lost, either instance or tower page
            // data; any other module passes null as the action.
            UIEventListener.Get(_confirmBtn).OnClick = (_, __) =>
            {
                if (_uiData.FailedModule == FightModule.INSTANCE)
                {
                    ConfirmPage(CS2GSHandler.ReqInstancePageData);
                }
                else if (_uiData.FailedModule == FightModule.TOWER)
                {
                    ConfirmPage(CS2GSHandler.ReqTrainTowerPageData);
                }
                else
                {
                    ConfirmPage(null);
                }
            };

            UIEventListener.Get(_enhanceEquipBtn).OnClick = (_, __) =>
            {   
                // Opens hero details for the first hero after sorting with the shared reverse
                // comparer; PageId 2 here, against 1 on the upgrade button, selects the page.
                // Indexing [0] requires the player to own at least one hero.
                ConfirmPage(()=>{
                    UIHeroDetailWindowData dataE = new UIHeroDetailWindowData();
                    dataE.MyAllHero = User.Me.GetHeroes();
                    dataE.MyAllHero.Sort(HeroResolveValueComparer.SharedReverseComparer);
                    dataE.DetailHeroInfo = dataE.MyAllHero[0];
                    dataE.PageId = 2;
                    DQWindowManager.Instance.OpenWindow<UIHeroDetailWindow>(dataE);
                });
            };
            UIEventListener.Get(_upgradeHeroBtn).OnClick = (_, __) =>
            {
                ConfirmPage(()=>{
                    UIHeroDetailWindowData dataE = new UIHeroDetailWindowData();
                    dataE.MyAllHero = User.Me.GetHeroes();
                    dataE.MyAllHero.Sort(HeroResolveValueComparer.SharedReverseComparer);
                    dataE.DetailHeroInfo = dataE.MyAllHero[0];
                    dataE.PageId = 1;
                    DQWindowManager.Instance.OpenWindow<UIHeroDetailWindow>(dataE);
                });
            };
            UIEventListener.Get(_summonBtn).OnClick = (_, __) =>
            {
                // The summon type is written to the blackboard before the summon page data is
                // requested, so the entry exists before the request is sent.
                GS2CSHandler.BlackBoard.WriteInfo("TargetSummonActivityType", SummonActivityType.NormalSummon);
                ConfirmPage(CS2GSHandler.ReqSummonPageData);
            };

            UIEventListener.Get(_detailBtn).OnClick = (_, __) => {
                        // Expects the battle to have stored a FightStats entry; side A fills the
                        // player's team and tag, side B the enemy's.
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
            _uiData = baseData as UIBattleLosePopupData;
            _confirmBtn.gameObject.SetActive(false);
            mainPart.SetActive(false);
            _detailBtn.SetActive(false);
            // Tween 1 runs first. Only in its completion callback are the parts shown, the main
            // part faded from alpha 0 to 1 over 0.6 seconds, and tween 2 started.
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, ()=>{
                _confirmBtn.gameObject.SetActive(true);
                mainPart.SetActive(true);
                mainPartCanvas.alpha = 0;
                mainPartCanvas.DOFade(1, 0.6f);
                _detailBtn.SetActive(true);
                gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(2, false, null);
            });
            // Tutorial case: at stage 20 or below with tutorial group 24 finished, the finger
            // appears on the upgrade-hero button. The enhance, summon and confirm images stop
            // taking raycasts, so those three buttons can't be clicked.
            if(User.Me.CurStageId <= 20 && User.Me.FinishedTutoGroups.Contains(24))
            {
                _lvlupGuiderFinger.SetActive(true);
                _enhanceEquipBtn.GetComponent<Image>().raycastTarget = false;
                _summonBtn.GetComponent<Image>().raycastTarget = false;
                _confirmBtn.GetComponent<Image>().raycastTarget = false;
            }
            
        }

        /// <summary>
        /// Closes this popup on both paths. With a tower loss and fast fight on, the action runs
        /// immediately. Otherwise event 27 goes to "UI2Battle" and the action is registered with
        /// SceneSwitch.SetOnClose, so it runs when that switch closes.
        /// </summary>
        private void ConfirmPage(Action confirmAction)
        {
            if (_uiData.FailedModule == FightModule.TOWER && User.Me.LocalConfig.TowerFastFight)
            {
                confirmAction();
                DQWindowManager.Instance.CloseWindow<UIBattleLosePopup>();
            }
            else
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(27, "UI2Battle");
                DQWindowManager.Instance.SceneSwitch.SetOnClose(confirmAction);
                DQWindowManager.Instance.CloseWindow<UIBattleLosePopup>();
            }
        }
    }

}
