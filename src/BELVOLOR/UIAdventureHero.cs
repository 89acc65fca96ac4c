/*
 * Draws one hero cell of the looping hero scroll list and reports taps on its icon. A single
 * shared Instance is rebound to each cell: ReloadContent points its fields at the cell's
 * transform, InitButtonEvents wires the click, and Refresh fills the sprites from a
 * UIHeroLoopData. Callers must keep that order. A tap casts HeroIconEventArgs (UI2UI, id 49)
 * carrying the hero and its list index.
 */
using System.Linq.Expressions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Per-row data for the loop scroll; isSelected is mutable so the list owner can flip it and
    /// redraw cells.
    /// </summary>
    public class UIHeroLoopData : LoopScrollBaseData
    {
        public HeroInfo heroItem;
        public int heroIndex;
        public bool isSelected;

        public UIHeroLoopData(HeroInfo hero, int index, bool isSelected)
        {
            this.heroItem = hero;
            this.heroIndex = index;
            this.isSelected = isSelected;
        }
    }

    public class UIAdventureHero : LoopMonoBase
    {
        /// <summary>
        /// Shared by all cells, so its fields only refer to the cell most recently passed to
        /// ReloadContent.
        /// </summary>
        public static UIAdventureHero Instance = new UIAdventureHero();

        Image _stars;
        RectTransform _starsRect;

        Image _heroIcon;
        Image _heroCountry;
        Image _frame;
        StyleText _heroLevel;
        GameObject _heroSelectedIcon;
        

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            UIHeroLoopData item = data[index] as UIHeroLoopData;
            HeroInfo hero = item.heroItem;
            int heroIndex = item.heroIndex;

            // hero and heroIndex are locals captured by the delegate, so each cell's handler keeps
            // its own values after the shared fields are rebound to another cell.
            UIEventListener.Get(_heroIcon.gameObject).OnClick = delegate (GameObject go, PointerEventData Data)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new HeroIconEventArgs(hero, heroIndex));
            };
        }

        public override void ReloadContent(Transform trans)
        {
            _heroIcon = UIUtil.FindComponent<Image>(trans, "heroIcon");
            _heroCountry = UIUtil.FindComponent<Image>(trans, "nationIcon");
            _heroLevel = UIUtil.FindComponent<StyleText>(trans, "lvlBg/lvlText");
            _heroSelectedIcon = UIUtil.FindComponent<Image>(trans, "selectedFrame").gameObject;
            _stars = UIUtil.FindComponent<Image>(trans, "stars");
            _starsRect = UIUtil.FindComponent<RectTransform>(trans, "stars");
            _frame = UIUtil.FindComponent<Image>(trans, "frame");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            UIHeroLoopData heroItem = data as UIHeroLoopData;
            HeroInfo heroInfo = heroItem.heroItem;
            int index = heroItem.heroIndex;
            bool isSelected = heroItem.isSelected;

            _heroIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(heroInfo.HeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(heroInfo.HeroTemplate.Rarity);
            _heroCountry.sprite = UISpriteManager.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(heroInfo.HeroTemplate.CountryType));
            _heroLevel.text = heroInfo.UserData.Level.ToString();
            // Level text is cyan for resonance heroes and yellow otherwise.
            _heroLevel.FontColorStyle = heroInfo.UserData.IsResonance ? StyleText.ColorStyle.Cyan : StyleText.ColorStyle.Yellow;
            _heroLevel.UpdateColor();
            _heroLevel.UpdateSize();

            _stars.sprite = heroInfo.HeroTemplate.StarImage;
            // The star strip is resized horizontally to the template's StarImageWidth, keeping its
            // current anchors.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, heroInfo.HeroTemplate.StarImageWidth);

            // The selected frame is set on every refresh because pooled cells are reused and may
            // still show the previous row's state.
            if (isSelected)
            {
                SetSelected();
            }
            else
            {
                SetDefault();
            }
        }


        void SetSelected()
        {
            _heroSelectedIcon.SetActive(true);
        }

        void SetDefault()
        {
            _heroSelectedIcon.SetActive(false);
        }
    }
}
