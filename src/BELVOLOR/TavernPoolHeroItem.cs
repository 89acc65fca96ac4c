/*
 * Shows one slot of the tavern hero pool. RefreshUI with a template fills the head and nation
 * icons. The parameterless RefreshUI clears the template and hides both icons for an empty slot.
 * Either call finds the widgets the first time it runs.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MMLib.UI;
using MMLib;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class TavernPoolHeroItem:DecorateMono
    {
        private Image heroIcon;
        private Image countryIcon;
        private HeroInfoTemplate heroInfo;
        private bool _isInit;
        
        void init()
        {
            LoadContent();
            UIEventListener.Get(heroIcon.gameObject).OnClick = delegate(GameObject o, PointerEventData data) 
            {
                
            };

            _isInit = true;
        }

        void LoadContent()
        {
            heroIcon = UIUtil.FindComponent<Image>(transform, "heroIcon");
            countryIcon = UIUtil.FindComponent<Image>(transform, "nationIcon");
        }

        public void RefreshUI(HeroInfoTemplate dataInfo)
        {
            if (!_isInit)
                init();
            heroInfo = dataInfo;
            heroIcon.gameObject.SetActive(true);
            countryIcon.gameObject.SetActive(true);
            heroIcon.sprite = UIUtil.GetHeadIconSprite(heroInfo.IconId);
            // CountryType is cast to HeroCountryType, so its number must match that enum's values.
            countryIcon.sprite =  MMSingleton<UISpriteManager>.Instance.GetSprite(SpriteAtlasType.Hero.ToString(),UIUtil.GetColoredNationIconSpriteNameByHeroNation((HeroCountryType)heroInfo.CountryType));
        }

        public void RefreshUI()
        {
            if (!_isInit)
                init();
            // The slot then holds no template until the other overload is called.
            heroInfo = null;
            heroIcon.gameObject.SetActive(false);
            countryIcon.gameObject.SetActive(false);
        }
        
    }
}
