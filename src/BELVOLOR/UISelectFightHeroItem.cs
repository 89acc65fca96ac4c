/*
 * Loop-scroll cell for the hero selection list. UISelectFightHeroItemLoopData pairs an
 * ITeamPosHero with an IsInTeam flag. ReloadContent finds the child components, and Refresh fills
 * the visuals and shows a mask over heroes already in the team. InitButtonEvents makes a click on
 * the icon broadcast ChooseTeamPosHero with that hero. Press and release on the icon play a bounce
 * on the nearest UIButtonBounce at or above it.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// The message id is supplied by the caller; the box is always UI2UI.
    /// </summary>
    public class ChooseTeamPosHeroEventArgs : MMMessageEventArgs
    {
        public ITeamPosHero chooseHero;

        public ChooseTeamPosHeroEventArgs(int msgId, ITeamPosHero info) : base(msgId, EventMsgBox.UI2UI)
        {
            chooseHero = info;
        }
    }
    
    
    
    public class UISelectFightHeroItemLoopData : LoopScrollBaseData
    {
        public ITeamPosHero HeroData;
        public bool IsInTeam;

        public UISelectFightHeroItemLoopData(ITeamPosHero heroData, bool isInTeam)
        {
            this.HeroData = heroData;
            this.IsInTeam = isInTeam;
        }
    }

    public class UISelectFightHeroItem : LoopMonoBase
    {
        private GameObject _inTeamMask;
        private Image _icon;
        private Text _heroName;
        private StyleText _heroLevel;
        private Image _nationIcon;
        private RectTransform _starsRect;
        private Image _stars;
        private Image _frame;
        private Transform _skillCostIcon;
        private Text _skillCostLabel;

        public static UISelectFightHeroItem Instance = new UISelectFightHeroItem();
        
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The hero is read when the events are wired and then captured. A later Refresh with
            // other data does not change what the click sends until InitButtonEvents runs again.
            var _uiHeroData = (data[index] as UISelectFightHeroItemLoopData).HeroData;
            
            UIEventListener.Get(_icon.gameObject).OnClick = (a,b) =>
            {
                // The click does not check IsInTeam, so heroes marked as in the team still
                // broadcast a choice.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this,
                    new ChooseTeamPosHeroEventArgs((int)(WindowMsgID.ChooseTeamPosHero), _uiHeroData));
            };
            
            UIEventListener.Get(_icon.gameObject).OnDown = (obj, pData) =>
            {
                // GetComponentInParent checks the icon object itself first and then its ancestors.
                obj.transform.GetComponentInParent<UIButtonBounce>().OnDown();
            };
            
            UIEventListener.Get(_icon.gameObject).OnUp = (obj, pData) =>
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();
            };
            
        }
        
        public override void ReloadContent(Transform transform)
        {
            _inTeamMask = UIUtil.FindComponent<Transform>(transform,"mask").gameObject;
            _icon       = UIUtil.FindComponent<Image>(transform,"heroIcon");
            _heroName   = UIUtil.FindComponent<Text>(transform, "heroName");
            _heroLevel  = UIUtil.FindComponent<StyleText>(transform,"lvlBg/lvlText");
            _nationIcon = UIUtil.FindComponent<Image>(transform,"nationIcon");
            _starsRect  = UIUtil.FindComponent<RectTransform>(transform,"stars");
            _stars      = UIUtil.FindComponent<Image>(transform,"stars");
            _frame      = UIUtil.FindComponent<Image>(transform,"frame");
            _skillCostIcon = UIUtil.FindComponent<Transform>(transform,"skillCastIcon");
            _skillCostLabel = UIUtil.FindComponent<Text>(transform,"skillCastIcon/skillCastLabel");
        }
        
        public override void Refresh(LoopScrollBaseData data)
        {
            var heroData = data as UISelectFightHeroItemLoopData;
            var _uiHeroData = heroData.HeroData;
            // The mask only reflects IsInTeam; it is set again on every Refresh.
            _inTeamMask.SetActive(heroData.IsInTeam);
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiHeroData.HeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(_uiHeroData.HeroTemplate.Rarity);
		
            _heroName.text = _uiHeroData.HeroTemplate.LocalTitle;
            _heroLevel.text = _uiHeroData.Level.ToString();
            // Same rule as the slot widget: White when resonance is set, otherwise Green.
            _heroLevel.FontColorStyle = _uiHeroData.IsResonance? StyleText.ColorStyle.White: StyleText.ColorStyle.Green;
            _heroLevel.UpdateColor();
            _heroLevel.UpdateSize();
            
            _nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_uiHeroData.HeroTemplate.CountryType));
            _stars.sprite =  _uiHeroData.HeroTemplate.StarImage;
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _uiHeroData.HeroTemplate.StarImageWidth);

            // A cost of 0 hides the badge and returns; otherwise the badge shows the cost, for
            // example "2".
            if (_uiHeroData.ManualCastSkill.SkillCost == 0)
            {
                _skillCostIcon.gameObject.SetActive(false);
                return;
            }
            
            _skillCostIcon.gameObject.SetActive(true);
            _skillCostLabel.text = _uiHeroData.ManualCastSkill.SkillCost.ToString();
        }
    }
}
