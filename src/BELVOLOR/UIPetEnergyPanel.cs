/*
 * Shows a pet icon and an energy bar whose fill animates to each new value.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace BELVOLOR
{
    public class UIPetEnergyPanel : DecorateMono
    {
        private Image _progressFill;
        private Image _petIcon;

        protected override void Initialize()
        {
            _progressFill = UIUtil.FindComponent<Image>(transform, "progressBg/progressFill");
            _petIcon = UIUtil.FindComponent<Image>(transform, "progressBg/iconMask/icon");
        }

        public void SetPet(PetInfo pet)
        {
            // pet must not be null, because its IconName is read directly.
            _petIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Pet", pet.IconName);
        }

        public void SetProgress(float currentValue)
        {
            // Tweens fillAmount from its current value to currentValue over one second. fillAmount
            // is a 0 to 1 fraction, so 0.5 shows a half-full bar.
            DOTween.To(() =>
            {
                return _progressFill.fillAmount;
            }, (target) =>
            {
                _progressFill.fillAmount = target;
            }, currentValue, 1.0f);
        }
    }
}
