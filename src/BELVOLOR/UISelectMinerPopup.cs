/*
 * Shows a popup for picking a miner for a mine. It holds the remaining hire count, a search field,
 * and a looping list of miner cells drawn by the shared UIMinerItem instance. Open takes a
 * UISelectMinerPopupData and builds the list. A search result arrives as MINER_SEARCH on the
 * Logic2UI channel; it replaces that data from the blackboard and the list is rebuilt. The popup
 * listens between InitEventListener and RemoveEventListener.
 */
using System;
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR {

    public class UISelectMinerPopupData : UIBaseData {
        public List<UIMinerItemData> minerList;
        public int employTimesRemian;
        public int mineId;

        /// <summary>
        /// Rebuilt from minerList on every refresh. Its count also decides whether an empty search
        /// asks the server for the full list.
        /// </summary>
        public List<UIMinerItemLoopData> minerLoopDataList = new List<UIMinerItemLoopData>();

        public UISelectMinerPopupData() {
        }
    }

    [UIWindowAttribute(resPath: "MinerWindow/SelectMinerPopup", windowType: UIWindowType.Popup)]
    public class UISelectMinerPopup : UIBaseWindow {
        GameObject _closeBtn;
        Text _employTimesRemain;
        LoopVerticalScrollRect _minerScrollRect;
        InputField _input;
        GameObject _searchBtn;

        UISelectMinerPopupData _uiData;

        protected override void Init() {
            base.Init();
            UIEventListener.Get(_closeBtn).OnClick = (a, b) => {
                DQWindowManager.Instance.CloseWindow<UISelectMinerPopup>();
            };
            // A non-empty query sends a search. An empty one asks for the full miner list only
            // when the shown list holds at most one miner, so clearing the field after a
            // one-result search reloads the list, and otherwise the tap does nothing.
            UIEventListener.Get(_searchBtn).OnClick = (a, b) => {
                if (_input.text == "") {
                    if (_uiData.minerLoopDataList.Count <= 1) {
                        CS2GSHandler_Mine.ReqGetMinerListData();
                    }
                } else {
                    CS2GSHandler_Mine.ReqSearchMiner(_input.text);
                }
            };
        }

        protected override void LoadContent() {
            _closeBtn = UIUtil.FindComponent<Transform>(this.transform, "bg/closeButton").gameObject;
            _employTimesRemain = UIUtil.FindComponent<Text>(this.transform, "bg/content/employTimeRemain/value");
            _minerScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(this.transform, "bg/content/minerScrollRect");
            // Cells come from the miner item prefab, with a pool of 10 instances.
            _minerScrollRect.prefabSource = new LoopScrollPrefabSource {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/MinerWindow/minerItem.prefab",
                poolSize = 10
            };
            _input = UIUtil.FindComponent<InputField>(this.transform, "bg/content/searchPanel/searchBar");
            _searchBtn = UIUtil.FindComponent<Transform>(this.transform, "bg/content/searchPanel/searchButton").gameObject;
        }

        void RefreshUI() {
            CreateMinerItem();
            _employTimesRemain.text = _uiData.employTimesRemian.ToString();
        }

        void CreateMinerItem() {
            // Cells and loop data are cleared first, so a new result fully replaces the previous
            // list. Each miner gets this popup's mineId and its list position written onto its own
            // data before it is wrapped.
            _minerScrollRect.ClearCells();
            _uiData.minerLoopDataList.Clear();
            for (int i = 0; i < _uiData.minerList.Count; i++) {
                _uiData.minerList[i].mineId = _uiData.mineId;
                _uiData.minerList[i].index = i;
                _uiData.minerLoopDataList.Add(new UIMinerItemLoopData(_uiData.minerList[i]));
            }
            _minerScrollRect.PrepareData(_uiData.minerLoopDataList.ToArray());
            _minerScrollRect.SetDataHandler(DataHandler);
            _minerScrollRect.RefillCells();
            // Scrolling turns on at six or more miners.
            _minerScrollRect.vertical = _uiData.minerLoopDataList.Count >= 6;
        }

        /// <summary>
        /// For each cell, the shared UIMinerItem is rebound to the cell first, then given its tap
        /// handlers, then drawn.
        /// </summary>
        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index) {
            UIMinerItem.Instance.ReloadContent(trans);
            UIMinerItem.Instance.InitButtonEvents(data, index);
            UIMinerItem.Instance.Refresh(data[index]);
        }

        public override void Open(UIBaseData baseData) {
            base.Open(baseData);
            _uiData = baseData as UISelectMinerPopupData;
            RefreshUI();
        }

        protected override void InitEventListener() {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener() {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        void HandleLogic2UIMessage(System.Object sender, MMMessageEventArgs e) {
            switch (e.MsgId) {
                case (int)GSUIMessageDef.MINER_SEARCH: {
                    MMLogger.Log("结果搜索~~~");
                    // The search result replaces _uiData as a whole. Its mineId and remaining hire
                    // count are therefore what the rebuilt list and label show.
                    UISelectMinerPopupData uiData = GS2CSHandler.BlackBoard.GetInfo<UISelectMinerPopupData>("MinerSerachResult");
                    _uiData = uiData;
                    RefreshUI();
                    break;
                }
            }
        }
    }
}
