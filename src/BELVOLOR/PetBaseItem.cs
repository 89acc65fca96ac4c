/*
 * Shows a pet icon cell in a looping scroll and reports taps on it. PetIconLoopItemData carries
 * the pet and whether it is selected. The shared PetBaseItem instance is pointed at a cell by
 * ReloadContent; after that, InitButtonEvents wires the tap and Refresh draws the icon, stars and
 * frame. A tap casts a PetChooseScrollItemEventArgs on the Pet_U2U channel with message id 0,
 * carrying the tapped pet.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR {
    public class PetIconLoopItemData : LoopScrollBaseData {
        public PetInfo petData;
        public bool IsSelect;
        /// <summary>
        /// Every pet cell reports the same fixed size of 112 to the loop scroll.
        /// </summary>
        public override float GetSize() {
            return 112;
        }
        public PetIconLoopItemData(PetInfo pet, bool isSelect) {
            this.petData = pet;
            this.IsSelect = isSelect;
        }
    }

    public class PetChooseScrollItemEventArgs : MMMessageEventArgs {
        public PetInfo SelectPet;
        public PetChooseScrollItemEventArgs(PetInfo pet) : base(0, "Pet_U2U") {
            this.SelectPet = pet;
        }
    }

    public class PetBaseItem : LoopMonoBase {

        public static PetBaseItem Instance = new PetBaseItem();

        Image petIcon;
        Image petStar;
        Image frame;
        Image selectedFrame;
        RectTransform petStarRect;
        Material grey;

        /// <summary>
        /// Uses the petIcon found by the last ReloadContent, so that call must come first for the
        /// same cell. The handler captures this cell's data item, so a later tap sends that item's
        /// pet.
        /// </summary>
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index) {
            var realdata = data[index] as PetIconLoopItemData;
            UIEventListener.Get(petIcon.gameObject).OnClick = (a, b) => {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new PetChooseScrollItemEventArgs(realdata.petData));
            };
        }

        public override void ReloadContent(Transform transform) {
            grey = MMSingleton<ResourceManager>.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat", EUnloadResType.LONG_TIME, 300f);
            frame = UIUtil.FindComponent<Image>(transform, "frame");
            selectedFrame = UIUtil.FindComponent<Image>(transform, "selectedFrame");
            petIcon = UIUtil.FindComponent<Image>(transform, "petIcon");
            petStar = UIUtil.FindComponent<Image>(transform, "stars");
            petStarRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
        }

        public override void Refresh(LoopScrollBaseData data) {
            var realdata = data as PetIconLoopItemData;
            var pet = realdata.petData;
            var star = pet.UserData.Star;

            this.petIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Pet", pet.IconName);

            // A pet with 0 stars is drawn with the grey material and without the star strip.
            // Otherwise the material is reset to null, because cells are reused. The strip's
            // sprite and width then follow the star count.
            if (pet.UserData.Star == 0) {
                petIcon.transform.GetComponent<Image>().material = grey;
                this.petStar.gameObject.SetActive(false);
            } else {
                petIcon.transform.GetComponent<Image>().material = null;
                this.petStar.gameObject.SetActive(true);
                this.petStar.sprite = UIUtil.GetStarLevelSprite(star);
                this.petStarRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(star));
            }

            // Only one of the two frames is visible: the selected frame for a selected pet, the
            // plain frame otherwise.
            if (realdata.IsSelect) {
                this.selectedFrame.gameObject.SetActive(true);
                this.frame.gameObject.SetActive(false);
            } else {
                this.selectedFrame.gameObject.SetActive(false);
                this.frame.gameObject.SetActive(true);
            }
        }
    }
}
