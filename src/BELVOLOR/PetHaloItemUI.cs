/*
 * Shows one pet halo as a clickable icon. RefreshUI stores the halo and loads the sprite from its
 * template icon path. Clicking the icon opens the tip window in halo-tip mode with the halo that
 * was last stored, so RefreshUI must run before the first click.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    // 宠物光环的信息
    public class PetHaloItemUI : DecorateMono
    {
        private Image _icon;
        private PetHaloInfo thisInfo;

        protected override void Initialize()
        {
            _icon = this.GetComponent<Image>();
            UIEventListener.Get(_icon.gameObject).OnClick = (a, b) =>
            {
                UITipWindowData data = new UITipWindowData();
                data.tipType = TipType.PETHALOTIP;
                data.petHaloInfo = thisInfo;
                DQWindowManager.Instance.OpenWindow<UITipWindow>(data);
            };
        }

        public void RefreshUI(PetHaloInfo info)
        {
            thisInfo = info;
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(thisInfo.Template.IconPath);
        }
    }
}
