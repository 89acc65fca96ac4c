/*
 * Shows one ranked player in a hero slot: name, power and a 3D hero model. RefreshUI first
 * releases the previous model. A null entry or UserID "0" blanks the slot. Any other entry fills
 * the texts and instantiates a prefab chosen by the player's HeadIconId through ObjectManager.
 * ReleaseHero is public so the owning panel can free every model.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIRankHeroShow : DecorateMono
    {
        private Text _name;
        private Text _power;
        private GameObject _powerStaticText;
        private bool _isInit;
        private CommonRankLineData _itemData;
        private GameObject _model;
        void Init()
        {
            LoadContent();
            _isInit = true;
        }

        void LoadContent()
        {
            _name = UIUtil.FindComponent<Text>(transform, "infoBar/nameLabel");
            _power = UIUtil.FindComponent<Text>(transform, "infoBar/powerLabel");
            _powerStaticText = UIUtil.FindComponent<Transform>(transform, "infoBar/ins1").gameObject;
        }

        public void RefreshUI(CommonRankLineData data)
        {
            if (!_isInit)
                Init();
            _itemData = data;
            // Releasing before the empty check means a slot that becomes empty doesn't keep the
            // old model.
            ReleaseHero();
            // UserID "0" is handled exactly like a missing entry.
            if (_itemData == null ||_itemData.UserID == "0")
            {
                _name.text = "";
                _power.text = "";
                _powerStaticText.SetActive(false);
                return;
            }
            _powerStaticText.SetActive(true);
            _name.text = _itemData.Name;
            _power.text = _itemData.Power.ToString();
            CreateModel(_itemData.userPD.HeadIconId);
        }

        public void ReleaseHero()
        {
            // Clearing _model afterwards makes repeated calls harmless.
            if (_model != null)
            {
                // Only an active model is handed back to ObjectManager. _model is cleared
                // afterwards.
                if (_model.activeSelf)
                {
                    MMSingleton<ObjectManager>.Instance.ReleaseObject(_model);
                }
                _model = null;
            }
        }

        private void CreateModel(int ID)
        {
            
            // The prefab path is built from the id: ID 12 loads ".../ShowActor/h_12.prefab",
            // parented to this slot.
            _model = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/ShowActor/h_" + ID + ".prefab", transform);
            _model.transform.localScale = new Vector3(110, 110, 110);
            _model.transform.localPosition = new Vector3(0, 16, -500);
            _model.transform.localRotation = Quaternion.Euler(0, 180, 0);
            // The model is placed on the "UI" layer, scaled by 110, set at z -500 and turned 180
            // degrees about Y.
            _model.layer = LayerMask.NameToLayer("UI");
            _model.name = "heroModel";
            UIModelShowAniamtion uiModelShowAniamtion = _model.GetComponent<UIModelShowAniamtion>();
            // Adds the show animation if the prefab lacks it, then plays it before the model is
            // activated.
            if (uiModelShowAniamtion == null)
            {
                uiModelShowAniamtion = _model.AddComponent<UIModelShowAniamtion>();
            }
            uiModelShowAniamtion.Play();
            _model.SetActive(true);
        }
    }
}
