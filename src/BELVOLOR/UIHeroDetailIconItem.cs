/*
 * Supplies one hero icon in a looping scroll list and the message raised when an icon is clicked.
 * HeroIconLoopItemData pairs a hero with a selected flag and reports a fixed size.
 * UIHeroDetailIconItem's ReloadContent caches the child components, Refresh fills them from an
 * item's data, and InitButtonEvents wires the frame click to broadcast a UIHeroDetailSelectIcon
 * carrying that item's hero. ReloadContent must run before Refresh and InitButtonEvents, since
 * both use the fields it caches.
 */
using System;
using DG.Tweening;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using Object = UnityEngine.Object;

namespace BELVOLOR
{
    public class HeroIconLoopItemData : LoopScrollBaseData
    {
        public HeroInfo HeroData;
        public bool IsSelect;

        /// <summary>
        /// Every item reports the same size of 100, whatever hero it holds.
        /// </summary>
        public override float GetSize()
        {
            return 100f;
        }
        
        public HeroIconLoopItemData(HeroInfo hero, bool isSelect)
        {
            HeroData = hero;
            IsSelect = isSelect;
        }
    }

	public class UIHeroDetailSelectIcon : MMMessageEventArgs
	{
		public HeroInfo HeroData;

		/// <summary>
		/// Sent with id 2 on the "UI2UI" channel, so only listeners on that channel that handle id
		/// 2 react to an icon click.
		/// </summary>
		public UIHeroDetailSelectIcon(HeroInfo hero) : base(2, "UI2UI")
		{
			HeroData = hero;
		}
	}

    public class UIHeroDetailIconItem : LoopMonoBase
    {
	    public static UIHeroDetailIconItem Instance = new UIHeroDetailIconItem();

        private GameObject _selectFrame = null;

        private Image _frame = null;

        private RectTransform _starsRect = null;

        private Image _icon = null;

        private Image _stars = null;

        private Image _nationIcon = null;

        private StyleText _level = null;

        private GameObject _battleSign = null;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
	        // The handler looks up data[index] when the click happens, not when it is wired, so it
	        // reports whichever item sits in that slot at click time.
	        UIEventListener.Get(_frame.gameObject).OnClick = delegate(GameObject go, PointerEventData pData)
	        {
		        var eventArgs = new UIHeroDetailSelectIcon((data[index] as HeroIconLoopItemData).HeroData);
		        HUSingleton<MMMessageSystem>.Instance.CastEvent(this, eventArgs);
	        };
        }

        public override void ReloadContent(Transform transform)
        {
            _icon = UIUtil.FindComponent<Image>(transform, "icon");
            // Only the GameObject is kept for the select frame and the battle sign, because they
            // are just shown or hidden.
            _selectFrame = UIUtil.FindComponent<Transform>(transform, "selectFrame").gameObject;
            _frame = UIUtil.FindComponent<Image>(transform, "frame");
            _level = UIUtil.FindComponent<StyleText>(transform, "level");
            _nationIcon = UIUtil.FindComponent<Image>(transform, "nationIcon");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
            // The "stars" child is fetched twice: as an Image to set its sprite and as a
            // RectTransform to set its width.
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            _battleSign = UIUtil.FindComponent<Transform>(transform, "battleSign").gameObject;
        }

		public override void Refresh(LoopScrollBaseData data)
        {
			var iconData = data as HeroIconLoopItemData;
			_icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(iconData.HeroData.HeroTemplate.IconPath);
			_frame.sprite = UIUtil.GetHeroRarityFrame(iconData.HeroData.HeroTemplate.Rarity);
			_selectFrame.SetActive(iconData.IsSelect);
            _level.text = iconData.HeroData.UserData.Level.ToString();
            // The level turns dark blue when the hero is in resonance and dark red otherwise;
            // UpdateColor and UpdateSize then apply the new style.
            _level.FontColorStyle = iconData.HeroData.UserData.IsResonance ? StyleText.ColorStyle.DarkBlue : StyleText.ColorStyle.DarkRed;
            _level.UpdateColor();
            _level.UpdateSize();
            _stars.sprite = iconData.HeroData.HeroTemplate.StarImage;
            // The width is set along the horizontal axis only and keeps the current anchors, using
            // the StarImageWidth given by the hero's template.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, iconData.HeroData.HeroTemplate.StarImageWidth);
            _nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(iconData.HeroData.HeroTemplate.CountryType));
            
            
            // The battle sign is shown only while the hero is in the attack team.
            _battleSign.SetActive(iconData.HeroData.CheckIsInTeam(TeamPosType.ATTACK));
        }

        public void CheckSelect(HeroInfo hero)
        {

        }

        public void RefreshBaseInfo()
        {
        }

        public void RefreshOnStarUp()
        {
        }
    }
}
