/*
 * Binds one row of the owned-hero scroll list to a HeroInfo. The scroll's data handler uses the
 * single static Instance for every cell. It calls ReloadContent to point the fields at that cell's
 * transform, then InitButtonEvents, then Refresh, so the fields always describe the most recently
 * bound cell. Refresh fills the icon, name, nation, rarity frame and badge, level, stars and
 * attack-team tick from the hero's template and user data. Tapping the icon opens the hero detail
 * window.
 */
using UnityEngine;
using MMLib;
using MMLib.UI;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

namespace BELVOLOR
{
    public class HeroSelectItemPrefebUI : LoopMonoBase
    {
        private Image heroIcon;
        private Text heroNameLabel;
        private Image frame;

        private GameObject fightTick;
        private Image nationIcon;
        private StyleText heroLevelLabel;

        private RectTransform _starsRect;
        private Image _stars;
        private Transform _skillCostIcon;
        private Text _skillCostLabel;

        private Image rareIcon;

        /// <summary>
        /// Shared by every cell. It holds no per-cell state beyond the component references reset
        /// by ReloadContent, which must run before the other two overrides.
        /// </summary>
        public static HeroSelectItemPrefebUI Instance = new HeroSelectItemPrefebUI();

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            var castData = data[index] as HeroSelectLoopItemData;
            // The hero is captured in a local, so the click lambda keeps this cell's hero even
            // after Instance is rebound to another cell.
            HeroInfo _thisHeroData = castData.ThisHeroInfo;

            UIEventListener.Get(heroIcon.gameObject).OnClick = (go, eventData) =>
            {
                UIHeroDetailWindowData uiData = new UIHeroDetailWindowData();
                // The detail window gets all of the user's heroes, sorted with the shared reverse
                // comparer on each click, with this hero as the one to show.
                uiData.MyAllHero = User.Me.GetHeroes();
                uiData.MyAllHero.Sort(HeroResolveValueComparer.SharedReverseComparer);
                uiData.DetailHeroInfo = _thisHeroData;
                DQWindowManager.Instance.OpenWindow<UIHeroDetailWindow>(uiData);
            };
        }



        public override void ReloadContent(Transform transform)
        {
            heroIcon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            heroNameLabel = UIUtil.FindComponent<Text>(transform, "heroNameLabel");
            fightTick = UIUtil.FindComponent<Transform>(transform, "fightTick").gameObject;
            nationIcon = UIUtil.FindComponent<Image>(transform, "nationIcon");
            heroLevelLabel = UIUtil.FindComponent<StyleText>(transform, "lvlBg/lvlText");
            frame = UIUtil.FindComponent<Image>(transform, "frame");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
            _skillCostIcon = UIUtil.FindComponent<Transform>(transform, "skillCastIcon");
            _skillCostLabel = UIUtil.FindComponent<Text>(transform, "skillCastIcon/skillCastLabel");
            rareIcon = UIUtil.FindComponent<Image>(transform, "rare");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var castData = data as HeroSelectLoopItemData;
            HeroInfo _thisHeroData = castData.ThisHeroInfo;

            // The tick marks heroes placed in the attack team. Membership in other team kinds does
            // not show it.
            if (_thisHeroData.CheckIsInTeam(TeamPosType.ATTACK))
            {
                fightTick.SetActive(true);
            }
            else
            {
                fightTick.SetActive(false);
            }

            nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_thisHeroData.HeroTemplate.CountryType));
            heroNameLabel.text = _thisHeroData.HeroTemplate.LocalTitle;
            heroIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_thisHeroData.HeroTemplate.IconPath);
            frame.sprite = UIUtil.GetHeroRarityFrame(_thisHeroData.HeroTemplate.Rarity);
            heroLevelLabel.text = _thisHeroData.UserData.Level.ToString();

            // Resonance heroes get the Status1 colour style and others get Status2. UpdateColor
            // and UpdateSize run after both the text and the style are set.
            if (castData.ThisHeroInfo.UserData.IsResonance)
            {
                heroLevelLabel.FontColorStyle = StyleText.ColorStyle.Status1;
            }
            else
            {
                heroLevelLabel.FontColorStyle = StyleText.ColorStyle.Status2;
            }
            heroLevelLabel.UpdateColor();
            heroLevelLabel.UpdateSize();
            _stars.sprite = _thisHeroData.HeroTemplate.StarImage;
            // The width is taken from the template's StarImageWidth, so the rect matches the star
            // sprite chosen for that hero.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _thisHeroData.HeroTemplate.StarImageWidth);

            rareIcon.sprite = UIUtil.GetHeroERarityIcon(_thisHeroData.HeroTemplate.Rarity);

            // The skill cost badge is hidden for every hero in this list.
            _skillCostIcon.gameObject.SetActive(false);
        }


    }
}
