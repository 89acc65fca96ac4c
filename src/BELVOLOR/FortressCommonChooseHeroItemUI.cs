/*
 * Renders one hero cell of the hero-choice scroll list from FortressChooseHeroItemLoopData.
 * ReloadContent caches the cell's child widgets, InitButtonEvents wires the portrait, and Refresh
 * fills it, so ReloadContent must run first for each cell. A hero whose HpPercent is zero or below
 * counts as dead: it is greyed out with a death tag and its clicks post nothing. Clicks on live
 * heroes post message 5 with their FortressUserHeroId and the 选择英雄 type.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class FortressCommonChooseHeroItemUI : LoopMonoBase
    {
        /// <summary>
        /// Parent of both tags; it is shown whenever either tag is.
        /// </summary>
        protected GameObject _mask;
        protected Image _icon;
        protected Text _heroLevel;
        protected Image _nationIcon;
        protected GameObject _chosenTag;
        protected GameObject _deathTag;
        protected RectTransform _starsRect;
        protected Image _stars;

        public override void InitButtonEvents(UnityEngine.UI.LoopScrollBaseData[] data, int index)
        {
            var realdata = data[index] as FortressChooseHeroItemLoopData;
            UIEventListener.Get(_icon.gameObject).OnDown = delegate(GameObject obj, UnityEngine.EventSystems.PointerEventData pData)
            { obj.transform.GetComponentInParent<UIButtonBounce>().OnDown(); };
            UIEventListener.Get(_icon.gameObject).OnUp = delegate(GameObject obj, UnityEngine.EventSystems.PointerEventData pData)
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();
                // The press bounce still plays for a dead hero, but no selection event is sent.
                if (realdata.HeroData.UserData.HpPercent <= 0)
                    return;
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new FortressChooseScrollItemEventArgs(5, realdata.HeroData.UserData.FortressUserHeroId, FortressOptionType.选择英雄));
            };
        }

        public override void ReloadContent(Transform transform)
        {
            this._mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            this._icon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            this._heroLevel = UIUtil.FindComponent<Text>(transform, "lvlBg/lvlText");
            this._nationIcon = UIUtil.FindComponent<Image>(transform, "nationIcon");
            this._chosenTag = UIUtil.FindComponent<Transform>(transform, "mask/chosenTag").gameObject;
            this._deathTag = UIUtil.FindComponent<Transform>(transform, "mask/deathTag").gameObject;
            this._starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            this._stars = UIUtil.FindComponent<Image>(transform, "stars");
        }

        private void SetStar(int star)
        {

        }

        public override void Refresh(UnityEngine.UI.LoopScrollBaseData data)
        {
            var loopData = data as FortressChooseHeroItemLoopData;
            var heroData = loopData.HeroData;
            var isChosen = loopData.IsChosen;
            // For example HpPercent 0 gives isDeath true, so the mask and death tag show whatever
            // isChosen is.
            var isDeath = heroData.UserData.HpPercent <= 0;
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(heroData.HeroTemplate.IconPath);
            _heroLevel.text = heroData.UserData.Level.ToString();
            _nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(heroData.HeroTemplate.CountryType));
            _stars.sprite = heroData.HeroTemplate.StarImage;
            // The width comes from the template so the star strip is sized to its StarImage,
            // keeping the current anchors.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, heroData.HeroTemplate.StarImageWidth);
            // A chosen live hero shows the mask and chosen tag with the death tag hidden.
            _mask.SetActive(isDeath || isChosen);
            _deathTag.SetActive(isDeath);
            _chosenTag.SetActive(isChosen);
        }
    }
}
