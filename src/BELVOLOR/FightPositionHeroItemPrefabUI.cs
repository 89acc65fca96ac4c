/*
 * Shows one team-position slot as a hero, a boss or an empty slot. The first refresh call runs
 * init, which finds the child components. It also wires press and release on the slot's own Image
 * to a bounce effect and to a PressPositionButton message that carries positionID. Each of the
 * three refresh methods hides the heroItem subtree when its argument is null. Otherwise it fills
 * in the icon, name, level, nation icon and stars. Only the ITeamPosHero overload keeps its
 * argument, tints the level by resonance and shows a skill-cost badge.
 */
using MMLib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib.UI;

namespace BELVOLOR
{
    public class FightPositionHeroItemPrefabUI : DecorateMono
    {
        /// <summary>
        /// Slot number sent in the PressPositionButton message each time the slot's background is
        /// released.
        /// </summary>
        public int positionID;

        private Image _icon;
        private Text _heroName;
        private Image bg;
        private Transform _heroItem;
        private StyleText _heroLevel;
        private Image _countryIcon;
        private RectTransform _starsRect;
        private Image _stars;
        private Image _frame;
        private Transform _skillCostIcon;
        private Text _skillCostLabel;
        
        /// <summary>
        /// Hero from the last RefreshUI(ITeamPosHero) call, or null after an empty refresh of that
        /// overload.
        /// </summary>
        private ITeamPosHero _uiHeroInfo;

        /// <summary>
        /// Makes init run once; every public refresh method checks it first, so the fields are set
        /// before use.
        /// </summary>
        private bool _isInit;
        private void init()
        {
            // This must come before the listener setup, because bg is assigned here and
            // bg.gameObject would otherwise throw.
            LoadContent();
            _isInit = true;
            UIEventListener.Get(bg.gameObject).OnDown = (a, b) =>
            {
                (this.GetComponent<UIButtonBounce>() ).OnDown();
            };

            // Release plays the bounce and then broadcasts this slot's positionID, even when the
            // slot is empty.
            UIEventListener.Get(bg.gameObject).OnUp = (a, b) =>
            {
                (this.GetComponent<UIButtonBounce>() ).OnUp();
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this,
                    new PressPositionButtonEventArgs((int)(WindowMsgID.PressPositionButton), positionID));
            };
            
        }

        private void LoadContent()
        {
            _icon         = UIUtil.FindComponent<Image>(transform,"heroItem/heroIcon");
            _heroName     = UIUtil.FindComponent<Text>(transform,"heroItem/heroNameLabel");
            // bg is the Image on the root rather than on a child path, so presses still register
            // when heroItem is hidden for an empty slot.
            bg            = this.gameObject.GetComponent<Image>();
            _heroItem     = UIUtil.FindComponent<Transform>(transform,"heroItem");
            _heroLevel    = UIUtil.FindComponent<StyleText>(transform,"heroItem/lvlBg/lvlText");
            _countryIcon  = UIUtil.FindComponent<Image>(transform,"heroItem/nationIcon");
            // The same "heroItem/stars" node is fetched twice: as a RectTransform for its width
            // and as an Image for its sprite.
            _starsRect    = UIUtil.FindComponent<RectTransform>(transform,"heroItem/stars");
            _stars        = UIUtil.FindComponent<Image>(transform,"heroItem/stars");
            _frame        = UIUtil.FindComponent<Image>(transform,"heroItem/frame");
            _skillCostIcon = UIUtil.FindComponent<Transform>(transform,"heroItem/skillCastIcon");
            _skillCostLabel = UIUtil.FindComponent<Text>(transform,"heroItem/skillCastIcon/skillCastLabel");
        }

        /// <summary>
        /// Uses the template's ready-made star sprite and resizes the strip horizontally to
        /// StarImageWidth, keeping the current anchors.
        /// </summary>
        private void SetStar(HeroInfoTemplate template)
        {
            _stars.sprite =  template.StarImage;
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, template.StarImageWidth);
        }

        /// <summary>
        /// Shows a hero from its template alone, with the level given by the caller. It leaves the
        /// level colour style as it was, always hides the skill-cost badge, and does not update
        /// _uiHeroInfo.
        /// </summary>
        public void RefreshUI(HeroInfoTemplate hero, int level)
        {
            if (!_isInit)
            {
                init();
            }
            
            if (hero == null)
            {
                // Only the heroItem subtree is hidden; the root image and its press handlers stay
                // active.
                _heroItem.gameObject.SetActive(false);
                return;
            }
            _heroItem.gameObject.SetActive(true);
            
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(hero.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(hero.Rarity);
            _heroName.text = hero.LocalTitle;
            _heroLevel.text = level.ToString();
            _countryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(hero.CountryType));
            SetStar(hero);
            _skillCostIcon.gameObject.SetActive(false);
        }
        
        public void RefreshUI(ITeamPosHero hero) 
        {
            if (!_isInit)
            {
                init();
            }
            
            _uiHeroInfo = hero;
            
            if ( _uiHeroInfo == null)
            {
                _heroItem.gameObject.SetActive(false);
                return;
            }
            _heroItem.gameObject.SetActive(true);
            _icon.sprite  = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiHeroInfo.HeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(_uiHeroInfo.HeroTemplate.Rarity);
            _heroName.text = _uiHeroInfo.HeroTemplate.LocalTitle;
            _heroLevel.text = _uiHeroInfo.Level.ToString();
            // White when IsResonance is set, otherwise Green; UpdateColor and UpdateSize are
            // called after the style is assigned.
            _heroLevel.FontColorStyle = _uiHeroInfo.IsResonance? StyleText.ColorStyle.White: StyleText.ColorStyle.Green;
            _heroLevel.UpdateColor();
            _heroLevel.UpdateSize();
            _countryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_uiHeroInfo.HeroTemplate.CountryType));
            SetStar(_uiHeroInfo.HeroTemplate);
            
            // A cost of 0 hides the badge; for example, SkillCost 3 shows the badge with the text
            // "3".
            if (_uiHeroInfo.ManualCastSkill.SkillCost == 0)
            {
                _skillCostIcon.gameObject.SetActive(false);
                return;
            }
            
            _skillCostIcon.gameObject.SetActive(true);
            _skillCostLabel.text = _uiHeroInfo.ManualCastSkill.SkillCost.ToString();
        }

        /// <summary>
        /// The boss overload takes its star sprite and width from CommonConfig's display entry for
        /// BossTemplate.Star instead of from a hero template.
        /// </summary>
        public void RefreshBossInfoUI(BossInfo boss)
        {
            if (!_isInit)
            {
                init();
            }
            
            if (boss == null)
            {
                _heroItem.gameObject.SetActive(false);
                return;
            }
            _heroItem.gameObject.SetActive(true);
            
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(boss.BossTemplate.IconPath);
            _heroName.text = boss.BossTemplate.LocalName;
            _heroLevel.text = boss.UserData.Level.ToString();
            _countryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(boss.BossTemplate.CountryType));
            
            var starConf = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(boss.BossTemplate.Star);
            
            _stars.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(starConf.DisplayImagePath);
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, starConf.ImageLength);
            
            // Assigning OnClick replaces any earlier handler, so the popup opens for the boss from
            // the most recent call.
            UIEventListener.Get(_icon.gameObject).OnClick = (a,b) =>
            {
                DQWindowManager.Instance.OpenWindow<UIStageEnemyInfoPopup>(new UIStageEnemyData
                {
                    Boss = boss,
                });
            };
        }
        
        
    }
}
