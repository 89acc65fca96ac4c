/*
 * Defines a halo tag item for a pet window. It shows a halo's icon, level and selection marks, and
 * greys out inactive halos with a gray material. Clicking the icon casts a Pet_U2U message with id
 * 1 that carries the halo's index.
 */
using UnityEngine;
using MMLib.UI;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    public class PetChooseHaloItemEventArgs : MMMessageEventArgs
    {
        public int HaloIndex;

        /// <summary>
        /// Message id 1 on the Pet_U2U channel; listeners tell message kinds apart by this id.
        /// </summary>
        public PetChooseHaloItemEventArgs (int index) : base (1, "Pet_U2U")
        {
            this.HaloIndex = index;
        }
    }

    public class PetHaloTagItem : DecorateMono
    {
        private Image icon;
        private GameObject selectedFrame;
        private Text lvlLabel;
        private GameObject arrow;
        private PetHaloInfo thisHalo;
        private Material _gray;

        protected override void Initialize ()
        {
			// The gray material is loaded once per item at init, with the permanent unload type.
			_gray = MMSingleton<ResourceManager>.Instance.Load<Material> ("Assets/Contents/Mat/MatGrayImage.mat", EUnloadResType.Permanent, 300);
            LoadContent ();
            UIEventListener.Get (icon.gameObject).OnClick = (go, eventData) => {
                // The click reads thisHalo, so RefreshUI must have been called before the first
                // click.
                HUSingleton<MMMessageSystem>.Instance.CastEvent (this, new PetChooseHaloItemEventArgs (this.thisHalo.Template.HaloIndex));
            };
        }

        void LoadContent ()
        {
            icon = UIUtil.FindComponent<Image> (transform, "haloIcon");
            selectedFrame = UIUtil.FindComponent<Image> (transform, "selectFrame").gameObject;
            lvlLabel = UIUtil.FindComponent<Text> (transform, "lvl");
            arrow = UIUtil.FindComponent<Image> (transform, "arrow").gameObject;
        }

        public void RefreshUI (PetHaloInfo halo, bool isSelect)
        {
            thisHalo = halo;
            icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath (halo.Template.IconPath);
            lvlLabel.text = string.Format ("Lv{0}", halo.UserData.Level);
            lvlLabel.gameObject.SetActive (true);
            if (isSelect) {
                arrow.SetActive (true);
                selectedFrame.SetActive (true);
            } else {
                arrow.SetActive (false);
                selectedFrame.SetActive (false);
            }
            // Setting the material to null returns the icon to default rendering, while an
            // inactive halo gets the gray material.
            if (halo.IsActived) {
                icon.material = null;
            } else {
                icon.material = _gray;
            }
        }
    }
}
