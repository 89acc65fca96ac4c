/*
 * Shows a popup after a hero's star rises, comparing stars, rank crystals and attributes at the
 * current star with those of the next template. Open hides the info panel and plays the
 * non-looping appear Spine animation. When it completes, OnStarUp reveals the panel and effect,
 * hides the Spine, replays the tween, refreshes and opens a message box with data read from the
 * blackboard. Init relies on mask, the crystal parents and the Spine found by LoadContent.
 * Clicking the mask closes the window.
 */
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using Spine.Unity;
using Spine;

namespace BELVOLOR
{
    public class HeroStarUpSuccessPopupData : UIBaseData
    {
        /// <summary>
        /// The hero whose before and after figures are shown; RefreshUI reads its current template
        /// and its NextHeroId template.
        /// </summary>
        public HeroInfo thisHeroInfo;
    }


    [UIWindow("HeroStarUpWindow/StarUpSuccessPopup", UIWindowType.Popup)]
    public class HeroStarUpSuccessPopupUI : UIBaseWindow
    {
        private Image preStars;
        private Image nowStars;
        private GameObject[] preCrys;
        private GameObject[] nowCrys;
        private Transform preCry;
        private Transform nowCry;
        private Transform phyLine;
        private Transform magLine;
        private Text HPpre;
        private Text HPnow;
        private Text phyAtkPre;
        private Text phyAtkNow;
        private Text magAtkPre;
        private Text magAtkNow;
        private Text armourPre;
        private Text armourNow;
        private Text resPre;
        private Text resNow;
        private Image mask;
        private GameObject infoPart;
        private GameObject fx;
        private SkeletonGraphic starUpSpine;

        private HeroStarUpSuccessPopupData _uiData;

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(mask.gameObject).OnClick = (GameObject a, PointerEventData b) =>
            {
                // Closes through the window manager rather than only hiding this object.
                DQWindowManager.Instance.CloseWindow<HeroStarUpSuccessPopupUI>();
            };
            // All crystal children are activated first because GetComponentsInChildren skips
            // inactive objects by default; without this, crystals hidden earlier would be left out
            // of the arrays.
            ResetItems();
            preCrys = UIUtil.TransformArrayToGameObjectArray(preCry.GetComponentsInChildren<Image>());
            nowCrys = UIUtil.TransformArrayToGameObjectArray(nowCry.GetComponentsInChildren<Image>());
            // Fires for every completed animation on any track, so OnStarUp filters by name.
            starUpSpine.AnimationState.Complete += OnStarUp;
        }

        /// <summary>
        /// The reveal step; only the appear animation counts. RefreshUI runs again here, after Open
        /// already ran it, so the panel shows current figures when it becomes visible.
        /// </summary>
        private void OnStarUp(TrackEntry trackEntry)
        {
            if (trackEntry.Animation.Name == "appear")
            {
                infoPart.SetActive(true);
                fx.SetActive(true);
                starUpSpine.gameObject.SetActive(false);
                gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
                RefreshUI();
                var data = GS2CSHandler.BlackBoard.GetInfo<MessageBoxPopupData>("HeroStarUpSuccessTempRewardData", null);
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
            }
        }

        protected override void LoadContent()
        {
            preStars = UIUtil.FindComponent<Image>(transform, "bg/preStars");
            nowStars = UIUtil.FindComponent<Image>(transform, "bg/nowStars");
            preCry = UIUtil.FindComponent<Transform>(transform, "bg/attributeRaising/rank/preCrys");
            nowCry = UIUtil.FindComponent<Transform>(transform, "bg/attributeRaising/rank/afterCrys");
            phyLine = UIUtil.FindComponent<Transform>(transform, "bg/attributeRaising/physicalAttackRaising");
            magLine = UIUtil.FindComponent<Transform>(transform, "bg/attributeRaising/magicAttackRaising");
            HPpre = UIUtil.FindComponent<Text>(transform, "bg/attributeRaising/bloodRaising/bloodPre");
            HPnow = UIUtil.FindComponent<Text>(transform, "bg/attributeRaising/bloodRaising/bloodNow");
            phyAtkPre = UIUtil.FindComponent<Text>(transform, "bg/attributeRaising/physicalAttackRaising/physicalAttackPre");
            phyAtkNow = UIUtil.FindComponent<Text>(transform, "bg/attributeRaising/physicalAttackRaising/physicalAttackNow");
            magAtkPre = UIUtil.FindComponent<Text>(transform, "bg/attributeRaising/magicAttackRaising/magicAttackPre");
            magAtkNow = UIUtil.FindComponent<Text>(transform, "bg/attributeRaising/magicAttackRaising/magicAttackNow");
            armourPre = UIUtil.FindComponent<Text>(transform, "bg/attributeRaising/physicalDefenseRaising/physicalDefensePre");
            armourNow = UIUtil.FindComponent<Text>(transform, "bg/attributeRaising/physicalDefenseRaising/physicalDefenseNow");
            resPre = UIUtil.FindComponent<Text>(transform, "bg/attributeRaising/magicDefenseRaising/magicDefensePre");
            resNow = UIUtil.FindComponent<Text>(transform, "bg/attributeRaising/magicDefenseRaising/magicDefenseNow");
            infoPart = UIUtil.FindComponent<Transform>(transform, "bg").gameObject;
            fx = UIUtil.FindComponent<Transform>(transform, "UI_JingJie").gameObject;
            starUpSpine = UIUtil.FindComponent<SkeletonGraphic>(transform, "StarUpSpine");
            mask = UIUtil.FindComponent<Image>(transform, "mask");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as HeroStarUpSuccessPopupData;

            // Resets to the pre-animation state on every opening, since a previous opening leaves
            // the info panel shown and the Spine hidden.
            infoPart.SetActive(false);
            fx.SetActive(false);
            starUpSpine.gameObject.SetActive(true);
            // Plays on track 2 without looping, so the animation completes once and triggers the
            // reveal in OnStarUp.
            starUpSpine.AnimationState.SetAnimation(2, "appear", false);

            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
            RefreshUI();
        }

        /// <summary>
        /// Compares the hero at its current star with the next template at the same level and rank.
        /// A cost entry with IsMaxStar 1 leaves every field untouched. Each figure is the
        /// level/rank base attribute times a template fix factor, cast to int so it truncates: base
        /// HP 1000 with fixes 1.25 and 1.333 shows 1250, then 1333.
        /// </summary>
        public void RefreshUI()
        {
            HeroInfo _uiheroclone = _uiData.thisHeroInfo;
            HeroStarUpCostInfo nowInfo =HUSingleton<HeroManager>.Instance.GetStarUpCostInfo(_uiheroclone.HeroTemplate.Star);
            HeroStarUpCostInfo nextInfo = HUSingleton<HeroManager>.Instance.GetStarUpCostInfo(_uiheroclone.HeroTemplate.Star + 1);
            if (nowInfo.IsMaxStar == 1)
            {
                return;
            }
            ActorAttriFixInfo nowFixInfo = HUSingleton<ActorConfigDataManager>.Instance.GetAttriFixInfo(_uiheroclone.BaseTemplate.FixConfigId);
            // The next fix config comes from the template named by NextHeroId, not from star + 1.
            ActorAttriFixInfo nextFixInfo = HUSingleton<ActorConfigDataManager>.Instance.GetAttriFixInfo(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(_uiheroclone.HeroTemplate.NextHeroId).FixConfigId);
            ActorLevelAttriInfo actualAttri = HUSingleton<ActorConfigDataManager>.Instance.GetAttriLevelInfo(_uiheroclone.UserData.Level, _uiheroclone.UserData.Rank);

            SetStars(_uiheroclone.HeroTemplate.Star);
            // The crystal counts follow MaxRank of the current star level and of the next one.
            UIUtil.SetGameObjectShowArray(preCrys, nowInfo.MaxRank);
            UIUtil.SetGameObjectShowArray(nowCrys, nextInfo.MaxRank);
            HPpre.text = ((int)(actualAttri.HP *nowFixInfo.HPFix)).ToString();
            HPnow.text = ((int)(actualAttri.HP *nextFixInfo.HPFix )).ToString();

            // Only one attack line shows: Phy uses physical attack, and any other attack type uses
            // magic attack.
            if (_uiheroclone.HeroTemplate.AttackType == AtkType.Phy)
            {
                phyLine.gameObject.SetActive(true);
                magLine.gameObject.SetActive(false);
                phyAtkPre.text = ((int)(actualAttri.PhyAttack *nowFixInfo.PhyAtkFix)).ToString();
                phyAtkNow.text = ((int)(actualAttri.PhyAttack *nextFixInfo.PhyAtkFix)).ToString();
            }
            else
            {
                phyLine.gameObject.SetActive(false);
                magLine.gameObject.SetActive(true);
                magAtkPre.text = ((int)(actualAttri.MagAttack *nowFixInfo.MagAtkFix)).ToString();
                magAtkNow.text = ((int)(actualAttri.MagAttack *nextFixInfo.MagAtkFix)).ToString();
            }
            armourPre.text = ((int)(actualAttri.Armour *nowFixInfo.ArmourFix)).ToString(); 
            armourNow.text = ((int)(actualAttri.Armour *nextFixInfo.ArmourFix)).ToString();
            resPre.text = ((int)(actualAttri.MagicRes *nowFixInfo.MagResFix)).ToString();
            resNow.text = ((int)(actualAttri.MagicRes *nextFixInfo.MagResFix)).ToString();
        }

        /// <summary>
        /// Re-activates every crystal child; Init calls it before the arrays are collected.
        /// </summary>
        public void ResetItems()
        {

            for (int i = 0; i < preCry.childCount; i++)
            {
                preCry.GetChild(i).gameObject.SetActive(true);
            }
            for (int i = 0; i < nowCry.childCount; i++)
            {
                nowCry.GetChild(i).gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Display configs for star and star + 1 give each strip its sprite and width, e.g. star 4
        /// shows the 4-star strip before and the 5-star strip after.
        /// </summary>
        private void SetStars(int star)
        {
            HeroStarDisplayConfigData pre_info = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(star);
            HeroStarDisplayConfigData now_info = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(star + 1);
            preStars.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(pre_info.DisplayImagePath);
            preStars.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, pre_info.ImageLength);
            nowStars.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(now_info.DisplayImagePath);
            nowStars.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, now_info.ImageLength);
        }
    }
}
