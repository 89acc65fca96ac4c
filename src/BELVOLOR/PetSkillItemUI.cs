/*
 * Shows a pet's active skill as a clickable icon. RefreshUI keeps the whole PetInfo and takes the
 * sprite from its active skill icon name. A click opens the tip window in skill-tip mode and
 * passes it that pet, not a skill object.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib.UI;
using UnityEngine.EventSystems;
using MMLib;

namespace BELVOLOR
{
    // 技能信息
    public class PetSkillItemUI : DecorateMono
    {
        private Image _icon;
        private PetInfo thisInfo;

        protected override void Initialize()
        {
            _icon = this.GetComponent<Image>();
            UIEventListener.Get(_icon.gameObject).OnClick = (a, b) =>
            {
                UITipWindowData data = new UITipWindowData();
                data.tipType = TipType.PETSKILLTIP;
                data.petInfo = thisInfo;
                DQWindowManager.Instance.OpenWindow<UITipWindow>(data);
            };
        }

        public void RefreshUI(PetInfo info)
        {
            thisInfo = info;
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(thisInfo.ActiveSkillInfo.SkillIconName);
        }
    }
}
