/*
 * Binds one hero cell in a recycled scroll list used to pick heroes for a king task. ReloadContent
 * caches the child components of a cell, Refresh fills them from a SelectTaskHeroItemLoopData, and
 * InitButtonEvents wires taps for the entry at an index. Tapping a hero that is not already in the
 * team raises a ChooseFightHeroEventArgs through the message system. Press and release are
 * forwarded to the nearest UIButtonBounce above the icon. All three methods share the cached
 * fields, so ReloadContent has to run for a cell before the others touch it.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class KingTaskSelectHeroItemPrefabUI : LoopMonoBase
    {
        /// <summary>
        /// Every component field lives on the object, so each ReloadContent call through this
        /// instance replaces the references left by the previous cell.
        /// </summary>
        public static KingTaskSelectHeroItemPrefabUI Instance = new KingTaskSelectHeroItemPrefabUI();

        GameObject _inTeamMask;
        Image _icon;
        Text _heroName;
        StyleText _heroLevel;
        Image _nationIcon;
        Image _chosenTag;
        Image _lockTag;
        Image _frame;
        Image _majorIcon;
        RectTransform _starsRect;
        Image _stars;

        AnimationCurve bounceCurve;   

        public override void InitButtonEvents(UnityEngine.UI.LoopScrollBaseData[] data, int index)
        {
            // The hero and the in-team flag are captured by the closures when they are wired, so a
            // later change to IsInTeam takes effect only after InitButtonEvents runs again for
            // that index.
            var currentData = data[index] as SelectTaskHeroItemLoopData;
            HeroInfo _uiHeroData = currentData.HeroData;
            var isHeroChosen = currentData.IsInTeam;


            UIEventListener.Get(_icon.gameObject).OnClick = (a, b) =>
            {
                if (isHeroChosen)
                    return;
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseFightHeroEventArgs(11, _uiHeroData));

            };

            UIEventListener.Get(_icon.gameObject).OnDown = (obj, pData) =>
            {
                // GetComponentInParent searches the icon and then its ancestors, so the bounce is
                // played by the nearest UIButtonBounce found there.
                obj.transform.GetComponentInParent<UIButtonBounce>().OnDown();
            };
            UIEventListener.Get(_icon.gameObject).OnUp = (obj, pData) =>
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();

            };
        }

        public override void ReloadContent(Transform transform)
        {
            _inTeamMask = transform.FindComponent<Transform>("mask").gameObject;
            _icon = transform.FindComponent<Image>("heroIcon");
            _frame = transform.FindComponent<Image>("frame");
            _heroName = transform.FindComponent<Text>("heroName");
            _heroLevel = transform.FindComponent<StyleText>("lvlBg/lvlText");
            _nationIcon = transform.FindComponent<Image>("nationIcon");
            _chosenTag = transform.FindComponent<Image>("mask/chosenTag");
            _lockTag = transform.FindComponent<Image>("mask/lockTag");
            _majorIcon = transform.FindComponent<Image>("majorIcon");
            _starsRect = transform.FindComponent<RectTransform>("stars");
            _stars = transform.FindComponent<Image>("stars");
            bounceCurve = MMSingleton<ResourceManager>.Instance.Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UI/iconBounceCurve.asset").AnimationCurve;
        }
        private void SetStar(int star)
        {
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var theData = data as SelectTaskHeroItemLoopData;
            HeroInfo _currentHeroInfo = theData.HeroData;
            var isHeroChosen = theData.IsInTeam;

            // The mask shows for heroes already in the team. Both tags are reset first and then
            // only chosenTag is turned on for a chosen hero, so lockTag stays hidden in every case
            // here.
            _inTeamMask.gameObject.SetActive(isHeroChosen);
            _chosenTag.gameObject.SetActive(false);
            _lockTag.gameObject.SetActive(false);
            if (isHeroChosen)
            {
                _chosenTag.gameObject.SetActive(true);
                _lockTag.gameObject.SetActive(false);
            }

            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_currentHeroInfo.HeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(_currentHeroInfo.HeroTemplate.Rarity);
            _heroName.text = _currentHeroInfo.HeroTemplate.LocalTitle;
            _heroLevel.text = _currentHeroInfo.UserData.Level.ToString();
            // Heroes with IsResonance get the red style and all others dark brown. UpdateColor and
            // UpdateSize then apply the style to the text.
            _heroLevel.FontColorStyle = _currentHeroInfo.UserData.IsResonance ? StyleText.ColorStyle.HeroCampRed : StyleText.ColorStyle.DarkBrown;
            _heroLevel.UpdateColor();
            _heroLevel.UpdateSize();
            _nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_currentHeroInfo.HeroTemplate.CountryType));
            _majorIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetHeroMajorIconSpriteNameByHeroMajor(_currentHeroInfo.HeroTemplate.MajorType));
            _stars.sprite = _currentHeroInfo.HeroTemplate.StarImage;
            // The star strip is resized to the template's StarImageWidth so that the star sprite
            // appears at its configured width.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _currentHeroInfo.HeroTemplate.StarImageWidth);
        }
    }

    /// <summary>
    /// Row data for the hero list: the hero, and whether it is already in the team, which both
    /// Refresh and InitButtonEvents read.
    /// </summary>
    public class SelectTaskHeroItemLoopData : LoopScrollBaseData
    {
        public HeroInfo HeroData;
        public bool IsInTeam;
        public SelectTaskHeroItemLoopData(HeroInfo heroData, bool isInTeam)
        {
            HeroData = heroData;
            IsInTeam = isInTeam;
        }
    }
}
