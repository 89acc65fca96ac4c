/*
 * Defines one talent slot in a pet talent strip. RefreshUI fills it from a talent and marks
 * whether it is selected, and SetUIEmpty clears the talent and shows a placeholder icon. Clicking
 * a filled slot casts a Pet_U2U message with id 2 that carries the talent's UId. Clicking an empty
 * slot instead shows a short localized message built from the slot index.
 */
using UnityEngine;
using MMLib.UI;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    public class PetChooseTalentItemEventArgs : MMMessageEventArgs
    {
        public int TalentUId;

        /// <summary>
        /// Message id 2 on the Pet_U2U channel, apart from the halo pick (1) and the pet choice
        /// handled by the choose popup (3).
        /// </summary>
        public PetChooseTalentItemEventArgs (int uId) : base (2, "Pet_U2U")
        {
            this.TalentUId = uId;
        }
    }

    public class PetTalentTagItem : DecorateMono
    {
        private Image icon;
        private GameObject selectedFrame;
        private Text lvlLabel;
        private GameObject arrow;
        private PetTalentInfo thisTalent;
        private int _talentIndex;

        protected override void Initialize ()
        {
            LoadContent ();
            UIEventListener.Get (icon.gameObject).OnClick = (go, eventData) => {
                if (thisTalent == null) {
                    // The slot index plus 2 is passed into the message; for example, empty slot 1
                    // formats with 3.
                    UIUtil.ShowShortMessage (LocalizationHelper.FormatString("Local_CS_JG_255", this._talentIndex + 2));
                } else {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent (this, new PetChooseTalentItemEventArgs (this.thisTalent.UserData.UId));
                }
            };
        }

        void LoadContent ()
        {
            icon = UIUtil.FindComponent<Image> (transform, "talentIcon");
            selectedFrame = UIUtil.FindComponent<Image> (transform, "selectedFrame").gameObject;
            lvlLabel = UIUtil.FindComponent<Text> (transform, "lvl");
            arrow = UIUtil.FindComponent<Image> (transform, "arrow").gameObject;
        }

        public void RefreshUI (PetTalentInfo talent, bool isSelect)
        {
            thisTalent = talent;
            icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath (talent.Template.IconPath);
            lvlLabel.gameObject.SetActive (true);
            lvlLabel.text = string.Format ("Lv{0}", talent.UserData.Level);
            if (isSelect) {
                arrow.SetActive (true);
                selectedFrame.SetActive (true);
            } else {
                arrow.SetActive (false);
                selectedFrame.SetActive (false);
            }
        }

        public void SetUIEmpty (int index)
        {
            // Stores the index for the click message and clears the talent, so the click handler
            // takes the empty branch.
            _talentIndex = index;
            thisTalent = null;
            arrow.gameObject.SetActive (false);
            lvlLabel.gameObject.SetActive (false);
            selectedFrame.SetActive (false);
            icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite ("Pet", "3.18_petgenius_uncertain");
        }
    }
}
