/*
 * Shows a popup where the player picks one fortress item from a fixed set of slot widgets and
 * confirms the pick. Open stores the passed FortressChooseItemPopupData. Its CurSelectedItemIndex,
 * where -1 means none, is the only selection state, and RefreshWindowUI redraws the slots and the
 * name and effect labels from it. Slot clicks arrive as Fortress_U2U messages, which toggle that
 * index and redraw. The confirm button casts a FortressExtraOptionEventArgs with the chosen index,
 * and the close button closes the window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class FortressChooseItemPopupData : UIBaseData
    {
        public FortressItemInfo[] ValidItems;
        /// <summary>
        /// An index into ValidItems, not an item id; the confirm and refresh code treat any
        /// negative value as nothing chosen.
        /// </summary>
        public int CurSelectedItemIndex = -1;
    }

    [UIWindow("FortressWindow/FortressChooseItemPopup", UIWindowType.Popup)]
    public class UIFortressChooseItemPopup : UIBaseWindow
    {
        private Text desLabel;
        private Text nameLabel;
        private Text infoLabel;
        private Button checkButton;
        private Button closeButton;
        /// <summary>
        /// Slot widgets collected under bg/itemBg; their count caps how many items can show, and
        /// ValidItems entries beyond it are never drawn.
        /// </summary>
        private FortressChooseItemUI[] _chooseItemArray;
        private FortressChooseItemPopupData _uiData;
        protected override void LoadContent()
        {
            this.desLabel = UIUtil.FindComponent<Text>(this.transform, "bg/desLabel");
            this.nameLabel = UIUtil.FindComponent<Text>(this.transform, "bg/itemNameLabel");
            this.infoLabel = UIUtil.FindComponent<Text>(this.transform, "bg/itemEffectLabel");
            this.checkButton = UIUtil.FindComponent<Button>(this.transform, "bg/checkBtn");
            this.closeButton = UIUtil.FindComponent<Button>(this.transform, "bg/closeButton");
            var itemBg = UIUtil.FindComponent<Transform>(this.transform, "bg/itemBg");

            _chooseItemArray = UIUtil.SetComponentsInChildren<FortressChooseItemUI>(itemBg);
        }
        protected override void Init()
        {
            base.Init();
            // While no slot is chosen, confirm only shows a warning; otherwise it broadcasts the
            // single chosen index as a one-element list, and this handler does not close the
            // window itself.
            UIEventListener.Get(this.checkButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                if (this._uiData.CurSelectedItemIndex < 0)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_236",1));
                    return;
                }
                MMMessageSystem.Instance.CastEvent(this, new FortressExtraOptionEventArgs(new List<int>() { _uiData.CurSelectedItemIndex }));
            };
            UIEventListener.Get(this.closeButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIFortressChooseItemPopup>();
            };
        }
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // Later methods read _uiData without checking it, so callers must pass a
            // FortressChooseItemPopupData here.
            _uiData = baseData as FortressChooseItemPopupData;
            this.RefreshWindowUI();
            this.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }
        private void RefreshWindowUI()
        {
            int i;

            // Stops at the shorter of slot count and item count; slots beyond ValidItems.Length
            // are hidden afterwards.
            for (i = 0; i < this._chooseItemArray.Length && i < _uiData.ValidItems.Length; i++)
            {
                // A null entry hides its slot but keeps its position, so slot i still matches
                // ValidItems[i] and the index a slot reports stays aligned with the array.
                if(_uiData.ValidItems[i]!=null)
                {
                    this._chooseItemArray[i].gameObject.SetActive(true);
                    this._chooseItemArray[i].RefreshUI(_uiData.ValidItems[i], i, this._uiData.CurSelectedItemIndex);
                }
                else
                {
                    this._chooseItemArray[i].gameObject.SetActive(false);
                }
            }
            // Continues from where the first loop stopped and hides the leftover slots; e.g. with
            // 5 slots and 3 items, slots 3 and 4 are hidden.
            for (; i < this._chooseItemArray.Length; i++)
            {
                this._chooseItemArray[i].gameObject.SetActive(false);
            }
            // The description uses the same localized key as the warning shown when confirming
            // with no selection.
            desLabel.text = LocalizationHelper.FormatString("Local_CS_JG_236",1);
            if(_uiData.CurSelectedItemIndex<0)
            {
                nameLabel.gameObject.SetActive(false);
                infoLabel.gameObject.SetActive(false);
            }
            else
            {
                nameLabel.gameObject.SetActive(true);
                infoLabel.gameObject.SetActive(true);
                // Indexes ValidItems directly with the selection, so the index must be within
                // range; for a null entry the labels stay visible with the text they had before.
                var item = _uiData.ValidItems[_uiData.CurSelectedItemIndex];
                if (item != null)
                {
                    nameLabel.text = item.LocalName;
                    infoLabel.text = item.LocalDes;
                }
            }
        }
        protected override void InitEventListener()
        {
            // Paired with RemoveEventListener, which unregisters the same method on the same
            // channel.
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
                case FortressMessageID.Fortress_U2U_SCROLL_ITEM_EVENT:
                    var newEventArgs = e as FortressChooseScrollItemEventArgs;
                    // The relic popup reacts to the same message id, so the option type keeps only
                    // item picks here; other types are ignored.
                    if (newEventArgs.type == FortressOptionType.选择道具)
                    {
                        // Choosing the chosen slot again clears the selection, while choosing
                        // another slot replaces it; e.g. selected 2, click 2 gives -1; selected 2,
                        // click 0 gives 0.
                        if (_uiData.CurSelectedItemIndex == newEventArgs.chooseID)
                        {
                            _uiData.CurSelectedItemIndex = -1;
                        }
                        else
                        {
                            _uiData.CurSelectedItemIndex = newEventArgs.chooseID;
                        }
                        this.RefreshWindowUI();
                    }
                    break;
            }
        }
    }
}
