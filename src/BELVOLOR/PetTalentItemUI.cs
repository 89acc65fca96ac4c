/*
 * Shows one pet talent as an icon. RefreshUI stores the talent and loads the sprite from its
 * template icon path, so Initialize must already have cached the Image.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class PetTalentItemUI : DecorateMono
    {
        private Image _icon;
        private PetTalentInfo thisInfo;

        protected override void Initialize()
        {
            _icon = this.GetComponent<Image>();
            UIEventListener.Get(_icon.gameObject).OnClick = (a, b) =>
            {
                
            };
        }

        public void RefreshUI(PetTalentInfo info)
        {
            thisInfo = info;
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(thisInfo.Template.IconPath);
        }
    }
}
