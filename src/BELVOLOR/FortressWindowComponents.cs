/*
 * Holds two small views for the fortress main window. The team slot draws a hero's portrait,
 * rarity frame, level, nation icon, star strip and HP bar. The used-item icon remembers its item
 * and opens a tip window when tapped. Both look up their children in Initialize and are filled by
 * RefreshUI calls from the fortress window.
 */
using MMLib;
using UnityEngine;
using UnityEngine.UI;
using MMLib.UI;

namespace BELVOLOR
{
    #region FortressMyTeamHeroItem

    public class UIFortressMyTeamHeroItem : DecorateMono
    {
        Image _icon;
        Text _heroLevel;
        Image _countryIcon;
        Image _stars;
        Image _frame;
        Image _hpFillBar;

        protected override void Initialize ()
        {
            _icon = UIUtil.FindComponent<Image> (this.transform, "icon");
            _frame = UIUtil.FindComponent<Image> (this.transform, "frame");
            _heroLevel = UIUtil.FindComponent<Text> (this.transform, "level");
            _countryIcon = UIUtil.FindComponent<Image> (this.transform, "countryIcon");
            _stars = UIUtil.FindComponent<Image> (this.transform, "stars");
            _hpFillBar = UIUtil.FindComponent<Image> (this.transform, "HPBarBg/HPProgress");
        }

        void SetStar (int star)
        {
        }

        public void RefreshUI (FortressHeroInfo hero)
        {
            _icon.sprite = UISpriteManager.Instance.GetSpriteByPath (hero.HeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame (hero.HeroTemplate.Rarity);
            _heroLevel.text = hero.Level.ToString ();
            _countryIcon.sprite = UISpriteManager.Instance.GetSprite ("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation (hero.HeroTemplate.CountryType));
            // HpPercent is on a 0 to 10000 scale: 10000 fills the bar and 5000 gives 0.5. Casting
            // to float keeps values below 10000 from truncating to 0.
            _hpFillBar.fillAmount = (float)hero.UserData.HpPercent / 10000f;
            _stars.sprite = hero.HeroTemplate.StarImage;
            // Resizes the star image's width to the template's StarImageWidth, keeping the current
            // anchors.
            _stars.GetComponent<RectTransform> ().SetSizeWithCurrentAnchors (RectTransform.Axis.Horizontal, hero.HeroTemplate.StarImageWidth);

        }
    }

    #endregion

    #region mainWindowItem

    public class UIFortressMainWindowUsedItem : DecorateMono
    {
        Image _icon;
        FortressItemInfo thisInfo;

        protected override void Initialize ()
        {
            _icon = UIUtil.FindComponent<Image> (this.transform, "");
            // The press and release forward to a UIButtonBounce found on this object or one of its
            // parents; if there is none, GetComponentInParent returns null and the call throws.
            UIEventListener.Get (_icon.gameObject).OnDown = (GameObject obj, UnityEngine.EventSystems.PointerEventData pData) => {
                obj.transform.GetComponentInParent<UIButtonBounce> ().OnDown ();
            };
            UIEventListener.Get (_icon.gameObject).OnUp = (GameObject obj, UnityEngine.EventSystems.PointerEventData pData) => {
                obj.transform.GetComponentInParent<UIButtonBounce> ().OnUp ();
            };
            // The tip shows thisInfo as it stands at click time, which is the item from the most
            // recent RefreshUI.
            UIEventListener.Get (_icon.gameObject).OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) => {
                UITipWindowData windowData = new UITipWindowData ();
                windowData.tipType = TipType.FORTRESSUSEDITEMTIP;
                windowData.usedItemInfo = thisInfo;
                windowData.isSetPos = false;
                DQWindowManager.Instance.OpenWindow<UITipWindow> (windowData);
            };
        }

        public void RefreshUI (FortressItemInfo info)
        {
            thisInfo = info;
            _icon.sprite = UISpriteManager.Instance.GetSpriteByPath (info.ItemIconName);
        }

    }

    #endregion
}
