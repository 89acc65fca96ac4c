/*
 * Binds one cell of the gallery view of the hero scroll list, which lists heroes whether or not
 * the user owns them. As with the owned-hero cell, a single static Instance is rebound to each
 * cell by ReloadContent and then given its click and content. Refresh draws the template's nation,
 * name, icon, rarity frame and badge, and shows a mask over heroes the user does not own. Tapping
 * the icon opens the hero info window.
 */
using UnityEngine;
using MMLib;
using MMLib.UI;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

namespace BELVOLOR
{
    public class UIGalleryHeroItem : LoopMonoBase
    {
        private Image heroIcon;
        private Text heroNameLabel;
        private Image nationIcon;
        private Image frame;
        private GameObject _mask;

        private Image rareIcon;

        public static UIGalleryHeroItem Instance = new UIGalleryHeroItem();

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            var castData = data[index] as GalleryHeroLoopItemData;
            // Captured locally, so each cell's click opens its own hero and not whichever cell
            // Instance was bound to last.
            HeroInfo _thisHeroData = castData.ThisHeroInfo;

            UIEventListener.Get(heroIcon.gameObject).OnClick = (go, eventData) =>
            {
                DQWindowManager.Instance.OpenWindow<UIHeroInfoWindow>(new UIHeroInfoWindowData() { DetailHeroInfo = _thisHeroData });

            };
        }

        public override void ReloadContent(Transform transform)
        {
            heroIcon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            heroNameLabel = UIUtil.FindComponent<Text>(transform, "heroNameLabel");
            nationIcon = UIUtil.FindComponent<Image>(transform, "nationIcon");
            _mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            rareIcon = UIUtil.FindComponent<Image>(transform, "rare");
            frame = UIUtil.FindComponent<Image>(transform, "frame");

        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var castData = data as GalleryHeroLoopItemData;
            HeroInfo _thisHeroData = castData.ThisHeroInfo;
            bool isAlreadyGet = castData.AlreadyGet;

            nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_thisHeroData.HeroTemplate.CountryType));
            heroNameLabel.text = _thisHeroData.HeroTemplate.LocalTitle;
            heroIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_thisHeroData.HeroTemplate.IconPath);
            frame.sprite = UIUtil.GetHeroRarityFrame(_thisHeroData.HeroTemplate.Rarity);

            rareIcon.sprite = UIUtil.GetHeroERarityIcon(_thisHeroData.HeroTemplate.Rarity);

            // The window computes AlreadyGet from the user's heroes. The mask covers only heroes
            // not yet obtained.
            _mask.SetActive(!isAlreadyGet);
        }
    }
}
