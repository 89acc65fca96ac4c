/*
 * Shows one pet talent with its level, description and costs, plus a strip of tag items for the
 * talents the owning pet has, and sends level-up or wash requests. Initialize finds the widgets,
 * collects the tag items under the talent bar and wires both buttons. RefreshUI has to run before
 * either button is clicked, because the handlers read the talent and the level-up cost it stores.
 * Passing null shows the no-talent panel instead.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    public class PetDetailTalentBottom : DecorateMono
    {
        private GameObject _hasTalent;
        private GameObject _noTalent;
        private Transform _talentItemBar;
        private PetTalentTagItem[] _talentItems;
        private Text _talentName;
        private Text _talentLevel;
        private Text _talentDetailDes;
        private GameObject _lvlUpCostBar;
        private Text _lvlUpCostCoin;
        private Text _lvlUpCostItem;
        private Text _washCostCoin;
        private Text _washCostItem;
        private GameObject _lvlUpButton;
        private GameObject _washButton;
        private GameObject _maxLevelTag;
        /// <summary>
        /// Set by RefreshUI to the talent last shown; both button handlers read its owner's base id
        /// and its UId.
        /// </summary>
        private PetTalentInfo _currentTalent;
        /// <summary>
        /// Level-up cost for the current talent level, set only when the talent is below max level.
        /// </summary>
        private PetCommonUpData _currentTalentUpConfig;
        protected override void Initialize ()
        {
            LoadContent ();
            // The number of tag items found under the talent bar, not the talent count, decides
            // how many slots RefreshUI walks.
            _talentItems = UIUtil.SetComponentsInChildren<PetTalentTagItem> (_talentItemBar);
            // The level-up request is sent only when a config exists and both gold and the
            // consumed item are enough; otherwise the click does nothing here.
            UIEventListener.Get (_lvlUpButton).OnClick = (go, eventData) => {
                if (_currentTalentUpConfig != null) {
                    if (User.Me.IsGoldEnough (_currentTalentUpConfig.Gold)) {
                        if (User.Me.IsItemEnough (_currentTalentUpConfig.ConsumeItemId, _currentTalentUpConfig.ConsumeAmount)) {
                            CS2GSHandler_Pet.ReqPetTalentLevelUp (_currentTalent.Owner.Template.BaseId, _currentTalent.UserData.UId);
                        }
                    }
                }
            };
            UIEventListener.Get (_washButton).OnClick = (go, eventData) => {
                // Wash cost is fetched again at click time rather than taken from the labels
                // RefreshUI filled.
                PetTalentWashData _washCost = HUSingleton<PetManager>.Instance.GetPetTalentWashCost ();
                if (User.Me.IsGoldEnough (_washCost.Gold)) {
                    if (User.Me.IsItemEnough (_washCost.ConsumeItemId, _washCost.ConsumeAmount)) {
                        CS2GSHandler_Pet.ReqPetTalentWash (_currentTalent.Owner.Template.BaseId, _currentTalent.UserData.UId);
                    }
                }
            };
        }

        void LoadContent ()
        {
            _noTalent = UIUtil.FindComponent<Transform> (transform, "noTalent").gameObject;
            _hasTalent = UIUtil.FindComponent<Transform> (transform, "hasTalent").gameObject;
            _talentItemBar = UIUtil.FindComponent<Transform> (_hasTalent.transform, "talentBar");
            _talentName = UIUtil.FindComponent<Text> (_hasTalent.transform, "infoBar/talentName");
            _talentLevel = UIUtil.FindComponent<Text> (_hasTalent.transform, "infoBar/levelLabel");
            _talentDetailDes = UIUtil.FindComponent<Text> (_hasTalent.transform, "infoBar/detailDes");
            _lvlUpCostBar = UIUtil.FindComponent<Transform> (_hasTalent.transform, "levelUpCostBar").gameObject;
            _lvlUpCostCoin = UIUtil.FindComponent<Text> (_hasTalent.transform, "levelUpCostBar/coinNumLabel");
            _lvlUpCostItem = UIUtil.FindComponent<Text> (_hasTalent.transform, "levelUpCostBar/itemNumLabel");
            _washCostCoin = UIUtil.FindComponent<Text> (_hasTalent.transform, "washCostBar/coinNumLabel");
            _washCostItem = UIUtil.FindComponent<Text> (_hasTalent.transform, "washCostBar/itemNumLabel");
            _lvlUpButton = UIUtil.FindComponent<Transform> (_hasTalent.transform, "levelUpButton").gameObject;
            _washButton = UIUtil.FindComponent<Transform> (_hasTalent.transform, "washButton").gameObject;
            _maxLevelTag = UIUtil.FindComponent<Transform> (_hasTalent.transform, "maxLevelTag").gameObject;
        }

        public void RefreshUI (PetTalentInfo talent)
        {
            // A null talent swaps to the empty panel and returns, leaving the stored talent and
            // cost fields as they were.
            if (talent == null) {
                _noTalent.SetActive (true);
                _hasTalent.SetActive (false);
                return;
            } else {
                _noTalent.SetActive (false);
                _hasTalent.SetActive (true);
            }
            _currentTalent = talent;
            var talents = _currentTalent.Owner.PetTalents;
            for (int i = 0; i < _talentItems.Length; i++) {
                if (i < talents.Count) {
                    // Slots within the owner's talent count show that talent, and the one whose
                    // UId matches is marked selected; later slots are set empty with their index.
                    // For example, 2 talents and 4 slots fill slots 0 and 1 and empty slots 2 and
                    // 3.
                    _talentItems [i].RefreshUI (talents [i], talents [i].UserData.UId == _currentTalent.UserData.UId);
                } else {
                    _talentItems [i].SetUIEmpty (i);
                }
            }
            PetTalentWashData washData = HUSingleton<PetManager>.Instance.GetPetTalentWashCost ();
            _washCostCoin.text = washData.Gold.ToString ();
            _washCostItem.text = washData.ConsumeAmount.ToString ();
            _talentName.text = _currentTalent.Template.LocalName;
            _talentLevel.text = LocalizationHelper.FormatString ("Local_CS_JG_25", _currentTalent.UserData.Level);
            _talentDetailDes.text = _currentTalent.LocalDes;
            // At max level the cost bar and level-up button are hidden and the max tag is shown;
            // the method returns before fetching a new level-up config.
            if (_currentTalent.UserData.Level == HUSingleton<PetManager>.Instance.PetTalentMaxLevel) {
                _lvlUpCostBar.gameObject.SetActive (false);
                _lvlUpButton.gameObject.SetActive (false);
                _maxLevelTag.gameObject.SetActive (true);
                return;
            }
            _lvlUpCostBar.gameObject.SetActive (true);
            _lvlUpButton.gameObject.SetActive (true);
            _maxLevelTag.gameObject.SetActive (false);
            _currentTalentUpConfig = HUSingleton<PetManager>.Instance.GetPetTalentUpData (_currentTalent.UserData.Level);
            _lvlUpCostCoin.text = _currentTalentUpConfig.Gold.ToString ();
            _lvlUpCostItem.text = _currentTalentUpConfig.ConsumeAmount.ToString ();
        }
    }
}
