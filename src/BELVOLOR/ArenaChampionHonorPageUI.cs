/*
 * Shows a popup that lists arena champion records in a recycling scroll list. Open takes the page
 * data, and RefreshUI builds one loop-data wrapper per record, feeds the wrappers to the scroll
 * and switches an empty-state object on or off. The scroll then calls DataHandler for each visible
 * cell, which binds one shared cell presenter to that cell.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class ArenaChampionHonorPageData : UIBaseData
    {
        public List<ArenaChampionRecordInfo> ArenaChampionRecords = new List<ArenaChampionRecordInfo>();
        public List<ArenaChampionShowLoopData> LoopData = new List<ArenaChampionShowLoopData>();
    }

    public class ArenaChampionShowLoopData : LoopScrollBaseData
    {
        public ArenaChampionRecordInfo data;

        /// <summary>
        /// Every cell reports the same fixed size, whatever its record.
        /// </summary>
        public override float GetSize()
        {
            return 146;
        }

        public ArenaChampionShowLoopData(ArenaChampionRecordInfo data)
        {
            this.data = data;
        }
    }

    [UIWindow("ArenaWindow/ArenaChampionHonorPage", UIWindowType.Popup, 0, false)]
    public class ArenaChampionHonorPageUI : UIBaseWindow
    {
        private Button closeButton;
        private LoopScrollRect recordScroll;
        private ArenaChampionHonorPageData _pageData;

        private GameObject _noRecordObj;
        

        protected override void Init()
        {
            base.Init();
            // Uses the closeButton found in LoadContent; a click only deactivates the window's
            // GameObject.
            UIEventListener.Get(closeButton.gameObject).OnClick = (GameObject _, PointerEventData __) =>
            {
                gameObject.SetActive(false);
            };
        }

        protected override void LoadContent()
        {
            closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            recordScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/content/chamScroll");
            _noRecordObj = UIUtil.FindComponent<Transform>(transform, "bg/content/NoRecord").gameObject;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // baseData must be an ArenaChampionHonorPageData; any other type leaves _pageData
            // null, and RefreshUI then fails on it.
            _pageData = baseData as ArenaChampionHonorPageData;
            RefreshUI();
            
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
        }

        void RefreshUI()
        {
           // Clears the old cells and wrappers first, so reopening the window does not add the
           // previous records a second time.
           recordScroll.ClearCells();
            _pageData.LoopData.Clear();
            
            foreach (var data in _pageData.ArenaChampionRecords)
            {
                _pageData.LoopData.Add(new ArenaChampionShowLoopData(data));
            }

            if (_pageData.ArenaChampionRecords.Count == 0)
            {
                _noRecordObj.SetActive(true);
            }
            else
            {
                _noRecordObj.SetActive(false);
            }
            
          recordScroll.PrepareData(_pageData.LoopData.ToArray());
          recordScroll.SetDataHandler(DataHandler);
          recordScroll.RefillCells(0);
          // Scrolling is turned on only above six entries: with exactly 6 entries the list stays
          // fixed, and with 7 it scrolls.
          recordScroll.vertical = _pageData.LoopData.Count > 6;
        }

        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // One shared presenter is pointed at each cell's transform before that cell's buttons
            // and contents are bound, so these three calls must stay in this order.
            ArenaChampionShowPrefabUI.Instance.ReloadContent(trans);
            ArenaChampionShowPrefabUI.Instance.InitButtonEvents(data, index);
            ArenaChampionShowPrefabUI.Instance.Refresh(data[index]);
        }
        
    }
}
