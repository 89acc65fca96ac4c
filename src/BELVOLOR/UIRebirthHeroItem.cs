/*
 * Shows one hero card in the rebirth popup from a template and an explicit level, so the same
 * template can be drawn at its current level and at level 1. Components are looked up on the first
 * RefreshUI call and reused afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class UIRebirthHeroItem : DecorateMono
    {
        private RectTransform _starsRect;
        private Image _icon;
        private Image _stars;
        private Image _nationIcon;
        private Text _level;

        private bool _isInit;

        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            _icon = UIUtil.FindComponent<Image>(transform, "icon");
            _level = UIUtil.FindComponent<Text>(transform, "level");
            _nationIcon = UIUtil.FindComponent<Image>(transform, "nationIcon");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
        }

        //在父窗体里面刷新各子项的UI显示
        public void RefreshUI(HeroInfoTemplate heroTemp,int level)
        {
            // The lazy lookup means this component needs no separate setup call before its first
            // refresh.
            if (!_isInit)
            {
                Init();
            }

            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(heroTemp.IconPath);
            _level.text = level.ToString();
            _stars.sprite = heroTemp.StarImage;
            // The stars rect width follows the template's StarImageWidth, so it fits that
            // template's star sprite.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, heroTemp.StarImageWidth);
            _nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(heroTemp.CountryType));
        }




    }
}
