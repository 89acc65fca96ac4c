/*
 * Drives the upper part of a pet detail view: name, star row, attribute list, a rebirth button and
 * a 3D model shown inside the UI. Initialize caches the widgets, takes every child of the star
 * parent as a star object, and wires the buttons. RefreshUI stores the pet in thisPet, which the
 * rebirth handler and RefreshModel then read, so RefreshUI must run first. RefreshModel replaces
 * the displayed model with the one for the current pet.
 */
using UnityEngine;
using MMLib.UI;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    public class PetDetailTopPart : DecorateMono
    {
        private GameObject levelUpFx;
        private Transform touchArea;
        private Text petName;
        private Transform starsParent;
        private GameObject[] starObjects;
        private GameObject model;
        private Text HPValue;
        private Text PhyAtkValue;
        private Text MagAtkValue;
        private Text ArmorValue;
        private Text ResValue;
        private Text HitValue;
        private Text DodgeValue;
        private Text CritValue;
        private Text AntiCritValue;
        private Text CritDamageValue;
        private Text AtkSpeedValue;
        private GameObject petRebirthBtn;
        /// <summary>
        /// Set by RefreshUI; read by the rebirth click handler and by RefreshModel.
        /// </summary>
        public PetInfo thisPet;

        protected override void Initialize ()
        {
            LoadContent ();
            // The star array size follows the child count of the Stars node, so adding star
            // children in the prefab needs no code change.
            starObjects = new GameObject[starsParent.childCount];
            for (int i = 0; i < starObjects.Length; i++) {
                starObjects [i] = starsParent.GetChild (i).gameObject;
            }
            UIEventListener.Get (touchArea.gameObject).OnClick = (go, eventData) => {
            };

            UIEventListener.Get (petRebirthBtn).OnClick = (go, eventData) => {
                // Stores the pet on the handler blackboard under a fixed key, then sends the
                // rebirth request with the pet template's base id.
                GS2CSHandler.BlackBoard.WriteInfo ("PetRebirthInfo", thisPet);
                CS2GSHandler_Pet.ReqPetRebirth (thisPet.Template.BaseId, 1);
            };
        }

        void LoadContent ()
        {
            levelUpFx = UIUtil.FindComponent<Transform> (transform, "petModelPanel/UI_ShengJi").gameObject;
            touchArea = UIUtil.FindComponent<Transform> (transform, "petModelPanel/touchArea");
            petName = UIUtil.FindComponent<Text> (transform, "petModelPanel/petName");
            starsParent = UIUtil.FindComponent<Transform> (transform, "petModelPanel/Stars");
            HPValue = UIUtil.FindComponent<Text> (transform, "petAttributes/bg/blood/bloodValue");
            PhyAtkValue = UIUtil.FindComponent<Text> (transform, "petAttributes/bg/phyAtk/phyAtkValue");
            MagAtkValue = UIUtil.FindComponent<Text> (transform, "petAttributes/bg/magAtk/magAtkValue");
            ArmorValue = UIUtil.FindComponent<Text> (transform, "petAttributes/bg/phyDef/phyDefValue");
            ResValue = UIUtil.FindComponent<Text> (transform, "petAttributes/bg/magDef/magDefValue");
            HitValue = UIUtil.FindComponent<Text> (transform, "petAttributes/bg/hit/hitValue");
            DodgeValue = UIUtil.FindComponent<Text> (transform, "petAttributes/bg/dodge/dodgeValue");
            CritValue = UIUtil.FindComponent<Text> (transform, "petAttributes/bg/crit/critValue");
            AntiCritValue = UIUtil.FindComponent<Text> (transform, "petAttributes/bg/antiCrit/antiCritValue");
            CritDamageValue = UIUtil.FindComponent<Text> (transform, "petAttributes/bg/critDamage/critDamageValue");
            AtkSpeedValue = UIUtil.FindComponent<Text> (transform, "petAttributes/bg/speed/speedValue");
            petRebirthBtn = UIUtil.FindComponent<Transform> (transform, "petModelPanel/rebirthButton").gameObject;
        }

        public void RefreshUI (PetInfo pet)
        {
            thisPet = pet;
            // Shows as many star objects as the pet's star count, using
            // UIUtil.SetGameObjectShowArray.
            UIUtil.SetGameObjectShowArray (starObjects, thisPet.UserData.Star);
            petName.text = thisPet.LocalName;
            // Every attribute is shown with a leading plus; the crit damage line below also
            // appends a percent sign.
            HPValue.text = string.Format ("+{0}", thisPet.PetAttri.HP);
            PhyAtkValue.text = string.Format ("+{0}", thisPet.PetAttri.PhyAttack);
            MagAtkValue.text = string.Format ("+{0}", thisPet.PetAttri.MagAttack);
            ArmorValue.text = string.Format ("+{0}", thisPet.PetAttri.Armour);
            ResValue.text = string.Format ("+{0}", thisPet.PetAttri.MagicRes);
            HitValue.text = string.Format ("+{0}", thisPet.PetAttri.Hit);
            DodgeValue.text = string.Format ("+{0}", thisPet.PetAttri.Dodge);
            CritValue.text = string.Format ("+{0}", thisPet.PetAttri.Critical);
            AntiCritValue.text = string.Format ("+{0}", thisPet.PetAttri.AntiCritical);
            CritDamageValue.text = string.Format ("+{0}%", thisPet.PetAttri.CriticalRate);
            AtkSpeedValue.text = string.Format ("+{0}", thisPet.PetAttri.ExtraAttackSpeed);
            // Whether the rebirth button shows depends on a version config flag, not on the pet.
            petRebirthBtn.SetActive (GameConfig.VersionConfig.Enable_PetReborn);
        }

        public void RefreshModel ()
        {
            // delete old pet model
            if (model != null) {
                // The previous model goes back to the object manager before a new one is created,
                // so repeated refreshes leave one model under the touch area.
                MMSingleton<ObjectManager>.Instance.ReleaseObject (model);
            }
            // The model is created as a child of the touch area from the pet's show-model path,
            // then given a fixed scale and offset and turned 180 degrees around Y.
            model = MMSingleton<ObjectManager>.Instance.Instantiate (
                thisPet.BaseConfig.ShowModelPath, touchArea, 300f);
            model.transform.localScale = new Vector3 (400, 400, 400);
            model.transform.localPosition = new Vector3 (0, -155, -200);
			model.transform.localRotation = Quaternion.Euler (0, 180 , 0);
            model.layer = LayerMask.NameToLayer ("UI");
            var aniControl = model.GetComponent<UIModelShowAniamtion> ();
            // The animation component is added only when the model lacks one, so a reused model
            // does not get a second copy.
            if (aniControl == null) {
                aniControl = model.AddComponent<UIModelShowAniamtion> ();
            }
            aniControl.Play ();
            aniControl.EnableModelRotation (touchArea.gameObject);
            var transformAll = model.GetComponentsInChildren<Transform> ();
            // Each child transform is also moved to the UI layer, because setting the root's layer
            // in Unity does not change its children.
            foreach (var item in transformAll) {
                item.gameObject.layer = LayerMask.NameToLayer ("UI");
            }
        }
    }
}
