/*
 * Shows a popup for choosing one fortress hero to revive, paid for with a held item or with
 * diamonds. FortressRevivalChooseHeroItemUI binds each scroll cell so that releasing its icon
 * casts a FortressRevivalChooseScrollItemEventArgs with the hero's fortress id on the Fortress_U2U
 * channel. The window handles that message by toggling CurrentSelectedHeroId (-1 for none) and
 * rebuilding the rows. The bottom bar shows the item button while the user holds item 2002 and the
 * diamond button otherwise. The item button sends a use-item request for the selected hero; the
 * diamond button sends a revive request after a confirmation popup, but only when the user has
 * enough diamonds.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class FortressRevivalChooseHeroItemUI : FortressCommonChooseHeroItemUI
    {
        /// <summary>
        /// A single shared instance hiding the base Instance, so DataHandler binds every cell
        /// through this subclass and its InitButtonEvents.
        /// </summary>
        public new static FortressRevivalChooseHeroItemUI Instance = new FortressRevivalChooseHeroItemUI();
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // Captured by the closures below, so each cell's release sends the id of the hero it
            // was bound to in this call.
            var realdata = data[index] as FortressChooseHeroItemLoopData;

            // Press and release both forward to the nearest UIButtonBounce among the parents; the
            // selection message is sent on release, not on press.
            UIEventListener.Get(this._icon.gameObject).OnDown = delegate (GameObject obj, PointerEventData pData)
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnDown();
            };
            UIEventListener.Get(this._icon.gameObject).OnUp = delegate (GameObject obj, PointerEventData pData)
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();
                MMMessageSystem.Instance.CastEvent(this, new FortressRevivalChooseScrollItemEventArgs(realdata.HeroData.UserData.FortressUserHeroId));
            };
        }
    }

    public class FortressRevivalChooseScrollItemEventArgs : MMMessageEventArgs
    {
        public int ChooseHeroId;
        /// <summary>
        /// The revival window's handler switches on this id, while the item and relic popups act
        /// only on Fortress_U2U_SCROLL_ITEM_EVENT.
        /// </summary>
        public FortressRevivalChooseScrollItemEventArgs(int id) : base(FortressMessageID.Fortress_U2U_REVIVAL_CHOOSE_SCROLL_ITEM_EVENT, "Fortress_U2U")
        {
            this.ChooseHeroId = id;
        }
    }

    public class FortressChooseRevivalPopupUIData : UIBaseData
    {
        /// <summary>
        /// Shown on the diamond button and passed to IsDiamondEnough before the confirmation popup
        /// opens.
        /// </summary>
        public int DiamondCost;
        public List<FortressHeroInfo> AllValidHero = new List<FortressHeroInfo>();
        /// <summary>
        /// Holds a hero id, -1 for none; the use-item and diamond buttons both refuse to act while
        /// it is -1.
        /// </summary>
        public int CurrentSelectedHeroId = -1;
        public List<FortressChooseHeroItemLoopData> LoopDataList = new List<FortressChooseHeroItemLoopData>();
    }

    [UIWindow("FortressWindow/FortressChooseRevivalPopup", UIWindowType.Popup)]
    public class UIFortressChooseRevivalPopup : UIBaseWindow
    {
        private Text _desLabel;
        private LoopScrollRect _mainScroll;
        private GameObject _useDiamondButton;
        private GameObject _useItemButton;
        private Text _diamondCostLabel;
        private GameObject _closeButton;
        private FortressChooseRevivalPopupUIData _uiData;
        protected override void LoadContent()
        {
            this._desLabel = UIUtil.FindComponent<Text>(this.transform, "bg/desLabel");
            this._mainScroll = UIUtil.FindComponent<LoopScrollRect>(this.transform, "bg/scrollBg/bagScrollView");
            this._useDiamondButton = UIUtil.FindComponent<Transform>(this.transform, "bg/bottomBar/useDiamondButton").gameObject;
            this._useItemButton = UIUtil.FindComponent<Transform>(this.transform, "bg/bottomBar/useItemButton").gameObject;
            this._diamondCostLabel = UIUtil.FindComponent<Text>(this.transform, "bg/bottomBar/useDiamondButton/priceLabel");
            this._closeButton = UIUtil.FindComponent<Transform>(this.transform, "bg/closeButton").gameObject;
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(this._useItemButton).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // Each paid action first requires a selection and shows the same warning key
                // otherwise.
                if (_uiData.CurrentSelectedHeroId == -1)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_235", 1));
                    return;
                }
                // Sends the position of item 2002 in the fortress user data together with the
                // selected hero id; this path asks for no confirmation and leaves the popup open.
                CS2GSHandler_Fortress.ReqUseFortressItem(UISingletonBaseData<UIFortressWindowData>.Instance.UserData.GetItemPositionByID(2002), _uiData.CurrentSelectedHeroId);
            };
            UIEventListener.Get(this._useDiamondButton).OnClick = delegate (GameObject a, PointerEventData b)
            {
                if (_uiData.CurrentSelectedHeroId == -1)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_235", 1));
                    return;
                }
                // A confirmation popup opens only when there are enough diamonds, and otherwise
                // the click does nothing here; OnConfirm reads the selection when confirm is
                // pressed, sends the revive request and closes only the confirmation popup.
                if (User.Me.IsDiamondEnough(_uiData.DiamondCost))
                {
                    FortressMessagePopupData md = new FortressMessagePopupData();
                    md.Mode = 2;
                    md.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_82");
                    md.OnConfirm = () => 
                    {
                        CS2GSHandler_Fortress.ReqMakeFortressRevive(_uiData.CurrentSelectedHeroId);
                        DQWindowManager.Instance.CloseWindow<UIFortressMessagePopup>();
                    };
                    DQWindowManager.Instance.OpenWindow<UIFortressMessagePopup>(md);
                }
            };
            UIEventListener.Get(this._closeButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIFortressChooseRevivalPopup>();
            };
        }
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as FortressChooseRevivalPopupUIData;
            this.RefreshWindowUI();
            this.RefreshSelectHeroes(true);
            this.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }
        private void RefreshWindowUI()
        {
            // Checked on every refresh, so the button swap follows the current count of item 2002;
            // e.g. a count of 1 shows the item button and 0 shows the diamond button.
            if (UISingletonBaseData<UIFortressWindowData>.Instance.UserData.GetItemNumByID(2002) > 0)
            {
                _useItemButton.gameObject.SetActive(true);
                _useDiamondButton.gameObject.SetActive(false);
            }
            else
            {
                _useItemButton.gameObject.SetActive(false);
                _useDiamondButton.gameObject.SetActive(true);
            }
            this._desLabel.text = LocalizationHelper.FormatString("Local_CS_JG_248", 1);
            _diamondCostLabel.text = _uiData.DiamondCost.ToString();
        }
        private void RefreshSelectHeroes(bool needReset)
        {
            var data = _uiData.AllValidHero;
            _uiData.LoopDataList.Clear();
            for (int i = 0; i < data.Count; i++)
            {
                // A row counts as chosen when its hero's FortressUserHeroId equals the selection,
                // the same id its cell sends on release.
                _uiData.LoopDataList.Add(new FortressChooseHeroItemLoopData(data[i], _uiData.CurrentSelectedHeroId==data[i].UserData.FortressUserHeroId));
            }
            _mainScroll.PrepareData(_uiData.LoopDataList.ToArray());
            _mainScroll.SetDataHandler(DataHandler);
            if (needReset)
            {
                _mainScroll.RefillCells(0);
            }
            else
            {
                _mainScroll.RefreshCells();
            }
        }
        /// <summary>
        /// The scroll calls this for each visible cell; using the revival subclass instance gives
        /// every cell the release handler defined above.
        /// </summary>
        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            FortressRevivalChooseHeroItemUI.Instance.ReloadContent(trans);
            FortressRevivalChooseHeroItemUI.Instance.InitButtonEvents(data, index);
            FortressRevivalChooseHeroItemUI.Instance.Refresh(data[index]);
        }
        protected override void InitEventListener()
        {
            MMMessageSystem.Instance.AddListener(new MMMessageSystem.MMMessageDeleate(this.HandleFortressU2UMessage), "Fortress_U2U");
        }

        protected override void RemoveEventListener()
        {
            MMMessageSystem.Instance.RemoveListener(new MMMessageSystem.MMMessageDeleate(this.HandleFortressU2UMessage), "Fortress_U2U");
        }

        private void HandleFortressU2UMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case FortressMessageID.Fortress_U2U_REVIVAL_CHOOSE_SCROLL_ITEM_EVENT:
                    var newEventArgs = e as FortressRevivalChooseScrollItemEventArgs;
                    // Clicking the selected hero clears the selection, and any other hero becomes
                    // the selection; RefreshSelectHeroes then recomputes each row's IsChosen from
                    // the id, e.g. with 12 selected, clicking 12 leaves -1 and no chosen row.
                    if (_uiData.CurrentSelectedHeroId == newEventArgs.ChooseHeroId)
                    {
                        ///从已选择状态变为不选择
                        _uiData.CurrentSelectedHeroId = -1;
                        _uiData.LoopDataList.Find(t => t.HeroData.UserHeroId == newEventArgs.ChooseHeroId).IsChosen = false;
                        // RefreshWindowUI also re-checks the item count, so the bottom button
                        // reflects any change since the popup opened.
                        this.RefreshWindowUI();
                        this.RefreshSelectHeroes(false);
                    }
                    else
                    {
                        // lastData is null when no row matches the previous id, hence the check
                        // before clearing its flag.
                        var lastData = _uiData.LoopDataList.Find(t => t.HeroData.UserHeroId == _uiData.CurrentSelectedHeroId);
                        if (lastData != null)
                        {
                            lastData.IsChosen = false;
                        }
                        ///从非选择态变为选择
                        _uiData.LoopDataList.Find(t => t.HeroData.UserHeroId == newEventArgs.ChooseHeroId).IsChosen = true;
                        _uiData.CurrentSelectedHeroId = newEventArgs.ChooseHeroId;
                        this.RefreshWindowUI();
                        this.RefreshSelectHeroes(false);

                    }
                    break;
            }
        }
    }
}
