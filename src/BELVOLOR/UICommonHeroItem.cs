/*
 * Reusable hero cell that looks up its child widgets once and then redraws them from a hero
 * template and a level. Initialize finds the portrait, nation badge, star strip, level label and
 * rarity frame by child path, so RefreshUI must not run before it. Each RefreshUI call overwrites
 * all six cached widgets, so a recycled cell keeps nothing from its previous hero.
 */
namespace BELVOLOR
{
    using MMLib;
    using MMLib.UI;
    using UnityEngine;
    using UnityEngine.UI;

    public class UICommonHeroItem : DecorateMono
    {
        private Image _heroIcon;
        private Image _heroCountry;
        private Image _star;
        private RectTransform _starRect;
        private Text _heroLevel;
        private Image _frame;

        protected override void Initialize()
        {
            this._heroIcon = UIUtil.FindComponent<Image>(base.transform, "heroIcon");
            this._heroCountry = UIUtil.FindComponent<Image>(base.transform, "nationIcon");
            this._star = UIUtil.FindComponent<Image>(base.transform, "stars");
            // The same "stars" child is looked up twice: once as an Image to swap its sprite, and
            // once as a RectTransform so its width can be changed.
            this._starRect = UIUtil.FindComponent<RectTransform>(base.transform, "stars");
            this._heroLevel = UIUtil.FindComponent<Text>(base.transform, "lvlBg/lvlText");
            this._frame = UIUtil.FindComponent<Image>(base.transform, "frame");
        }

        public void RefreshUI(HeroInfoTemplate templateData, int level)
        {
            this._heroIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(templateData.IconPath);
            this._frame.sprite = UIUtil.GetHeroRarityFrame(templateData.Rarity);
            this._heroCountry.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(templateData.CountryType));
            this._star.sprite = templateData.StarImage;
            // Sets the strip's width to the template's StarImageWidth while keeping its current
            // anchors, so the strip matches the star image just assigned.
            this._starRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, (float) templateData.StarImageWidth);
            this._heroLevel.text = level.ToString();
        }
    }
}
