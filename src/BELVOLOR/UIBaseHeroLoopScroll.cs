/*
 * Cell view for a looping hero list. ReloadContent binds the fields to the recycled cell
 * transform, and Refresh then fills that cell from a UIBaseHeroLoopScrollData entry. The two must
 * run in that order for each cell, because one instance may serve many transforms.
 */
using Gamelogic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UIBaseHeroLoopScroll : LoopMonoBase
	{
        protected GameObject _inTeamMask;
		protected Image _icon;
		protected StyleText _heroLevel;
		protected Image _nationIcon;
		protected RectTransform _starsRect;
		protected Image _stars;
        protected Image _frame;

		public override void Refresh(LoopScrollBaseData data)
		{
			// Data of any other type makes the as cast return null, and the next line then throws
			// NullReferenceException.
			var heroData = data as UIBaseHeroLoopScrollData;
			var template =heroData.HeroTemplate;
            // The "mask" overlay marks heroes already placed in a team.
            this._inTeamMask.SetActive(heroData.IsInTeam);
			this._icon.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(template.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(template.Rarity);
			this._nationIcon.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(template.CountryType));
			this._stars.sprite = template.StarImage;
			this._starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, (float)template.StarImageWidth);
            this._heroLevel.text = heroData.Level.ToString();
            // The same level styling as UIBaseHeroIconItem, applied after the text is set.
            _heroLevel.FontColorStyle = heroData.IsResonance ? StyleText.ColorStyle.Resonance : StyleText.ColorStyle.TextBrown;
            _heroLevel.UpdateColor();
            _heroLevel.UpdateSize();
		}
		public override void ReloadContent(Transform trans)
		{
            this._inTeamMask = UIUtil.FindComponent<Transform>(trans, "mask").gameObject;
			this._icon = UIUtil.FindComponent<Image>(trans, "heroIcon");
			this._heroLevel = UIUtil.FindComponent<StyleText>(trans, "lvlBg/lvlText");
			this._nationIcon = UIUtil.FindComponent<Image>(trans, "nationIcon");
			this._starsRect = UIUtil.FindComponent<RectTransform>(trans, "stars");
			this._stars = UIUtil.FindComponent<Image>(trans, "stars");
            this._frame = UIUtil.FindComponent<Image>(trans, "frame");
		}
	}
}
