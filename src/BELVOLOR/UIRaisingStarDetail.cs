/*
 * Shows a preview of a hero's next star: current and next star images, crystal rows sized by each
 * star's MaxRank, and HP, attack, armour and magic resistance computed for the current and the
 * next hero template. SetStarDetailData is the entry point. It runs init once to find the widgets,
 * make a click on the mask hide the panel and collect the crystal images, and then calls
 * RefreshUI.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIRaisingStarDetail : MMLib.UI.DecorateMono
    {
        /// <summary>
        /// Child Image objects under preCry and nowCry. They are filled in init and passed,
        /// together with each star's MaxRank, to SetGameObjectShowArray.
        /// </summary>
        private GameObject[] preCrys;
        private GameObject[] nowCrys;
        private Image preStar;
        private Image afterStar;
        private RectTransform preStarRect;
        private RectTransform afterStarRect;
        //星阶结晶
        private Transform preCry;
        private Transform nowCry;
        //攻击力界限
        private Transform phyLine;
        private Transform magLine;

        //升星详情预览提升数值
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

        private GameObject _mask;

        private bool _isInit = false;
        public void init()
        {

            LoadContent();


            // Clicking the mask only deactivates this panel; the data already shown stays until
            // the next refresh.
            UIEventListener.Get(_mask).OnClick = (go, evnetData) =>
            {
                this.gameObject.SetActive(false);
            };

            _isInit = true;

            // These must be built after LoadContent, because preCry and nowCry come from it.
            // GetComponentsInChildren also returns an Image on the container itself if it has one.
            preCrys = UIUtil.TransformArrayToGameObjectArray(preCry.GetComponentsInChildren<Image>());
            nowCrys = UIUtil.TransformArrayToGameObjectArray(nowCry.GetComponentsInChildren<Image>());
        }

        #region 控件初始化

        /// <summary>
        /// 加载ui控件
        /// </summary>
        protected void LoadContent()
        {
            preStar = UIUtil.FindComponent<Image>(this.transform, "bg/preStar");
            afterStar = UIUtil.FindComponent<Image>(this.transform, "bg/nowStar");
            preStarRect = UIUtil.FindComponent<RectTransform>(this.transform, "bg/preStar");
            afterStarRect = UIUtil.FindComponent<RectTransform>(this.transform, "bg/nowStar");
            preCry = UIUtil.FindComponent<Transform>(transform, "bg/attributeRaising/rank/preCrys");
            nowCry = UIUtil.FindComponent<Transform>(transform, "bg/attributeRaising/rank/afterCrys");
            phyLine = UIUtil.FindComponent<Transform>(transform, "bg/attributeRaising/physicalAttackRaising");
            magLine = UIUtil.FindComponent<Transform>(transform, "bg/attributeRaising/magicAttackRaising");
            HPpre = UIUtil.FindComponent<Text>(this.transform, "bg/attributeRaising/bloodRaising/bloodPre");
            HPnow = UIUtil.FindComponent<Text>(this.transform, "bg/attributeRaising/bloodRaising/bloodNow");
            phyAtkPre = UIUtil.FindComponent<Text>(this.transform, "bg/attributeRaising/physicalAttackRaising/physicalAttackPre");
            phyAtkNow = UIUtil.FindComponent<Text>(this.transform, "bg/attributeRaising/physicalAttackRaising/physicalAttackNow");
            magAtkPre = UIUtil.FindComponent<Text>(this.transform, "bg/attributeRaising/magicAttackRaising/magicAttackPre");
            magAtkNow = UIUtil.FindComponent<Text>(this.transform, "bg/attributeRaising/magicAttackRaising/magicAttackNow");
            armourPre = UIUtil.FindComponent<Text>(this.transform, "bg/attributeRaising/physicalDefenseRaising/physicalDefensePre");
            armourNow = UIUtil.FindComponent<Text>(this.transform, "bg/attributeRaising/physicalDefenseRaising/physicalDefenseNow");
            resPre = UIUtil.FindComponent<Text>(this.transform, "bg/attributeRaising/magicDefenseRaising/magicDefensePre");
            resNow = UIUtil.FindComponent<Text>(this.transform, "bg/attributeRaising/magicDefenseRaising/magicDefenseNow");
            _mask = UIUtil.FindComponent<Transform>(this.transform, "mask").gameObject;
        }

        #endregion 控件初始化

        public void SetStarDetailData(HeroInfo info)
        {
            if (!_isInit)
            {
                init();
            }
            RefreshUI(info);
        }

        public void RefreshUI(HeroInfo info)
        {
            // Costs for the current and the next star: MaxRank of each sizes a crystal row, and
            // IsMaxStar of the current one stops the refresh.
            var curStarCost = MMLib.HUSingleton<HeroManager>.Instance.GetStarUpCostInfo(info.HeroTemplate.Star);
            var nextStarCost = MMLib.HUSingleton<HeroManager>.Instance.GetStarUpCostInfo(info.HeroTemplate.Star + 1);
            // Star images are set before the max-star check, so they update even when the
            // attribute rows are left as they were.
            SetNewStar(info.HeroTemplate.Star);

            if (curStarCost.IsMaxStar == 1)
            {
                return;
            }

            // Each value is the base value for the hero's level and rank multiplied by a template
            // fix factor. The next values use the fix config of the NextHeroId template with the
            // same level and rank.
            var curFixInfo = MMLib.HUSingleton<ActorConfigDataManager>.Instance.GetAttriFixInfo(info.BaseTemplate.FixConfigId);
            var nextFixInfo = MMLib.HUSingleton<ActorConfigDataManager>.Instance.GetAttriFixInfo(MMLib.HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(info.HeroTemplate.NextHeroId).FixConfigId);
            var attriInfo = MMLib.HUSingleton<ActorConfigDataManager>.Instance.GetAttriLevelInfo(info.UserData.Level, info.UserData.Rank);

            UIUtil.SetGameObjectShowArray(preCrys, curStarCost.MaxRank);
            UIUtil.SetGameObjectShowArray(nowCrys, nextStarCost.MaxRank);

            // The int cast truncates: base HP 1000 with fixes 1.25 and 1.37 shows 1250 and 1370.
            HPpre.text = ((int)(attriInfo.HP * curFixInfo.HPFix)).ToString();
            HPnow.text = ((int)(attriInfo.HP * nextFixInfo.HPFix)).ToString();

            // AttackType 0 shows the physical attack row and hides the magic one; any other value
            // does the reverse, and the texts of the hidden row are not updated.
            if ((int)info.HeroTemplate.AttackType == 0)
            {
                phyLine.gameObject.SetActive(true);
                magLine.gameObject.SetActive(false);

                phyAtkPre.text = ((int)(attriInfo.PhyAttack * curFixInfo.PhyAtkFix)).ToString();
                phyAtkNow.text = ((int)(attriInfo.PhyAttack * nextFixInfo.PhyAtkFix)).ToString();
            }
            else
            {
                phyLine.gameObject.SetActive(false);
                magLine.gameObject.SetActive(true);
                magAtkPre.text = ((int)(attriInfo.MagAttack * curFixInfo.MagAtkFix)).ToString();
                magAtkNow.text = ((int)(attriInfo.MagAttack * nextFixInfo.MagAtkFix)).ToString();
            }
            armourPre.text = ((int)(attriInfo.Armour * curFixInfo.ArmourFix)).ToString();
            armourNow.text = ((int)(attriInfo.Armour * nextFixInfo.ArmourFix)).ToString();

            resPre.text = ((int)(attriInfo.MagicRes * curFixInfo.MagResFix)).ToString();
            resNow.text = ((int)(attriInfo.MagicRes * nextFixInfo.MagResFix)).ToString();
        }

        /// <summary>
        /// Looks up the display configs for star and star + 1 and applies each sprite and width to
        /// the before and after images.
        /// </summary>
        private void SetNewStar(int star)
        {
            var curImageCfg = MMLib.HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(star);
            var nextImageCfg = MMLib.HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(star + 1);


            preStar.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(curImageCfg.DisplayImagePath);
            preStarRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, curImageCfg.ImageLength);
            afterStar.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(nextImageCfg.DisplayImagePath);
            afterStarRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, nextImageCfg.ImageLength);
        }

    }
}
