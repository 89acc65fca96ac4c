/*
 * Parts for choosing a hero for an arena team. They are a message type carrying the chosen hero, a
 * loop item pairing a hero with an in-team flag, and a shared cell renderer. Clicking a hero that
 * is not in the team stores it in the one shared message object and casts that through
 * MMMessageSystem. Pressing and releasing an icon are passed to the UIButtonBounce above it.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    //竞技场编队，选择支援于此队伍的公共英雄数据
    public class ChooseSeniorArenaTeamPosHeroEventArgs : MMMessageEventArgs
    {
        public ITeamPosHero ChooseHero;

        /// <summary>
        /// Message id 114 on the "UI2UI" channel.
        /// </summary>
        public ChooseSeniorArenaTeamPosHeroEventArgs() : base(114, "UI2UI")
        {
        }

        /// <summary>
        /// A single instance reused for every click. ChooseHero is overwritten each time, so a
        /// handler should read it while handling the message.
        /// </summary>
        public static ChooseSeniorArenaTeamPosHeroEventArgs SharedEventArgs = new ChooseSeniorArenaTeamPosHeroEventArgs();
    }


    public class SeniorArenaSelectFightHeroItemLoopData : LoopScrollBaseData
    {
        public ITeamPosHero HeroData;
        public bool IsInTeam;

        public SeniorArenaSelectFightHeroItemLoopData(ITeamPosHero heroData, bool isInTeam)
        {
            HeroData = heroData;
            IsInTeam = isInTeam;
        }
    }

    public class SeniorArenaSelectFightHeroItem : LoopMonoBase
    {
        /// <summary>
        /// A single shared renderer, pointed at each cell in turn through ReloadContent.
        /// </summary>
        public static SeniorArenaSelectFightHeroItem Instance = new SeniorArenaSelectFightHeroItem();

        GameObject _inTeamMask;
        Image _icon;
        Text _heroName;
        StyleText _heroLevel;
        Image _nationIcon;
        RectTransform _starsRect;
        Image _stars;
        Image _frame;
        Transform _skillCostIcon; 
        Text _skillCostLabel; 

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The closures capture this cell's loopData and hero, so each click uses its own
            // cell's data even after the shared fields are pointed at another cell.
            UISelectFightHeroItemLoopData loopData = data[index] as UISelectFightHeroItemLoopData;
            ITeamPosHero _uiHeroData = loopData.HeroData;
            UIEventListener.Get(_icon.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b){
                // Heroes already in the team ignore clicks.
                if(!loopData.IsInTeam)
                {
                    ChooseSeniorArenaTeamPosHeroEventArgs.SharedEventArgs.ChooseHero = _uiHeroData;
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, ChooseSeniorArenaTeamPosHeroEventArgs.SharedEventArgs);
                }
            };
            UIEventListener.Get(_icon.gameObject).OnDown = delegate(GameObject obj, UnityEngine.EventSystems.PointerEventData pData) {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnDown();
            };
            UIEventListener.Get(_icon.gameObject).OnUp = delegate(GameObject obj, UnityEngine.EventSystems.PointerEventData pData) {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();
            }; 
        }

        public override void ReloadContent(Transform transform)
        {
            // This mask is shown when the hero is already in the team.
            _inTeamMask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            _icon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            _heroName = UIUtil.FindComponent<Text>(transform, "heroName");
            _heroLevel = UIUtil.FindComponent<StyleText>(transform, "lvlBg/lvlText");
            _nationIcon = UIUtil.FindComponent<Image>(transform, "nationIcon");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
            _frame = UIUtil.FindComponent<Image>(transform, "frame");

            _skillCostIcon = UIUtil.FindComponent<Transform>(transform, "skillCastIcon");
            _skillCostLabel = UIUtil.FindComponent<Text>(transform, "skillCastIcon/skillCastLabel");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            UISelectFightHeroItemLoopData itemData = data as UISelectFightHeroItemLoopData;
            ITeamPosHero _uiHeroData = itemData.HeroData;
            _inTeamMask.SetActive(itemData.IsInTeam);
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiHeroData.HeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(_uiHeroData.HeroTemplate.Rarity);
            _heroName.text = _uiHeroData.HeroTemplate.LocalTitle;
            _heroLevel.text = _uiHeroData.Level.ToString();
            // Resonance heroes get the resonance color; all others get quality gold. The color and
            // size updates then apply the style.
            _heroLevel.FontColorStyle = _uiHeroData.IsResonance? StyleText.ColorStyle.Resonance : StyleText.ColorStyle.QualityGold;
            _heroLevel.UpdateColor();
            _heroLevel.UpdateSize();
            _nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_uiHeroData.HeroTemplate.CountryType));
            _stars.sprite = _uiHeroData.HeroTemplate.StarImage;
            // The star strip's width comes from the template, matching the star image.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _uiHeroData.HeroTemplate.StarImageWidth);
            // A skill cost of 0 hides the badge; a cost of 3, for example, shows "3".
            if (_uiHeroData.ManualCastSkill.SkillCost == 0)
            {
                _skillCostIcon.gameObject.SetActive(false);
            }
            else
            {
                _skillCostIcon.gameObject.SetActive(true);
                _skillCostLabel.text = _uiHeroData.ManualCastSkill.SkillCost.ToString();
            }
        }
    }
}
