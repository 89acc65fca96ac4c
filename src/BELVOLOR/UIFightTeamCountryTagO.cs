/*
 * Swaps a hero-nation filter tab between its selected and unselected sprites. It sets both the tab
 * background and the icon on the first child from _countryType. The Image is cached in Awake, so
 * SetState relies on Awake having run and on a first child with an Image.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIFightTeamCountryTagO : DecorateMono
    {
        public HeroCountryType _countryType;

        private Image _tagBg;

        protected override void Awake()
        {
            LoadContent();
        }

        private void LoadContent()
        {
            _tagBg = transform.GetComponent<Image>();
        }

        public void SetState(bool isThisTag)
        {
            if (isThisTag)
            {
                _tagBg.sprite = UISpriteManager.Instance.GetSprite("Hero", "5_label_0_2");
            }
            else
            {
                _tagBg.sprite = UISpriteManager.Instance.GetSprite("Hero", "5_label_0_1");
            }
            transform.GetChild(0).GetComponent<Image>().sprite = UISpriteManager.Instance.GetSprite("Hero", UIUtil.GetFilterButtonSpriteNameByHeroNation(_countryType, isThisTag));
        }
        
    }
}
