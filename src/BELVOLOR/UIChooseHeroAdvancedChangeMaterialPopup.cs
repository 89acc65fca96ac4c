/*
 * Runs a popup where the player picks material heroes up to a required count. Open takes the
 * passed data object, sorts its valid heroes and rebuilds the scroll list, marking each entry as
 * chosen when its user hero ID is in the current selection. A "UI2UI" message with ID 38 carrying
 * a hero toggles that hero in both the selection list and its list entry, then redraws the count
 * label and cells. The give-up button restores the original selection. The check button casts the
 * current selection with the material ID as message 60 and hides the popup.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("HeroChangeWindow/ChooseHeroAdvancedChangeMaterialPopup", UIWindowType.Popup, 0, false)]
    public class UIChooseHeroAdvancedChangeMaterialPopup : UIBaseWindow
    {
        private Button closeButton;

        private Text alreadyLabel;

        private LoopScrollRect heroScroll;

        private Button giveUpButton;

        private Button checkButton;

        private Transform emptyImg;

        /// <summary>
        /// Popup state supplied by Open. Init's handlers and the message handler all read and
        /// change this same object, so none of them can run before Open has set it.
        /// </summary>
        private ChooseHeroAdvancedChangeMaterialPopupUIData _uidata;

        protected override void LoadContent()
        {
            this.closeButton = UIUtil.FindComponent<Button>(this.transform, "bg/closeButton", null);
            this.alreadyLabel = UIUtil.FindComponent<Text>(this.transform, "bg/alreadyLabel", null);
            this.heroScroll = UIUtil.FindComponent<LoopScrollRect>(this.transform, "bg/frame/heroScroll", null);
            this.giveUpButton = UIUtil.FindComponent<Button>(this.transform, "bg/giveUpButton", null);
            this.checkButton = UIUtil.FindComponent<Button>(this.transform, "bg/checkButton", null);
            this.emptyImg = UIUtil.FindComponent<Transform>(this.transform, "bg/frame/emptyImg", null);
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(this.giveUpButton.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                // Copies the original list instead of assigning it, so later toggles leave
                // originSelectHeroIDList unchanged and give-up gives the same result each time it
                // is pressed.
                this._uidata.currentSelectHeroIDList = new List<int>(this._uidata.originSelectHeroIDList.ToArray());
                this.RefreshUI();
                this.RefreshSelectHeroes(true);
            };
            UIEventListener.Get(this.closeButton.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                // Closing only hides the popup and sends no selection.
                this.gameObject.SetActive(false);
            };
            UIEventListener.Get(this.checkButton.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                // Sends the selection and matID to listeners, then hides the popup; the event
                // carries the selection list object itself, not a copy.
                CheckMaterialListEventArgs baseData = new CheckMaterialListEventArgs(60, this._uidata.currentSelectHeroIDList, this._uidata.matID);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, baseData);
                this.gameObject.SetActive(false);
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The data must be a ChooseHeroAdvancedChangeMaterialPopupUIData, because the as-cast
            // yields null otherwise and both refreshes below dereference _uidata.
            this._uidata = (baseData as ChooseHeroAdvancedChangeMaterialPopupUIData);
            this.RefreshUI();
            this.RefreshSelectHeroes(true);
            this.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }

        private void RefreshUI()
        {
            // Shows the number selected against the number required; for example, two chosen with
            // needNum 3 gives "2/3".
            this.alreadyLabel.text = string.Format("{0}/{1}", this._uidata.currentSelectHeroIDList.Count, this._uidata.needNum);
        }

        private void RefreshSelectHeroes(bool needReset)
        {
            List<HeroInfo> list = this._uidata.allValidHero;
            // Sorts allValidHero in place, so the data object's list keeps this order afterwards.
            list.Sort(new HeroStarUpMaterialOrder());
            // Loop data is rebuilt from scratch, and each entry's chosen flag is taken from the
            // selection list.
            this._uidata.loopDataList.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                this._uidata.loopDataList.Add(new StarUpMaterialHeroItemLoopData(list[i], this._uidata.currentSelectHeroIDList.Contains(list[i].UserData.UserHeroId)));
            }
            // The empty image is visible only when there are no valid heroes.
            this.emptyImg.gameObject.SetActive(false);
            if (this._uidata.loopDataList.Count == 0)
            {
                this.emptyImg.gameObject.SetActive(true);
            }
            this.heroScroll.PrepareData(this._uidata.loopDataList.ToArray());
            this.heroScroll.SetDataHandler(new System.Action<Transform, LoopScrollBaseData[], int>(this.DataHandler));
            // A reset refills the cells starting at index 0; otherwise the existing cells are
            // redrawn in place.
            if (needReset)
            {
                this.heroScroll.RefillCells(0);
            }
            else
            {
                this.heroScroll.RefreshCells();
            }
        }

        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // One shared item UI instance is rebound to each cell. It reloads its references from
            // the cell transform, hooks the buttons for this index, then draws the entry, and the
            // later steps use what the earlier ones set.
            HeroAdvChangeMaterialHeroItemUI.Instance.ReloadContent(trans);
            HeroAdvChangeMaterialHeroItemUI.Instance.InitButtonEvents(data, index);
            HeroAdvChangeMaterialHeroItemUI.Instance.Refresh(data[index]);
        }

        protected override void InitEventListener()
        {
            // Paired with RemoveEventListener. Removal works with a new delegate because delegates
            // for the same method on the same instance compare equal.
            HUSingleton<MMMessageSystem>.Instance.AddListener(new MMMessageSystem.MMMessageDeleate(this.HandleUI2UIMessage), "UI2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(new MMMessageSystem.MMMessageDeleate(this.HandleUI2UIMessage), "UI2UI");
        }
        
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
            if (msgId == 38)
            {
                // Ignores the message while the popup is inactive.
                if (!this.gameObject.activeSelf)
                {
                    return;
                }
                ChooseHeroAdvChangeMaterialHeroEventArgs newEventArgs = eventArgs as ChooseHeroAdvChangeMaterialHeroEventArgs;
                // For an already chosen hero, it is deselected. Both the ID list and the matching
                // loop entry change, so the cells only need a redraw, not a rebuild.
                if (this._uidata.currentSelectHeroIDList.Contains(newEventArgs.chooseHero.UserData.UserHeroId))
                {
                    this._uidata.currentSelectHeroIDList.Remove(newEventArgs.chooseHero.UserData.UserHeroId);
                    this._uidata.loopDataList.FindInternal((StarUpMaterialHeroItemLoopData t) => t.HeroData.UserData.UserHeroId == newEventArgs.chooseHero.UserData.UserHeroId).IsChosen = false;
                    this.RefreshUI();
                    this.heroScroll.RefreshCells();
                }
                else
                {
                    // At the cap, the click is ignored without a message. For example, with
                    // needNum 3 and three heroes chosen, a fourth is refused, but deselecting
                    // still works through the branch above.
                    if (this._uidata.currentSelectHeroIDList.Count == this._uidata.needNum)
                    {
                        return;
                    }
                    // Locked heroes cannot be added, and the player gets a short localized message
                    // instead.
                    if (newEventArgs.chooseHero.UserData.IsLocked)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_165"));
                        return;
                    }
                    this._uidata.currentSelectHeroIDList.Add(newEventArgs.chooseHero.UserData.UserHeroId);
                    this._uidata.loopDataList.FindInternal((StarUpMaterialHeroItemLoopData t) => t.HeroData.UserData.UserHeroId == newEventArgs.chooseHero.UserData.UserHeroId).IsChosen = true;
                    this.RefreshUI();
                    this.heroScroll.RefreshCells();
                }
            }
        }
    }
}
