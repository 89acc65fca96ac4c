/*
 * Shows one hero or boss portrait on a page, in a mode set by the refresh method called last:
 * RefreshBossHeroUI sets _uiHeroType to 1, RefreshFightHeroUI sets it to 2, and
 * RefreshFightHeroBtnUI sets it to 3. Each refresh method runs Initialize on first use, which
 * finds the child widgets and wires the icon click. Only mode 3 makes the icon hit-testable and
 * stores a user hero id and index. A click in that mode casts RevertAddHeroArgs with those values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIAdventurePageHero : DecorateMono
    {
        Image _stars;
        RectTransform _starsRect;
        Image _heroIcon;
        Image _heroCountry;
        Image _frame;
        StyleText _heroLevel;

        /// <summary>
        /// Guards the lazy Initialize so widgets are looked up and the click is bound only once.
        /// </summary>
        bool _isInit = false;
        /// <summary>
        /// Filled only by RefreshFightHeroBtnUI and sent back on click.
        /// </summary>
        int _heroIndex;
        HeroInfo _heroInfo;
        int _userHeroId;
        /// <summary>
        /// 1 == 英雄boss 2 == 招募英雄 3 == 点击按钮的选择英雄
        /// </summary>
        int _uiHeroType = 0;


        void Initialize()
        {
            LoadContent();

            UIEventListener.Get(_heroIcon.gameObject).OnClick = delegate (GameObject go, PointerEventData Data)
            {
                // Clicks in modes 1 and 2 are ignored.
                if (_uiHeroType == 3)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new RevertAddHeroArgs(_userHeroId, _heroIndex));
                }
            };

            _isInit = true;
        }

        void LoadContent()
        {
            _heroIcon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            _heroCountry = UIUtil.FindComponent<Image>(transform, "nationIcon");
            _heroLevel = UIUtil.FindComponent<StyleText>(transform, "lvlBg/lvlText");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            _frame = UIUtil.FindComponent<Image>(transform, "frame");
        }


        public void RefreshBossHeroUI(BossInfo boss)
        {
            if (!_isInit)
            {
                Initialize();
            }

            _heroIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(boss.BossTemplate.IconPath);
            // Bosses always use the GREEN rarity frame, and their star image comes from the star
            // display config for BossTemplate.Star rather than from a template sprite.
            _frame.sprite = UIUtil.GetHeroRarityFrame(ERarity.GREEN);
            _heroCountry.sprite = UISpriteManager.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(boss.BossTemplate.CountryType));
            // The level colour style is not set here, so it keeps whatever an earlier refresh
            // left.
            _heroLevel.text = boss.BaseUserData.Level.ToString();

            HeroStarDisplayConfigData displayItem = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(boss.BossTemplate.Star);
            _stars.sprite = UISpriteManager.Instance.GetSpriteByPath(displayItem.DisplayImagePath);
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, displayItem.ImageLength);

            // With raycastTarget off, the icon receives no pointer events, so a boss portrait
            // cannot be clicked.
            _heroIcon.raycastTarget = false;
            _uiHeroType = 1;
        }

        public void RefreshFightHeroUI(HeroInfoTemplate info, int level, bool isResonance = false)
        {
            if (!_isInit)
            {
                Initialize();
            }

            _heroIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(info.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(info.Rarity);
            _heroCountry.sprite = UISpriteManager.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(info.CountryType));
            _heroLevel.text = level.ToString();
            _heroLevel.FontColorStyle = isResonance ? StyleText.ColorStyle.Cyan : StyleText.ColorStyle.Yellow;
            _heroLevel.UpdateColor();
            _heroLevel.UpdateSize();

            // Display-only: the icon does not receive clicks in this mode.
            _heroIcon.raycastTarget = false;

            _stars.sprite = info.StarImage;
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, info.StarImageWidth);

            _uiHeroType = 2;
        }

        public void RefreshFightHeroBtnUI(HeroInfoTemplate info, int level, int userHeroId, int heroIndex, bool isResonance)
        {
            if (!_isInit)
            {
                Initialize();
            }

            _heroIndex = heroIndex;
            _userHeroId = userHeroId;
            _heroIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(info.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(info.Rarity);
            _heroCountry.sprite = UISpriteManager.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(info.CountryType));
            _heroLevel.text = level.ToString();
            _heroLevel.FontColorStyle = isResonance ? StyleText.ColorStyle.Cyan : StyleText.ColorStyle.Yellow;
            _heroLevel.UpdateColor();
            _heroLevel.UpdateSize();

            _stars.sprite = info.StarImage;
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, info.StarImageWidth);

            // Only this mode lets the icon receive clicks, which cast RevertAddHeroArgs with the
            // values stored above.
            _heroIcon.raycastTarget = true;

            _uiHeroType = 3;
        }
    }
}
