/*
 * Runs a popup that lists a no-pet entry plus each available pet, marks the current choice and
 * shows its skill description below. Open takes the caller's data, builds the loop list and fills
 * in the description. Clicks on list items arrive as Pet_U2U message 3, which updates the selected
 * id, the chosen flags and the description. The select button passes the chosen pet to the
 * caller's callback and closes the popup.
 */
using UnityEngine;
using MMLib.UI;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using MMLib;

namespace BELVOLOR
{
    public class UIChoosePetPopupData : UIBaseData
    {
        /// <summary>
        /// Rebuilt on every Open; index 0 is the no-pet entry and index i holds AvailablePets[i-1].
        /// </summary>
        public PetChooseItemLoopData [] PetChooseItemLoopData;
        public List<PetInfo> AvailablePets;
        /// <summary>
        /// Template base id of the selected pet; any negative value means no pet.
        /// </summary>
        public int CurrentSelectPetId;
        public Action<PetInfo> SelectPetAction;
    }
    [UIWindowAttribute ("PetWindow/ChoosePetPopup", UIWindowType.Popup)]
    public class UIChoosePetPopup : UIBaseWindow
    {
        private GameObject _closeBtn;
        private GameObject _selectBtn;
        private LoopVerticalScrollRect _scrollView;
        private Text _selectItemDes;
        private PetChooseItemLoopData _emptyPet;
        private UIChoosePetPopupData _uiData;


        protected override void Init ()
        {
            base.Init ();
            // The no-pet entry is created once and reused by every list built later.
            _emptyPet = new PetChooseItemLoopData (PetChooseEnum.NoPet, null, false);
            UIEventListener.Get (_closeBtn).OnClick = (go, eventData) => {
                DQWindowManager.Instance.CloseWindow<UIChoosePetPopup> ();
            };
            UIEventListener.Get (_selectBtn).OnClick = (go, eventData) => {
                // Without a callback, the select button neither calls back nor closes. A negative
                // id matches no pet, and whatever the lookup returns then is passed to the
                // callback as is.
                if (_uiData.SelectPetAction != null) {
                    PetInfo selectPetInfo = _uiData.AvailablePets.FindInternal (p => p.Template.BaseId == _uiData.CurrentSelectPetId);
                    _uiData.SelectPetAction (selectPetInfo);
                    DQWindowManager.Instance.CloseWindow<UIChoosePetPopup> ();
                }
            };
        }

        protected override void LoadContent ()
        {
            _closeBtn = UIUtil.FindComponent<Transform> (transform, "bg/closeButton").gameObject;
            _selectBtn = UIUtil.FindComponent<Transform> (transform, "bg/selectButton").gameObject;
            _scrollView = UIUtil.FindComponent<LoopVerticalScrollRect> (transform, "bg/content/petScrollRect");
            _selectItemDes = UIUtil.FindComponent<Text> (transform, "bg/content/desPanel/desText");
        }

        public override void Open (UIBaseData baseData)
        {
            base.Open (baseData);
            _uiData = baseData as UIChoosePetPopupData;
            CreatePetList ();
            RefreshBottomUI ();
        }

        void CreatePetList ()
        {
            // One slot more than there are pets, for the leading no-pet entry; for example, 3 pets
            // give 4 slots.
            _uiData.PetChooseItemLoopData = new PetChooseItemLoopData [_uiData.AvailablePets.Count + 1];
            _emptyPet.IsChosen = (_uiData.CurrentSelectPetId < 0);
            _uiData.PetChooseItemLoopData [0] = _emptyPet;
            for (int i = 1; i < _uiData.PetChooseItemLoopData.Length; i++) {
                PetInfo iPet = _uiData.AvailablePets [i - 1];
                bool isSelectPet = (iPet.Template.BaseId == _uiData.CurrentSelectPetId);
                _uiData.PetChooseItemLoopData [i] = new PetChooseItemLoopData (PetChooseEnum.Pet, iPet, isSelectPet);
            }
            _scrollView.PrepareData (_uiData.PetChooseItemLoopData);
            _scrollView.SetDataHandler (DataHandler);
            // Cells are filled through DataHandler from the new array, starting at the first
            // entry.
            _scrollView.RefillCells (0);
        }

        void RefreshBottomUI ()
        {
            if (_uiData.CurrentSelectPetId < 0) {
                _selectItemDes.text = LocalizationHelper.FormatString ("Local_CS_Hypnus_86");
            } else {
                PetInfo selectPetInfo = _uiData.AvailablePets.FindInternal (p => p.Template.BaseId == _uiData.CurrentSelectPetId);
                // Same formula as the pet skill panel: the first extra parameter times the owner's
                // tamer level fills {0}.
                _selectItemDes.text = string.Format (selectPetInfo.ActiveSkillInfo.LocalDes, selectPetInfo.ActiveSkillInfo.ExtraParams [0] * selectPetInfo.Owner.TamerLevel);
            }
        }

        void DataHandler (Transform trans, LoopScrollBaseData [] data, int index)
        {
            // A single shared PetChooseItem is given each cell's transform first, and only then
            // are that cell's buttons and content set, so these three calls keep this order.
            PetChooseItem.Instance.ReloadContent (trans);
            PetChooseItem.Instance.InitButtonEvents (data, index);
            PetChooseItem.Instance.Refresh (data [index]);
        }

        protected override void InitEventListener ()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener (HandleUI2UIMessage, "Pet_U2U");
        }

        protected override void RemoveEventListener ()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener (HandleUI2UIMessage, "Pet_U2U");
        }

        private void HandleUI2UIMessage (object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId) {
            // Only message id 3 is handled; other messages on this channel, such as halo and
            // talent picks, are ignored.
            case 3:
                _uiData.CurrentSelectPetId = (eventArgs as ChoosePetItemArgs).ChoosePetId;
                if (_uiData.CurrentSelectPetId < 0) {
                    _uiData.PetChooseItemLoopData [0].IsChosen = true;
                    for (int i = 1; i < _uiData.PetChooseItemLoopData.Length; i++) {
                        _uiData.PetChooseItemLoopData [i].IsChosen = false;
                    }
                } else {
                    // The no-pet entry is cleared, and only entries whose template base id matches
                    // the new id are marked chosen.
                    _uiData.PetChooseItemLoopData [0].IsChosen = false;     
                    for (int i = 1; i < _uiData.PetChooseItemLoopData.Length; i++) {
                        if (_uiData.PetChooseItemLoopData [i].PetData.Template.BaseId == _uiData.CurrentSelectPetId) {
                            _uiData.PetChooseItemLoopData [i].IsChosen = true;
                        } else {
                            _uiData.PetChooseItemLoopData [i].IsChosen = false;
                        }
                    }
                }
                // Cells are redrawn from the updated flags before the description is refreshed.
                _scrollView.RefreshCells ();
                RefreshBottomUI ();
                break;
            }
        }
    }
}
