/*
 * Shows one pet slot with a change button. RefreshPetData draws the pet's icon and a star image
 * sized to its star count, or shows an empty-slot icon with the stars hidden when given null. The
 * button's click handler comes from outside through InitBtnEvnet, which needs Initialize to have
 * found the button first.
 */
using UnityEngine;
using MMLib.UI;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    public class UIChangePetItemPanel : DecorateMono
    {
        Image _icon;
        Image _star;
        GameObject _changeBtn;

        protected override void Initialize ()
        {
            _icon = UIUtil.FindComponent<Image> (transform, "icon");
            _star = UIUtil.FindComponent<Image> (transform, "stars");
            _changeBtn = UIUtil.FindComponent<Transform> (transform, "changeBtn").gameObject;
        }

        public void InitBtnEvnet (UIEventListener.BasePointerDelegate btnEvent)
        {
            UIEventListener.Get (_changeBtn).OnClick = btnEvent;
        }

        public void RefreshPetData (PetInfo currentPet)
        {
            if (currentPet == null) {
                _star.gameObject.SetActive (false);
                _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath ("Assets/Contents/UI/Pet/3.18_pet_empty.png");
            } else {
                _star.gameObject.SetActive (true);
                _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite ("Pet", currentPet.IconName);
                int star = currentPet.UserData.Star;
                _star.sprite = UIUtil.GetStarLevelSprite (star);
                // The star sprite and the image width both come from the star count, so the width
                // stays matched to the sprite.
                _star.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth (star));
            }
        }
    }
}
