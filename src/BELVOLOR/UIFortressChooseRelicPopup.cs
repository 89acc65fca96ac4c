/*
 * Shows a popup for choosing one fortress relic from a scrolling list and confirming it through a
 * callback the caller supplies. FortressChooseRelicPopupUIData holds the candidate relics, the
 * selected relic id (-1 for none) and the per-row loop data. RefreshSelectHeroes rebuilds those
 * rows from AllValidRelics and feeds them to the LoopScrollRect, whose DataHandler binds each
 * visible cell through the shared FortressChooseRelicItemUI instance. Row clicks arrive as
 * Fortress_U2U messages; they toggle the selection, then the labels and rows are redrawn.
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
    /// <summary>
    /// Per-row data for the relic scroll: the relic plus whether it is the selected one, set at
    /// construction and flipped by the message handler.
    /// </summary>
    public class FortressChooseRelicItemLoopData : LoopScrollBaseData
    {
        public FortressRelicInfo relicInfo;
        public bool IsChosen;
        public FortressChooseRelicItemLoopData(FortressRelicInfo relic,bool ic)
        {
            relicInfo = relic;
            IsChosen = ic;
        }
    }
    public class FortressChooseRelicPopupUIData : UIBaseData
    {
        /// <summary>
        /// Run when confirm is pressed with a relic selected; the popup itself sends no request and
        /// does not close on confirm.
        /// </summary>
        public Action OnConfirm;
        public string MainDes;
        public List<FortressRelicInfo> AllValidRelics = new List<FortressRelicInfo>();
        /// <summary>
        /// Rebuilt from AllValidRelics on every RefreshSelectHeroes call, so IsChosen edits made on
        /// these rows last only until the next rebuild.
        /// </summary>
        public List<FortressChooseRelicItemLoopData> LoopDataList = new List<FortressChooseRelicItemLoopData>();
        /// <summary>
        /// Holds a RelicID, not a list position; -1 is treated as nothing selected.
        /// </summary>
        public int CurrentSelectedRelicId = -1;
    }

    [UIWindow("FortressWindow/FortressChooseRelicPopup", UIWindowType.Popup)]
    public class UIFortressChooseRelicPopup : UIBaseWindow
    {
        private Text _desLabel;
        private Text _nameLabel;
        private Text _infoLabel;
        private LoopScrollRect _mainScroll;
        private GameObject _checkButton;
        private GameObject _closeButton;
        private FortressChooseRelicPopupUIData _uiData;
        protected override void LoadContent()
        {
            this._desLabel = UIUtil.FindComponent<Text>(this.transform, "bg/desLabel");
            this._mainScroll = UIUtil.FindComponent<LoopScrollRect>(this.transform, "bg/scrollBg/bagScrollView");
            this._checkButton = UIUtil.FindComponent<Transform>(this.transform, "bg/checkBtn").gameObject;
            this._nameLabel = UIUtil.FindComponent<Text>(this.transform, "bg/relicNameLabel");
            this._infoLabel = UIUtil.FindComponent<Text>(this.transform, "bg/relicEffectLabel");
            this._closeButton = UIUtil.FindComponent<Transform>(this.transform, "bg/closeButton").gameObject;
        }
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(this._checkButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // Without a selection only a warning is shown and OnConfirm is not called; if
                // OnConfirm is null, confirm does nothing.
                if(_uiData.CurrentSelectedRelicId<0)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_237", 1));
                    return;
                }
                if(_uiData.OnConfirm!=null)
                {
                    _uiData.OnConfirm();
                }
            };
            UIEventListener.Get(this._closeButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIFortressChooseRelicPopup>();
            };
        }
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as FortressChooseRelicPopupUIData;
            this.RefreshWindowUI();
            // On open, needReset is true so the cells are refilled from index 0; selection changes
            // later pass false so the existing cells are refreshed.
            this.RefreshSelectHeroes(true);
            this.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }
        private void RefreshWindowUI()
        {
            this._desLabel.text = _uiData.MainDes;
            if(_uiData.CurrentSelectedRelicId<0)
            {
                _nameLabel.gameObject.SetActive(false);
                _infoLabel.gameObject.SetActive(false);
            }
            else
            {
                _nameLabel.gameObject.SetActive(true);
                _infoLabel.gameObject.SetActive(true);
            }
            // The lookup runs on every refresh, including while the id is -1; if no relic comes
            // back, the label text is left as it was.
            var relic = FortressManager.Instance.GetFortressRelicInfoByID(_uiData.CurrentSelectedRelicId);

            if (relic != null)
            {
                _nameLabel.text = relic.LocalName;
                _infoLabel.text = relic.LocalDes;
            }
        }
        private void RefreshSelectHeroes(bool needReset)
        {
            var data = _uiData.AllValidRelics;
            _uiData.LoopDataList.Clear();
            for (int i = 0; i < data.Count; i++)
            {
                // IsChosen comes from the id comparison, so after each rebuild the row flags match
                // CurrentSelectedRelicId.
                _uiData.LoopDataList.Add(new FortressChooseRelicItemLoopData(data[i],_uiData.CurrentSelectedRelicId==data[i].RelicID));
            }
            // ToArray hands the scroll a separate array built from the list; the handler is set
            // again on each call, before cells are refilled or refreshed.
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
        /// Called by the scroll for each cell it shows: the one shared item UI instance is given
        /// the cell transform via ReloadContent, then the button events and contents for
        /// data[index].
        /// </summary>
        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            FortressChooseRelicItemUI.Instance.ReloadContent(trans);
            FortressChooseRelicItemUI.Instance.InitButtonEvents(data, index);
            FortressChooseRelicItemUI.Instance.Refresh(data[index]);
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
                case FortressMessageID.Fortress_U2U_SCROLL_ITEM_EVENT:
                    var newEventArgs = e as FortressChooseScrollItemEventArgs;
                    // Keeps only relic picks from the shared scroll-item message; chooseID is
                    // compared with RelicID values.
                    if (newEventArgs.type == FortressOptionType.选择圣物)
                    {
                        if (_uiData.CurrentSelectedRelicId == newEventArgs.chooseID)
                        {
                            ///从已选择状态变为不选择
                            _uiData.CurrentSelectedRelicId = -1;
                            // The rows are rebuilt right after from CurrentSelectedRelicId, which
                            // recomputes every IsChosen flag as well.
                            _uiData.LoopDataList.Find(t => t.relicInfo.RelicID == newEventArgs.chooseID).IsChosen = false;
                            this.RefreshWindowUI();
                            this.RefreshSelectHeroes(false);
                        }
                        else
                        {
                            // Find yields null when no row carries the previous id, hence the null
                            // check before clearing its flag.
                            var lastData = _uiData.LoopDataList.Find(t => t.relicInfo.RelicID == _uiData.CurrentSelectedRelicId);
                            if (lastData != null)
                            {
                                lastData.IsChosen = false;
                            }
                            ///从非选择态变为选择
                            _uiData.LoopDataList.Find(t => t.relicInfo.RelicID == newEventArgs.chooseID).IsChosen = true;
                            // Example: with 7 selected, clicking 9 clears row 7, marks row 9 and
                            // stores 9; clicking 9 again takes the branch above and stores -1.
                            _uiData.CurrentSelectedRelicId = newEventArgs.chooseID;
                            this.RefreshWindowUI();
                            this.RefreshSelectHeroes(false);

                        }
                    }
                    break;
            }
        }
    }
}
