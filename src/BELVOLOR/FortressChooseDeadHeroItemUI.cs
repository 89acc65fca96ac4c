/*
 * Renders one cell of a looping scroll list of fortress heroes and turns taps on its icon into a
 * hero-choice message. ReloadContent looks up the child widgets and must run before Refresh or
 * InitButtonEvents, because both use those references. Refresh draws the icon, level, nation,
 * stars and the chosen or death tag from the cell's loop data. InitButtonEvents binds press and
 * release handlers to that same cell data.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class FortressChooseDeadHeroItemUI: LoopMonoBase
    {
        public static FortressChooseDeadHeroItemUI Instance = new FortressChooseDeadHeroItemUI();

        private GameObject _mask;
		private Image _icon;
        private Text _heroLevel;
        private Image _nationIcon;
        private Image _chosenTag;
        private Image _deathTag;
        private RectTransform _starsRect;
        private Image _stars;
        private AnimationCurve bounceCurve;
       
        /// <summary>
        /// Handlers are assigned, not added, so binding again for another index replaces the
        /// previous closures. Each closure keeps the loop data found at data[index] when it was
        /// bound.
        /// </summary>
        public override void InitButtonEvents(LoopScrollBaseData[] data,int index)
        {
            var realdata=data[index] as FortressChooseHeroItemLoopData;
            UIEventListener.Get(_icon.gameObject).OnDown = (GameObject obj, PointerEventData pData) =>
            {
                // Press and release both go to the UIButtonBounce on the icon or on its nearest
                // ancestor that has one.
                obj.transform.GetComponentInParent<UIButtonBounce>().OnDown();
            };

            UIEventListener.Get(_icon.gameObject).OnUp = (GameObject obj, PointerEventData pData) =>
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();
                // Only a hero whose HpPercent is zero or below can be chosen. For a hero with any
                // value above zero, release sends nothing.
                if (realdata.HeroData.UserData.HpPercent > 0)
                {
                    return;
                }
                // The message carries id 5, the hero's FortressUserHeroId and the choose-hero
                // option type.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new FortressChooseScrollItemEventArgs(5, realdata.HeroData.UserData.FortressUserHeroId, FortressOptionType.选择英雄));
            };   

        }

        public override void ReloadContent(Transform transform)
        {
            bounceCurve = MMSingleton<ResourceManager>.Instance.Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UI/iconBounceCurve.asset", EUnloadResType.KEEP_IN_SCENE, 300f).AnimationCurve;
            _mask= UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            _icon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            _heroLevel= UIUtil.FindComponent<Text>(transform, "lvlBg/lvlText");
            _nationIcon = UIUtil.FindComponent<Image>(transform, "nationIcon");
            _chosenTag= UIUtil.FindComponent<Image>(transform, "mask/chosenTag");
            _deathTag = UIUtil.FindComponent<Image>(transform, "mask/deathTag");
            _starsRect= UIUtil.FindComponent<RectTransform>(transform, "stars");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");       
        }

        private void SetStar(int star)
        {
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var tmpData = data as FortressChooseHeroItemLoopData;
            var heroinfo = tmpData.HeroData;
            var ischosen = tmpData.IsChosen;
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(heroinfo.HeroTemplate.IconPath);
            _heroLevel.text = heroinfo.UserData.Level.ToString();
            _nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(heroinfo.HeroTemplate.CountryType));
            // Every refresh first resets the overlay to the mask plus the death tag, so a recycled
            // cell never keeps the tag of the hero it showed before. A chosen hero then swaps the
            // death tag for the chosen tag.
            _mask.gameObject.SetActive(true);
            _deathTag.gameObject.SetActive(true);
            _chosenTag.gameObject.SetActive(false);
            if (ischosen)
            {
                _deathTag.gameObject.SetActive(false);
                _chosenTag.gameObject.SetActive(true);
            }
            _stars.sprite = heroinfo.HeroTemplate.StarImage;
            // The stars rect takes its width from the template and keeps its current anchors.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, heroinfo.HeroTemplate.StarImageWidth);
        }
    }
}
