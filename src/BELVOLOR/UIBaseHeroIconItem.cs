/*
 * Hero icon widget that finds its child images and level text once in Initialize and fills them
 * from a hero template in RefreshItem. The child paths are the same ones UIBaseHeroLoopScroll uses
 * for its cells.
 */
using UnityEngine;
using MMLib;
using MMLib.UI;
using UnityEngine.UI;
namespace BELVOLOR
{
    public class UIBaseHeroIconItem : DecorateMono
    {
        protected Image _stars;
        protected RectTransform _starsRect;
        protected Image _heroIcon;
        protected Image _heroCountry;
        protected Image _frame;
        protected StyleText _heroLevel;

        protected override void Initialize()
        {
			this._heroIcon = UIUtil.FindComponent<Image> (this.transform, "heroIcon");
			this._heroCountry = UIUtil.FindComponent<Image> (this.transform, "nationIcon");
            this._heroLevel = UIUtil.FindComponent<StyleText>(this.transform, "lvlBg/lvlText");
			this._stars = UIUtil.FindComponent<Image>(this.transform, "stars");
			// "stars" is looked up twice, once as an Image for the sprite and once as a
			// RectTransform for its width.
			this._starsRect = UIUtil.FindComponent<RectTransform>(this.transform, "stars");
            this._frame = UIUtil.FindComponent<Image>(this.transform, "frame");
        }

        /// <summary>
        /// Initialize must have run first, since every field is used here without a null check.
        /// </summary>
        public virtual void RefreshItem(HeroInfoTemplate template, int level, bool isResonance)
        {
            _heroIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(template.IconPath);
            this._frame.sprite = UIUtil.GetHeroRarityFrame(template.Rarity);
			this._stars.sprite = template.StarImage;
            this._heroCountry.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(template.CountryType));
			// Sets the star strip's width to the template's StarImageWidth and keeps the current
			// anchors.
			this._starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, (float)template.StarImageWidth);
            _heroLevel.text = level.ToString();
            // Resonance heroes show their level in the Resonance color style, and all others in
            // TextBrown. UpdateColor and UpdateSize apply the new style and text, so they come
            // after both are set.
            _heroLevel.FontColorStyle = isResonance ? StyleText.ColorStyle.Resonance : StyleText.ColorStyle.TextBrown;
            _heroLevel.UpdateColor();
            _heroLevel.UpdateSize();
            // Makes the icon receive pointer events again after a refresh.
            this._heroIcon.raycastTarget = true;
        }
    }
}
