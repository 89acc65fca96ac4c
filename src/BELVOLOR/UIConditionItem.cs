/*
 * Displays one task requirement (star, country or hero type) as an icon with an optional value and
 * a check mark. The mark is shown when the requirement is met. Widgets are bound on the first
 * RefreshUI call, and SetCheck can then be called alone to update only the mark.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class UIConditionItem : DecorateMono
    {
        private Image _icon;
        private GameObject _checkIcon;
        private Text _value;
        private bool _isInit = false;
        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            // The icon is the Image on this object itself, not on a child.
            _icon = gameObject.GetComponent<Image>();
            _checkIcon = this.transform.FindComponent<Transform>("checkIcon").gameObject;
            _value = this.transform.FindComponent<Text>("Value"); 
        }

        public void RefreshUI(KingTaskDemand demand, bool isShow)
        {
            if (!_isInit)
            {
                Init();
            }
            SetItemIcon(demand);
            SetCheck(isShow);
        }

        public void SetCheck(bool isShow)
        {
            if (isShow)
            {
                _checkIcon.SetActive(true);
            } else
            {
                _checkIcon.SetActive(false);
            }
        }

        private void SetItemIcon(KingTaskDemand demand)
        {
            // Cleared first so that only the Star case shows a number, and a reused item keeps no
            // stale value.
            _value.text = "";
            // Any other demand type keeps the sprite the item already had.
            switch (demand.DemandType)
            {
                case KingTaskDemandType.Star:
                    _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_characterstar_2");
                    // For star demands DetailID is the required star count, e.g. 3 shows "3".
                    _value.text = demand.DetailID.ToString();
                    break;
                case KingTaskDemandType.Country:
                    // For country and hero type demands DetailID is cast to the matching enum to
                    // choose the icon.
                    _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation((HeroCountryType)demand.DetailID));
                    break;
                case KingTaskDemandType.HeroType:
                    _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetHeroMajorIconSpriteNameByHeroMajor((HeroMajorType)demand.DetailID));
                    break;
            }
        }
    }
}
