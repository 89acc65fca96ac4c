/*
 * Describes and draws one hero cell of a looping scroll list. UITipHeroLoopData carries the hero,
 * its position in the list and whether it is selected. UITipHero is used as one shared instance.
 * For each cell, the list rebinds the widget fields to that cell's transform, attaches the click
 * handler, and then draws the hero. Clicking a cell's icon broadcasts the hero and its index
 * through the message system.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UITipHeroLoopData : LoopScrollBaseData
    {
        public HeroInfo heroItem;
        public int heroIndex;
        public bool isSelected;

        public UITipHeroLoopData(HeroInfo hero, int index, bool isSelected)
        {
            heroItem = hero;
            heroIndex = index;
            this.isSelected = isSelected;
        }
    }

    public class UITipHero : LoopMonoBase
    {
        /// <summary>
        /// Shared by every cell, so the widget fields below only refer to the cell most recently
        /// passed to ReloadContent.
        /// </summary>
        public static UITipHero Instance = new UITipHero();

        private Image _stars;
        private RectTransform _starsRect;
        private Image _heroIcon;
        private Image _heroCountry;
        private Image _frame;
        private Text _heroLevel;
        private GameObject _heroSelectedIcon;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The hero and index are copied into locals, so the click closure keeps this cell's
            // values after the fields are rebound to another cell.
            UITipHeroLoopData itemData = (UITipHeroLoopData)data[index];
            HeroInfo heroInfo = itemData.heroItem;
            int heroIndex = itemData.heroIndex;

            UIEventListener.Get(_heroIcon.gameObject).OnClick = (go, data2) =>
            {
                // The sender is the shared instance. The hero and index in the arguments identify
                // which cell was clicked.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new TipHeroIconEventArgs(heroInfo, heroIndex));
            };

        }

        /// <summary>
        /// 对子物体组件的引用
        /// </summary>
        /// <param name="trans"></param>
        public override void ReloadContent(Transform trans)
        {
            _heroIcon = UIUtil.FindComponent<Image>(trans, "heroIcon");
            _heroCountry = UIUtil.FindComponent<Image>(trans, "nationIcon");
            _heroLevel = UIUtil.FindComponent<Text>(trans, "lvlBg/lvlText");
            _heroSelectedIcon = UIUtil.FindComponent<Image>(trans, "selectedFrame").gameObject;
            _stars = UIUtil.FindComponent<Image>(trans, "stars");
            // The same stars object is bound twice: as an Image for its sprite and as a
            // RectTransform for its width.
            _starsRect = UIUtil.FindComponent<RectTransform>(trans, "stars");
            _frame = UIUtil.FindComponent<Image>(trans, "frame");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            UITipHeroLoopData itemData = (UITipHeroLoopData)data;
            HeroInfo heroInfo = itemData.heroItem;
            int heroIndex = itemData.heroIndex;
            bool isSelected = itemData.isSelected;

            _heroIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(heroInfo.HeroTemplate.IconPath);
            _frame.sprite = UIUtil.GetHeroRarityFrame(heroInfo.HeroTemplate.Rarity);
            _heroCountry.sprite = UISpriteManager.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(heroInfo.HeroTemplate.CountryType));
            _heroLevel.text = heroInfo.UserData.Level.ToString();
            _stars.sprite = heroInfo.HeroTemplate.StarImage;
            // The strip's width is taken from the template, so a StarImageWidth of 120 makes it
            // 120 units wide.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, heroInfo.HeroTemplate.StarImageWidth);

            // Cells are reused, so the selection frame is set on or off explicitly on every
            // refresh.
            if (isSelected)
            {
                SetSelected();
            }
            else
            {
                SetDefault();
            }

            

        }



        private void SetSelected()
        {
            _heroSelectedIcon.SetActive(true); 
        }

        private void SetDefault()
        {
            _heroSelectedIcon.SetActive(false);
        }
    }
}
