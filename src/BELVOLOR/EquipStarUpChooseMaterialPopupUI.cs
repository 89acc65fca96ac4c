/*
 * Runs the popup that picks equipment to use as one star-up material. Open stores the popup data,
 * plays the open tween and calls RefreshUI. RefreshUI writes the "selected/needed" label and
 * rebuilds the sorted loop list with chosen flags taken from the current selection. Cell taps
 * arrive as UI2UI message 23 and toggle an equipment's UserEquipId in the current selection, up to
 * needNum items, and then redraw the visible cells. The give-up button restores the selection the
 * popup opened with. The check button casts message 25 with the current selection and matID, then
 * hides the popup.
 */
using System;
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class EquipStarUpMaterialChoosePopupData : UIBaseData
    {
        //for check material use
        public int matID;

        /// <summary>
        /// Upper bound on the current selection; once the count equals it, taps on unselected items
        /// are ignored.
        /// </summary>
        public int needNum;

        /// <summary>
        /// The selection at opening; the give-up button copies it back into
        /// currentSelectedEquipIDList.
        /// </summary>
        public List<int> originSelectedEquipIDList = new List<int>();

        public List<EquipInfo> allValidEquip = new List<EquipInfo>();

        //for UIrelated
        public List<int> currentSelectedEquipIDList = new List<int>();

        /// <summary>
        /// Rebuilt by RefreshSelectEquips; the message handler flips IsChosen on these entries in
        /// place.
        /// </summary>
        public List<EquipStarUpMaterialItemLoopData> loopDatas = new List<EquipStarUpMaterialItemLoopData>();
    }

    public class CheckEquipMaterialListEventArgs : MMMessageEventArgs
    {
        public List<int> chooseEquipList;

        public int matID;
        
        public CheckEquipMaterialListEventArgs(int msgId, List<int> infoList, int id) : base(msgId, "UI2UI")
        {
            this.chooseEquipList = infoList;
            this.matID = id;
        }
    }

    [UIWindow(path = "EquipStarupPopup/ChooseEquipStarUpMaterialPopup", type = UIWindowType.Popup, isResident = false)]
    public class EquipStarUpChooseMaterialPopupUI : UIBaseWindow
    {
        //UIReferences
        private Button closeButton;

        private Text alreadyLabel;

        private LoopScrollRect heroScroll;

        private Button giveUpButton;

        private Button checkButton;

        private Transform emptyImg;

        private EquipStarUpMaterialChoosePopupData _uiData;

        protected override void Init()
        {
            LoadContent();

            UIEventListener.Get(giveUpButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
             {
                 // A new list is made so that later adds and removes leave the original selection
                 // untouched.
                 _uiData.currentSelectedEquipIDList = new List<int>(_uiData.originSelectedEquipIDList.ToArray());
                 RefreshUI();
             };
            UIEventListener.Get(closeButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
             {
                 DQWindowManager.Instance.CloseWindow<EquipStarUpChooseMaterialPopupUI>();
             };
            UIEventListener.Get(checkButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
             {
                 HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new CheckEquipMaterialListEventArgs(25, _uiData.currentSelectedEquipIDList, _uiData.matID));
                 // The popup is only deactivated here, while the close button goes through
                 // DQWindowManager.
                 gameObject.SetActive(false);
             };

            InitEventListener();
        }

        protected override void LoadContent()
        {

            closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");

            alreadyLabel = UIUtil.FindComponent<Text>(transform, "bg/alreadyLabel");

            heroScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/frame/heroScroll");

            giveUpButton = UIUtil.FindComponent<Button>(transform, "bg/giveUpButton");

            checkButton = UIUtil.FindComponent<Button>(transform, "bg/checkButton");

            emptyImg = UIUtil.FindComponent<Transform>(transform, "bg/frame/emptyImg");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = (baseData as EquipStarUpMaterialChoosePopupData);
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);

            RefreshUI();
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(new MMMessageSystem.MMMessageDeleate(this.HandleUI2UIMessage), "UI2UI");
        }

        /// <summary>
        /// Called by the loop scroll for each cell it fills, rebinding the shared item instance to
        /// that cell before wiring and drawing it.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            EquipStarUpChooseMaterialItemUI.Instance.ReloadContent(trans);
            EquipStarUpChooseMaterialItemUI.Instance.InitButtonEvents(data, index);
            EquipStarUpChooseMaterialItemUI.Instance.Refresh(data[index]);
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
            if (msgId == 23)
            {
                ChooseStarUpMaterialEquipEventArgs newEventArgs = eventArgs as ChooseStarUpMaterialEquipEventArgs;

                // Toggle: a selected equipment is removed; an unselected one is added only if
                // there is room and it has no owner.
                if (_uiData.currentSelectedEquipIDList.Contains(newEventArgs.chooseEquip.UserData.UserEquipId))
                {
                    _uiData.currentSelectedEquipIDList.Remove(newEventArgs.chooseEquip.UserData.UserEquipId);

                    // The flag is flipped on the existing entry, so RefreshCells redraws the
                    // visible cells without rebuilding the list.
                    _uiData.loopDatas.Find(t => t.equipData.UserData.UserEquipId
                        == newEventArgs.chooseEquip.UserData.UserEquipId).IsChosen = false;
                    alreadyLabel.text = $"{_uiData.currentSelectedEquipIDList.Count}/{_uiData.needNum}";

                    heroScroll.RefreshCells();
                }
                else
                {
                    // For example, with needNum 3 and three already selected, a fourth tap does
                    // nothing and shows no message.
                    if (_uiData.currentSelectedEquipIDList.Count == _uiData.needNum)
                        return;

                    if (newEventArgs.chooseEquip.HeroOwner != null)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_166"));
                    }
                    else
                    {
                        _uiData.currentSelectedEquipIDList.Add(newEventArgs.chooseEquip.UserData.UserEquipId);

                        _uiData.loopDatas.Find(t => t.equipData.UserData.UserEquipId
                           == newEventArgs.chooseEquip.UserData.UserEquipId).IsChosen = true;
                        alreadyLabel.text = $"{_uiData.currentSelectedEquipIDList.Count}/{_uiData.needNum}";

                        heroScroll.RefreshCells();
                    }

                }
            }
        }

        public void RefreshUI()
        {
            alreadyLabel.text = $"{_uiData.currentSelectedEquipIDList.Count}/{_uiData.needNum}";
            RefreshSelectEquips();
        }

        private void RefreshSelectEquips()
        {
            // equips is the same list object as allValidEquip, so the sort reorders the popup data
            // itself.
            List<EquipInfo> equips = _uiData.allValidEquip;
            equips.Sort(new EquipResolveValueCompare(false));

            _uiData.loopDatas.Clear();
            for (int i = 0; i < _uiData.allValidEquip.Count; i++)
            {
                // Chosen flags come from the current selection, so after give-up or reopening the
                // marks match the selection.
                _uiData.loopDatas.Add(new EquipStarUpMaterialItemLoopData(equips[i],
                    _uiData.currentSelectedEquipIDList.Contains(equips[i].UserData.UserEquipId)));
            }

            emptyImg.gameObject.SetActive(false);
            if (_uiData.loopDatas.Count == 0)
            {
                emptyImg.gameObject.SetActive(true);
            }

            // A fresh array followed by RefillCells rebuilds every cell, unlike the RefreshCells
            // used for single toggles.
            heroScroll.PrepareData(_uiData.loopDatas.ToArray());
            heroScroll.SetDataHandler(DataHandler);
            heroScroll.RefillCells();
        }
    }
}
