/*
 * Lets the player pick exactly NeedNum heroes from AllValidHero. Each cell is bound through the
 * shared FortressChooseHeroItemUI.Instance. A tapped live hero comes back as a Fortress_U2U
 * scroll-item event that toggles its id in CurrentSelectHeroIdList; the loop data is then rebuilt
 * from that list and the visible cells are redrawn in place. The check button forwards the
 * selection in a FortressExtraOptionEventArgs only when the count matches NeedNum.
 */
using System;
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
    [UIWindow("FortressWindow/FortressChooseHeroPopup", UIWindowType.Popup)]
    public class UIFortressChooseHeroPopup : UIBaseWindow
    {
        private Text desLabel;
        private LoopScrollRect mainScroll;
        private Button checkButton;
        private Button closeButton;
        private FortressChooseHeroPopupUIData _uiData;
        protected override void LoadContent()
        {
            this.desLabel = UIUtil.FindComponent<Text>(this.transform, "bg/desLabel");
            this.mainScroll = UIUtil.FindComponent<LoopScrollRect>(this.transform, "bg/scrollBg/bagScrollView");
            this.checkButton = UIUtil.FindComponent<Button>(this.transform, "bg/checkBtn");
            this.closeButton = UIUtil.FindComponent<Button>(this.transform, "bg/closeButton");
        }
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(this.checkButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // For NeedNum 3 with two heroes picked, the same hint text is shown as a short
                // message and nothing is sent.
                if (this._uiData.CurrentSelectHeroIdList.Count != this._uiData.NeedNum)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_235", this._uiData.NeedNum));
                    return;
                }
                MMMessageSystem.Instance.CastEvent(this, new FortressExtraOptionEventArgs(this._uiData.CurrentSelectHeroIdList));
            };
            UIEventListener.Get(this.closeButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIFortressChooseHeroPopup>();
            };
        }
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as FortressChooseHeroPopupUIData;
            this.RefreshWindowUI();
            // Passing true refills the list from the first cell on open.
            this.RefreshSelectHeroes(true);
            this.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }
        private void RefreshWindowUI()
        {
            this.desLabel.text = LocalizationHelper.FormatString("Local_CS_JG_235", this._uiData.NeedNum);
        }
        /// <summary>
        /// IsChosen for every row is rederived from CurrentSelectHeroIdList, so that list is the
        /// only selection state that survives a rebuild.
        /// </summary>
        private void RefreshSelectHeroes(bool needReset)
        {
            var data = _uiData.AllValidHero;
            _uiData.LoopDataList.Clear();
            for (int i = 0; i < data.Count; i++)
            {
                _uiData.LoopDataList.Add(new FortressChooseHeroItemLoopData(data[i],_uiData.CurrentSelectHeroIdList.Contains(data[i].UserData.FortressUserHeroId)));
            }
            mainScroll.PrepareData(_uiData.LoopDataList.ToArray());
            mainScroll.SetDataHandler(DataHandler);
            // A reset refills from the first cell; otherwise RefreshCells redraws the current
            // cells in place, keeping the scroll position.
            if (needReset)
            {
                this.mainScroll.RefillCells(0);
            }
            else
            {
                this.mainScroll.RefreshCells();
            }
        }
        /// <summary>
        /// Order matters because the instance is shared: ReloadContent must rebind its fields to
        /// this cell before events and content use them.
        /// </summary>
        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            FortressChooseHeroItemUI.Instance.ReloadContent(trans);
            FortressChooseHeroItemUI.Instance.InitButtonEvents(data, index);
            FortressChooseHeroItemUI.Instance.Refresh(data[index]);
        }
        protected override void InitEventListener()
        {
            MMMessageSystem.Instance.AddListener(new MMMessageSystem.MMMessageDeleate(this.HandleFortressU2UMessage), "Fortress_U2U");
        }

        protected override void RemoveEventListener()
        {
            // A new delegate over the same method and target compares equal, so this removes the
            // one added in InitEventListener.
            MMMessageSystem.Instance.RemoveListener(new MMMessageSystem.MMMessageDeleate(this.HandleFortressU2UMessage), "Fortress_U2U");
        }
        private void HandleFortressU2UMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case FortressMessageID.Fortress_U2U_SCROLL_ITEM_EVENT:
                    var newEventArgs = e as FortressChooseScrollItemEventArgs;
                    // Only hero picks are handled; item and relic events on the same channel are
                    // ignored here.
                    if (newEventArgs.type == FortressOptionType.选择英雄)
                    {
                        // Tapping an already chosen hero unselects it, even when the list is full.
                        if (_uiData.CurrentSelectHeroIdList.Contains(newEventArgs.chooseID))
                        {
                            ///从已选择状态变为不选择
                            _uiData.CurrentSelectHeroIdList.Remove(newEventArgs.chooseID);
                            _uiData.LoopDataList.Find(t=>t.HeroData.UserData.FortressUserHeroId == newEventArgs.chooseID).IsChosen = false;
                            this.RefreshSelectHeroes(false);
                        }
                        else
                        {
                            // At the cap, further picks are ignored without a message and the
                            // player must unselect a hero first; for NeedNum 2 with two picked, a
                            // third tap does nothing.
                            if (_uiData.CurrentSelectHeroIdList.Count == _uiData.NeedNum)
                            {
                                return;
                            }
                            ///从非选择态变为选择
                            _uiData.CurrentSelectHeroIdList.Add(newEventArgs.chooseID);
                            _uiData.LoopDataList.Find(t=>t.HeroData.UserData.FortressUserHeroId == newEventArgs.chooseID).IsChosen = true;
                            this.RefreshSelectHeroes(false);

                        }
                    }
                    break;
            }
        }
    }
}
