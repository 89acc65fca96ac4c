/*
 * Shows one hero slot of a team lineup and reports clicks on its icon through the message system.
 * Initialize finds the child components by path and hooks the icon click. InitCptBaseInfo writes
 * the slot's index, team type and message id into one reusable event args object. RefreshUI stores
 * the hero and fills the slot, or hides it when given null. A click copies the hero stored by the
 * latest RefreshUI into that same args object before casting it, so listeners get whatever
 * RefreshUI last received.
 */
using System;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Click payload for a hero slot. The base constructor gets only the channel string, and MsgId,
    /// Index and TeamType are filled in later by InitCptBaseInfo.
    /// </summary>
    public class InTeamHeroClickArgs : MMMessageEventArgs
    {
        public TeamPosType TeamType;
        public int Index;
        public ITeamPosHero HeroData;
        public InTeamHeroClickArgs() : base("UI2UI")
        {
            
        }
    }
    public class InTeamPositionHeroItem : DecorateMono
    {
        private Image _icon;
        private Text _heroName;
        private Transform _heroItem;
        private StyleText _heroLevel;
        private Image _countryIcon;
        private Image _stars;
        private Image _frame;
        private Transform _skillCostIcon;
        private Text _skillCostLabel;
        /// <summary>
        /// Created once and reused for every click, so its fields persist between casts and each
        /// listener receives the same instance every time.
        /// </summary>
        private InTeamHeroClickArgs _clickEventArgs = new InTeamHeroClickArgs();
        private ITeamPosHero _teamPosHero;

        protected override void Initialize()
        {
	        LoadContent();
	        // Assigning OnClick rather than adding to it replaces any earlier handler, so the icon
	        // has a single click handler.
	        UIEventListener.Get(_icon.gameObject).OnClick = (go, data) =>
	        {
		        _clickEventArgs.HeroData = _teamPosHero;
		        HUSingleton<MMMessageSystem>.Instance.CastEvent(this,_clickEventArgs);
	        };
        }

        private void LoadContent()
        {
	        _icon = UIUtil.FindComponent<Image>(transform, "heroItem/heroIcon");
	        _heroName = UIUtil.FindComponent<Text>(transform, "heroItem/heroNameLabel");
	        _heroItem = UIUtil.FindComponent<Transform>(transform, "heroItem");
	        _heroLevel = UIUtil.FindComponent<StyleText>(transform,"heroItem/lvlBg/lvlText");
	        _countryIcon = UIUtil.FindComponent<Image>(transform, "heroItem/nationIcon");
	        _stars = UIUtil.FindComponent<Image>(transform, "heroItem/stars");
	        _frame = UIUtil.FindComponent<Image>(transform, "heroItem/frame");
	        _skillCostIcon = UIUtil.FindComponent<Transform>(transform, "heroItem/skillCastIcon");
	        _skillCostLabel = UIUtil.FindComponent<Text>(transform, "heroItem/skillCastIcon/skillCastLabel");
        }

        private void SetStar(HeroInfoTemplate template)
        {
	        _stars.sprite = template.StarImage;
	        _stars.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, template.StarImageWidth);
        }

        /// <summary>
        /// Call this before any click is handled; otherwise the event carries the default values of
        /// Index and TeamType.
        /// </summary>
        public void InitCptBaseInfo(int index, TeamPosType teamType, int msgId)
        {
	        _clickEventArgs.Index = index;
	        _clickEventArgs.MsgId = msgId;
	        _clickEventArgs.TeamType = teamType;
        }
        
        public void RefreshUI(ITeamPosHero hero)
        {
	        _teamPosHero = hero;
	        // A null hero only hides the heroItem subtree. The old sprites and texts stay in place
	        // until the next non-null refresh overwrites them.
	        if (_teamPosHero == null)
	        {
		        _heroItem.gameObject.SetActive(false);
		        return;
	        }
	        _heroItem.gameObject.SetActive(true);
	        _icon.sprite = UISpriteManager.Instance.GetSpriteByPath(_teamPosHero.HeroTemplate.IconPath);
	        _frame.sprite = UIUtil.GetHeroRarityFrame(_teamPosHero.HeroTemplate.Rarity);
	        _heroName.text = _teamPosHero.HeroTemplate.LocalTitle;
	        _heroLevel.text = _teamPosHero.Level.ToString();
	        // Resonance heroes get the special level colour. UpdateColor and UpdateSize apply the
	        // style, so they must follow this assignment.
	        _heroLevel.FontColorStyle = _teamPosHero.IsResonance ? StyleText.ColorStyle.ResonanceSpecial : StyleText.ColorStyle.WhiteText;
	        _heroLevel.UpdateColor();
	        _heroLevel.UpdateSize();
	        _countryIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(UIUtil.GetColoredNationIconSpriteFullNameByHeroNation(_teamPosHero.HeroTemplate.CountryType));
	        SetStar(_teamPosHero.HeroTemplate);
	        // A manual skill cost of 0 hides the cost badge. Any other value, for example 3, shows
	        // the badge with the label "3".
	        if (_teamPosHero.ManualCastSkill.SkillCost==0)
	        {
		        _skillCostIcon.gameObject.SetActive(false);
	        }
	        else
	        {
		        _skillCostIcon.gameObject.SetActive(true);
		        _skillCostLabel.text = _teamPosHero.ManualCastSkill.SkillCost.ToString();
	        }
        }
    }
}
