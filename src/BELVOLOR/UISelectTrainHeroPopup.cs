/*
 * Draws one row of the training-hero picker and reports a pick. UISelectTrainHeroItem is a single
 * shared instance that every cell reuses. ReloadContent rebinds its fields to the cell's
 * transform, InitButtonEvents wires that cell's icon, and Refresh fills it, so the three must run
 * in that order for each cell. A tap on the icon casts ChooseTrainTeamHeroEventArgs on the "UI2UI"
 * channel, carrying the row's hero.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class ChooseTrainTeamHeroEventArgs : MMMessageEventArgs
    {
        public ITeamPosHero ChooseHero;

        public ChooseTrainTeamHeroEventArgs(ITeamPosHero chooseHero)
            : base((int)UIMsgRef.CHOOSETRAINTEAMHERO, "UI2UI")
        {
            this.ChooseHero = chooseHero;
        }
    }
    public class UISelectTrainHeroItem : LoopMonoBase
    {
        /// <summary>
        /// Shared by every cell; its fields always point at the cell most recently passed to
        /// ReloadContent.
        /// </summary>
        public static UISelectTrainHeroItem Instance = new UISelectTrainHeroItem();
        GameObject _inTeamMask;

        Image _icon;
        Text _heroName;
        Image _nationIcon;
        RectTransform _starsRect;
        Image _stars;
        Image _frame;
        Transform _skillCostIcon;
        Text _skillCostLabel; //技能消费体力
        GameObject _heroLevel;
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The hero is read into a local here so each click handler keeps its own row's hero
            // even after Instance is rebound to another cell.
            ITeamPosHero _uiHeroData = (data[index] as UISelectTrainHeroLoopData).HeroData;
            UIEventListener.Get(_icon.gameObject).OnClick = (go, pointerData) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseTrainTeamHeroEventArgs(_uiHeroData));
            };
            // Press and release are passed on to the nearest UIButtonBounce among the icon's
            // parents.
            UIEventListener.Get(_icon.gameObject).OnDown = (obj, pData) =>
                {
                    obj.transform.GetComponentInParent<UIButtonBounce>().OnDown();
                };
            UIEventListener.Get(_icon.gameObject).OnUp = (obj, pData) =>
                {
                    obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();
                };

        }
        public override void ReloadContent(Transform transform)
        {
            _inTeamMask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            _heroLevel = UIUtil.FindComponent<Transform>(transform, "lvlBg").gameObject;
            _icon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            _heroName = UIUtil.FindComponent<Text>(transform, "heroName");
            _nationIcon = UIUtil.FindComponent<Image>(transform, "nationIcon");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            // The same "stars" node supplies both the image and its RectTransform, whose width
            // Refresh sets from the template.
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
            _frame = UIUtil.FindComponent<Image>(transform, "frame");
            _skillCostIcon = UIUtil.FindComponent<Transform>(transform, "skillCastIcon");
            _skillCostLabel = UIUtil.FindComponent<Text>(transform, "skillCastIcon/skillCastLabel");
        }

        private void SetStar(int star)
        {

        }

        public override void Refresh(LoopScrollBaseData data)
        {
            // The mask and level badge are hidden on every refresh because cells are reused across
            // rows.
            _inTeamMask.SetActive(false);
            _heroLevel.SetActive(false);

            ITeamPosHero _heroData = (data as UISelectTrainHeroLoopData).HeroData;
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_heroData.HeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(_heroData.HeroTemplate.Rarity);
            _heroName.text = _heroData.HeroTemplate.LocalTitle;
            _nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_heroData.HeroTemplate.CountryType));
            _stars.sprite = _heroData.HeroTemplate.StarImage;
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _heroData.HeroTemplate.StarImageWidth);

            // A manual skill costing 0 hides the cost icon; any other cost shows the icon with the
            // number, e.g. a cost of 3 shows "3".
            if (_heroData.ManualCastSkill.SkillCost == 0)
            {
                _skillCostIcon.gameObject.SetActive(false);
            }
            else
            {
                _skillCostIcon.gameObject.SetActive(true);
                _skillCostLabel.text = _heroData.ManualCastSkill.SkillCost.ToString();
            }
        }
    }
}
