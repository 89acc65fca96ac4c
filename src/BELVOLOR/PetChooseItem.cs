/*
 * Shows one slot of a pet-choice list and reports which pet was picked. PetChooseItemLoopData
 * marks a slot as empty or as holding a pet, and carries a chosen flag. The shared PetChooseItem
 * instance is rebound to each cell by ReloadContent before InitButtonEvents and Refresh run. A tap
 * casts ChoosePetItemArgs with message id 3 on the Pet_U2U channel.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR {
    public class ChoosePetItemArgs : MMMessageEventArgs {
        public int ChoosePetId;
        public ChoosePetItemArgs(int petId) : base(3, "Pet_U2U") {
            this.ChoosePetId = petId;
        }
    }

    public class PetChooseItemLoopData : LoopScrollBaseData {
        public PetChooseEnum ChooseType;
        public PetInfo PetData;
        public bool IsChosen;
        public PetChooseItemLoopData(PetChooseEnum type, PetInfo pet, bool isChosen = false) {
            this.ChooseType = type;
            this.PetData = pet;
            this.IsChosen = isChosen;
        }
    }

    public class PetChooseItem : LoopMonoBase {
        public static PetChooseItem Instance = new PetChooseItem();

        Image _icon;
        Image _star;
        GameObject _selectFrame;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index) {
            var realData = data[index] as PetChooseItemLoopData;
            // An empty slot reports -1 as the pet id, and a filled slot reports its template
            // BaseId. Listeners therefore receive -1 for the empty slot. No sender is passed.
            UIEventListener.Get(_icon.gameObject).OnClick = (a, b) => {
                if (realData.ChooseType == PetChooseEnum.PET_CHOOSE_EMPTY) {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(null, new ChoosePetItemArgs(-1));
                } else {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(null, new ChoosePetItemArgs(realData.PetData.Template.BaseId));
                }
            };
        }

        public override void ReloadContent(Transform transform) {
            _icon = UIUtil.FindComponent<Image>(transform, "icon");
            _star = UIUtil.FindComponent<Image>(transform, "stars");
            _selectFrame = UIUtil.FindComponent<Transform>(transform, "selectedFrame").gameObject;
        }

        public override void Refresh(LoopScrollBaseData data) {
            var realdata = data as PetChooseItemLoopData;
            // An empty slot shows a fixed placeholder sprite and hides the star strip. A pet shows
            // its icon, with the star sprite and strip width set from its star count. Both
            // branches set the strip's visibility because cells are reused.
            if (realdata.ChooseType == PetChooseEnum.PET_CHOOSE_EMPTY) {
                _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath("Assets/Contents/UI/Pet/3.18_pet_empty.png");
                _star.gameObject.SetActive(false);
            } else {
                _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Pet", realdata.PetData.IconName);
                _star.gameObject.SetActive(true);
                var star = realdata.PetData.UserData.Star;
                _star.sprite = UIUtil.GetStarLevelSprite(star);
                _star.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(star));
            }
            // The selection frame follows IsChosen on every refresh, so a reused cell never keeps
            // an earlier highlight.
            _selectFrame.SetActive(realdata.IsChosen);
        }

    }
}
