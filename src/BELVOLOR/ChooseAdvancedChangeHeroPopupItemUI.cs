/*
 * Defines the event raised when a hero is picked in the advancement change hero chooser, and the
 * recycled list cell that shows one candidate hero. The loop scroll calls ReloadContent to find
 * the cell's widgets and load a bounce curve asset, which OnDestroy releases again. Refresh fills
 * the cell from its loop data, and InitButtonEvents binds pointer handlers for the entry at the
 * given index. Releasing the portrait casts the event on the UI2UI channel with that entry's hero
 * template.
 */
using DG.Tweening;
using MMLib.UI;
using MMLib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Message argument carrying the chosen hero template. The base constructor always sends it on
    /// the UI2UI channel.
    /// </summary>
    public class ChooseAdvancedChangeHeroEventArgs : MMMessageEventArgs
    {
        public ChooseAdvancedChangeHeroEventArgs(int msgId, HeroInfoTemplate info) : base(msgId, "UI2UI")
        {
            this.chooseHero = info;
        }

        public HeroInfoTemplate chooseHero;
    }

    public class ChooseAdvancedChangeHeroPopupItemUI : LoopMonoBase
    {
        public static new ChooseAdvancedChangeHeroPopupItemUI Instance = new ChooseAdvancedChangeHeroPopupItemUI();
        private GameObject _mask;
        private Image _icon;
        private Text _heroName;
        private Text _heroLevel;
        private Image _nationIcon;
        private Image _chosenTag;
        private Image _frame;
        private RectTransform _starsRect;
        private Image _stars;
        private Tweener clickAni;
        private AnimationCurve bounceCurve;

        public void OnDestroy()
        {
            MMLib.MMSingleton<ResourceManager>.Instance.ReleaseResource("Assets/Contents/Prefab/UI/iconBounceCurve.asset");
        }
        
        /// <summary>
        /// The handlers are reassigned with =, not added, on every call, so a recycled cell only
        /// reports the entry it was last bound to. The template is captured at binding time, not
        /// looked up at click time.
        /// </summary>
        public override void InitButtonEvents(global::UnityEngine.UI.LoopScrollBaseData[] data, int index)
        {
            ChooseAdvancedChangeHeroItemLoopData pageData = data[index] as ChooseAdvancedChangeHeroItemLoopData;
            HeroInfoTemplate _uiHeroData = pageData.HeroTempData;
            UIEventListener.Get(this._icon.gameObject).OnDown =
                delegate (GameObject obj, PointerEventData pData)
                {
                    // Press and release are forwarded to the nearest UIButtonBounce on this object
                    // or its parents, which gives the press feedback.
                    obj.transform.GetComponentInParent<UIButtonBounce>().OnDown();
                };
            UIEventListener.Get(this._icon.gameObject).OnUp =
                delegate (GameObject obj, PointerEventData pData)
                {
                    obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseAdvancedChangeHeroEventArgs((int)EUIEventTypeUI.选择进化材料猎魂师预制Button按下, _uiHeroData));
                };
        }

        public override void ReloadContent(Transform transform)
        {
            this._mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            this._icon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            this._heroName = UIUtil.FindComponent<Text>(transform, "heroName");
            this._heroLevel = UIUtil.FindComponent<Text>(transform, "lvlBg/lvlText");
            this._nationIcon = UIUtil.FindComponent<Image>(transform, "nationIcon");
            this._chosenTag = UIUtil.FindComponent<Image>(transform, "selected");
            this._frame = UIUtil.FindComponent<Image>(transform, "frame");
            this._starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            this._stars = UIUtil.FindComponent<Image>(transform, "stars");
            this.bounceCurve = MMLib.MMSingleton<ResourceManager>.Instance.Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UI/iconBounceCurve.asset", EUnloadResType.SceneLifeCycle, 300f).AnimationCurve;
        }

        private void SetStar(int star)
        {
        }

        /// <summary>
        /// Each refresh resets every visual part, hiding the name and mask and clearing the level
        /// text, so nothing from the cell's previous entry survives recycling. The selected tag
        /// shows only when the entry is marked chosen.
        /// </summary>
        public override void Refresh(global::UnityEngine.UI.LoopScrollBaseData data)
        {
            ChooseAdvancedChangeHeroItemLoopData pageData = data as ChooseAdvancedChangeHeroItemLoopData;
            HeroInfoTemplate _uiHeroData = pageData.HeroTempData;
            bool isChosen = pageData.IsChosen;
            this._icon.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(_uiHeroData.IconPath);
            this._frame.sprite = UIUtil.GetHeroRarityFrame(_uiHeroData.Rarity);
            this._heroName.gameObject.SetActive(false);
            this._heroLevel.text = "";
            this._nationIcon.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_uiHeroData.CountryType));
            this._mask.gameObject.SetActive(false);
            this._chosenTag.gameObject.SetActive(false);
            if (isChosen)
            {
                this._chosenTag.gameObject.SetActive(true);
            }
            this._stars.sprite = _uiHeroData.StarImage;
            this._starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _uiHeroData.StarImageWidth);
        }
    }
}
