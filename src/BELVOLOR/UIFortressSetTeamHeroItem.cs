/*
 * Feeds the hero list of the fortress team setup screen through a loop scroll. Each
 * UIFortressSetTeamHeroItemLoopData pairs a FortressHeroInfo with whether that hero is already in
 * the team. ReloadContent binds the widgets of one cell, Refresh draws the cell from its data, and
 * InitButtonEvents wires the icon for the hero at the given index. Tapping a living hero
 * broadcasts FortressChooseTeamPosHeroEventArgs. The widget fields hold the cell last passed to
 * ReloadContent, so ReloadContent must run for a cell before Refresh or InitButtonEvents act on
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Carries the hero the player tapped in the list.
    /// </summary>
    public class FortressChooseTeamPosHeroEventArgs : MMMessageEventArgs
    {
        public FortressHeroInfo SelectHero;
        public FortressChooseTeamPosHeroEventArgs(FortressHeroInfo info)
            : base(3, "Fortress_U2U")
        {
            SelectHero = info;
        }
    }

    public class UIFortressSetTeamHeroItemLoopData : UnityEngine.UI.LoopScrollBaseData
    {
        public FortressHeroInfo FortressHero;
        /// <summary>
        /// Does not block taps, because the click handler checks only HP. It only drives the mask
        /// and the chosen tag.
        /// </summary>
        public bool IsInTeam;
        public UIFortressSetTeamHeroItemLoopData(FortressHeroInfo hero,bool isInTeam)
        {
            FortressHero = hero;
            IsInTeam = isInTeam;
        }
    }
    public class UIFortressSetTeamHeroLoopScroll : LoopMonoBase
    {
        /// <summary>
        /// Created eagerly, and all of its widget fields stay null until ReloadContent runs.
        /// </summary>
        public static UIFortressSetTeamHeroLoopScroll Instance = new UIFortressSetTeamHeroLoopScroll();
        private GameObject _inTeamMask;
        private Image _icon;
        private Text _heroLevel;
        private Image _nationIcon;
        private RectTransform _starsRect;
        private Image _stars;
        private Image _frame;
        private Transform _skillCostIcon;
        private Text _skillCostLabel;
        private Image _hpFillBar;
        private GameObject _deathTag;
        private GameObject _chosenTag;
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // Captured by the handlers below, so a tap always reports the hero taken from
            // data[index] when the handlers were wired.
            FortressHeroInfo heroId = (data[index] as UIFortressSetTeamHeroItemLoopData).FortressHero;
            UIEventListener.Get(_icon.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                // Heroes with HpPercent at 0 or below send nothing, matching the death tag that
                // Refresh shows.
                if (heroId.UserData.HpPercent>0)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new FortressChooseTeamPosHeroEventArgs(heroId));
                }
            };
            // The bounce component is searched in the icon's parents on every press and release.
            UIEventListener.Get(_icon.gameObject).OnDown = delegate (GameObject obj, UnityEngine.EventSystems.PointerEventData pData) { obj.transform.GetComponentInParent<UIButtonBounce>().OnDown(); };
            UIEventListener.Get(_icon.gameObject).OnUp = delegate (GameObject obj, UnityEngine.EventSystems.PointerEventData pData) { obj.transform.GetComponentInParent<UIButtonBounce>().OnUp(); };
        }

        public override void ReloadContent(Transform transform)
        {
            _inTeamMask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            _icon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            _heroLevel = UIUtil.FindComponent<Text>(transform, "lvlBg/lvlText");
            _nationIcon = UIUtil.FindComponent<Image>(transform, "nationIcon");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
            _frame = UIUtil.FindComponent<Image>(transform, "frame");
            _skillCostIcon = UIUtil.FindComponent<Transform>(transform, "skillCastIcon");
            _skillCostLabel = UIUtil.FindComponent<Text>(transform, "skillCastIcon/skillCastLabel");
            _hpFillBar = UIUtil.FindComponent<Image>(transform, "HPBarBg/HPProgress");
            _deathTag = UIUtil.FindComponent<Transform>(transform, "mask/deathTag").gameObject;
            _chosenTag = UIUtil.FindComponent<Transform>(transform, "mask/chosenTag").gameObject;
        }

        private void SetStar(int star)
        {

        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var item = data as UIFortressSetTeamHeroItemLoopData;
            var hero = item.FortressHero;
            bool isHpZero = hero.UserData.HpPercent <= 0;
            // The mask covers a hero that is in the team or out of HP. The two tags tell which
            // applies, and a dead hero that is in the team shows both.
            _inTeamMask.SetActive(item.IsInTeam|| isHpZero);

            _deathTag.SetActive(isHpZero);
            _chosenTag.SetActive(item.IsInTeam);
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(hero.HeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(hero.HeroTemplate.Rarity);
            _heroLevel.text = hero.Level.ToString();
            _nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(hero.HeroTemplate.CountryType));
            // Same 0 to 10000 HP scale as the team slot: 2500 fills a quarter of the bar.
            _hpFillBar.fillAmount = hero.UserData.HpPercent / 10000f;
            _stars.sprite = hero.HeroTemplate.StarImage;
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, hero.HeroTemplate.StarImageWidth);
            // A cost of 0 hides the badge and returns before the label is set.
            if (hero.ManualCastSkill.SkillCost == 0)
            {
                _skillCostIcon.gameObject.SetActive(false);
                return;
            }
            _skillCostIcon.gameObject.SetActive(true);
            _skillCostLabel.text = hero.ManualCastSkill.SkillCost.ToString();
        }
    }
}
