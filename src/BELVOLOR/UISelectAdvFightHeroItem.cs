/*
 * Defines the row data and the row view for a looping list of heroes to pick for an adventure
 * fight. ReloadContent binds a row's widgets, and Refresh then fills them with the hero's icon,
 * rarity frame, level, nation and star strip. The row is dimmed by a mask when the hero is already
 * in the team. InitButtonEvents makes an icon click broadcast an AdvAddToTeam event on the "UI2UI"
 * channel carrying that row's hero.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    /// <summary>
    /// Message payload that tells UI2UI listeners which hero was clicked for the team.
    /// </summary>
    public class AdvAddHeroToTeamEventArgs : MMMessageEventArgs
    {
        public HeroInfo chooseHero;

        public AdvAddHeroToTeamEventArgs(int msgId, HeroInfo info) : base(msgId, "UI2UI")
        {
            chooseHero = info;
        }
    }

    public class UISelectAdvFightHeroItemLoopData : LoopScrollBaseData
    {
        public HeroInfo HeroData;
        public bool IsInTeam;  

        public UISelectAdvFightHeroItemLoopData(HeroInfo heroData,bool isInTeam)
        {
            this.HeroData = heroData;
            this.IsInTeam = isInTeam;
        }
    }

    class UISelectAdvFightHeroItem : LoopMonoBase
    {
        public static UISelectAdvFightHeroItem Instance = new UISelectAdvFightHeroItem();

        private GameObject _inTeamMask = null;
        private Image _icon = null;
        private StyleText _heroLevel = null;
        private Image _nationIcon = null;
        private RectTransform _starsRect = null;
        private Image _stars = null;
        private Image _frame = null;
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The hero is captured when the events are bound, so a click reports the hero that sat
            // at this index at binding time.
            var _uiHeroData =  (data[index] as UISelectAdvFightHeroItemLoopData).HeroData;
            UIEventListener.Get(_icon.gameObject).OnClick = (obj, pData) =>
            {
                // Fires even for heroes already in the team, because the mask only changes how the
                // row looks.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new AdvAddHeroToTeamEventArgs((int)WindowEventType.AdvAddToTeam,_uiHeroData));
            };
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var customData = data as UISelectAdvFightHeroItemLoopData;
            var heroData = customData.HeroData;
            _inTeamMask.SetActive(customData.IsInTeam);
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(heroData.HeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(heroData.HeroTemplate.Rarity);
            _heroLevel.text = heroData.Level.ToString();
            // Resonance heroes get the gold style. UpdateColor and UpdateSize must run after the
            // style is set for it to show.
            _heroLevel.FontColorStyle = heroData.UserData.IsResonance ? StyleText.ColorStyle.共鸣金色 : StyleText.ColorStyle.替换色01;
            _heroLevel.UpdateColor();
            _heroLevel.UpdateSize();
            _nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(heroData.HeroTemplate.CountryType));
            _stars.sprite = heroData.HeroTemplate.StarImage;
            // The width comes from the template, so the strip's visible length fits that hero's
            // star image.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, heroData.HeroTemplate.StarImageWidth);
        }

        public override void ReloadContent(Transform trans)
        {
            _inTeamMask = trans.FindComponent<Transform>("mask").gameObject;
            _icon = trans.FindComponent<Image>("heroIcon");
            _heroLevel = trans.FindComponent<StyleText>("lvlBg/lvlText");
            _nationIcon = trans.FindComponent<Image>("nationIcon");
            _starsRect = trans.FindComponent<RectTransform>("stars");
            _stars = trans.FindComponent<Image>("stars");
            _frame = trans.FindComponent<Image>("frame");
        }
    }
}
